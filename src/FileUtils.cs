using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;

namespace MivoTo
{
    class FileUtils
    {

        /// <summary>
        /// 播放文件 
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="extName"></param>
        public static void playFile(String filePath, String extName)
        {
            // extName is given a leading dot and lowered. A null extName throws here.
            if (!extName.StartsWith("."))
            {
                extName = "." + extName;
            }
            extName = extName.ToLower();
            // Each test looks for extName as a whole entry of the pipe-joined list, so "." or a
            // part of an extension matches no branch.
            if (".ppt|.pptx".Split('|').Contains(extName))
            {
                CoursePPTPlayForm f = new CoursePPTPlayForm(filePath, extName);
                f.Show();
            }
            else if (".mp3".Split('|').Contains(extName))
            {
                CourseWmpPlayForm f = new CourseWmpPlayForm(filePath, extName);
                f.Show();
            }
            else if (".wav|.wma|.asf".Split('|').Contains(extName))
            {
                CourseAudioPlayForm f = new CourseAudioPlayForm(filePath, extName);
                f.Show();
            }
            else if (".mp4|.avi|.rm|.rmvb|.wmv|.mov".Split('|').Contains(extName))
            {
                CourseVideoPlayForm f = new CourseVideoPlayForm(filePath, extName);
                f.Show();
            }
            else if (".xps".Split('|').Contains(extName))
            {
                CourseWordPlayForm f = new CourseWordPlayForm(filePath, extName);
                f.Show();
            }
            else if (".jpg|.jpeg|.png|.bmp".Split('|').Contains(extName))
            {
                CoursePicPlayForm f = new CoursePicPlayForm(filePath, extName);
                f.Show();
            }
            else if (".exe".Split('|').Contains(extName))
            {
                CourseOtherPlayForm f = new CourseOtherPlayForm(filePath, extName);
                f.Show();
            }
            else if (".swf".Split('|').Contains(extName))
            {
                CourseSwfPlayForm f = new CourseSwfPlayForm(filePath, extName);
                f.Show();
            }
            else
            {
                MessageBox.Show("当前系统不支持 " + extName + " 格式的文件播放");
            }
        }

        public static String isResLocalExists(String uri, bool isQiniu)
        {
            // Maps uri to its place under data. Relative paths keep their folders; absolute URLs
            // keep only the file name. Returns null for a blank uri, a path outside data, or a
            // missing file.
            if (uri == null || uri.Trim().Equals(""))
            {
                return null;
            }
            String subPath = "";
            if (!uri.StartsWith("http://") && !uri.StartsWith("https://"))
            {
                subPath = ((uri.StartsWith("/") ? "" : "/") + uri).Replace("/", "\\");
                if (isQiniu)
                {
                    uri = Properties.Settings.Default.qiniuHost + (uri.StartsWith("/") ? "" : "/") + uri;
                }
                else
                {
                    uri = Properties.Settings.Default.serverFileHost + (uri.StartsWith("/") ? "" : "/") + uri;
                }

            }
            else
            {
                subPath = uri.Substring(uri.LastIndexOf("/") + 1);
                subPath = ((subPath.StartsWith("/") ? "" : "/") + subPath).Replace("/", "\\");
            }
            String localPath = FileUtils.getDataRoot(null) + @"\data\" + subPath;
            if (!isInsideFolder(localPath, FileUtils.getDataRoot(null) + @"\data\"))
            {
                return null;
            }
            if (File.Exists(localPath))
            {
                return localPath;
            }
            return null;
        }

        /// <summary>
        /// Same containment rule as DownloadUtil.isInsideFolder: full paths, trailing separator,
        /// case ignored.
        /// </summary>
        private static bool isInsideFolder(string path, string folder)
        {
            string root = Path.GetFullPath(folder);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        public static String getResLocalPath(String subPath, bool isQiniu)
        {
            // DownLoad returns an existing copy without network access and downloads otherwise. It
            // returns "" on failure.
            //如果本地资源不存在就联网下载
            return DownloadUtil.DownLoad(subPath, isQiniu);
        }


        /// <summary>
        /// 获取根目录
        /// </summary>
        /// <param name="subPath"></param>
        /// <returns></returns>
        public static string getDataRoot(string subPath)
        {
            // This is the working directory, not the executable's folder. subPath is appended with
            // no separator added.
            string ret = Environment.CurrentDirectory;
            if (subPath != null)
            {
                ret = ret + subPath;
            }
            return ret;
        }


        /// <summary>
        /// 解码解密文件
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="extName"></param>
        public static String decodeFile(String filePath,String extName,long start)
        {

            // The decoded copy sits beside the source, named filePath plus extName, e.g. "course1"
            // + ".pptx" gives "course1.pptx".
            string newFilePath = filePath + extName;
            try
            {
                // A leftover copy is removed first because CreateNew below throws if the file
                // exists. If this delete fails, ProgressUtils.closeAll runs and the delete is
                // tried once more. A second failure shows up as the exception from CreateNew.
                File.Delete(newFilePath);
            }
            catch (Exception e1)
            {
                ProgressUtils.closeAll();
                try
                {
                    File.Delete(newFilePath);
                }
                catch (Exception e)
                {
                    
                }
            }
            FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            // The copy skips the first start bytes: with start 100, a 1,100-byte file gives a
            // 1,000-byte copy. Seeking past the end is allowed and produces an empty copy.
            fs.Seek(start, SeekOrigin.Begin);
            BinaryReader r = new BinaryReader(fs);
            FileStream stream = new FileStream(newFilePath, FileMode.CreateNew);
            byte[] bytes;
            if (fs.Position < fs.Length)
            { //读到文件末尾则退出循环
                // Copied in 1024-byte chunks until ReadBytes returns an empty array at end of
                // file.
                while ((bytes = r.ReadBytes(1024)).Length != 0)
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
                
            }
            stream.Close();
            r.Close();
            fs.Close();
            return newFilePath;
        }

        /// <summary>
        /// 删除解密后的文件
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="extName"></param>
        /// <returns></returns>
        public static bool removeDecodeFile(String filePath, String extName)
        {
            // WipeFile catches its own exceptions, so success is whether the copy is gone.
            bool isSuccess = false;
            string newFilePath = filePath + extName;
            try
            {
                WipeFile(newFilePath, 1);
                isSuccess = !File.Exists(newFilePath);
            }
            catch (Exception e)
            {
            }
            return isSuccess;
        }

        /// <summary>
        /// Missing folders are created first; write errors are ignored.
        /// </summary>
        public static void writeToFile(String targetPath, String content)
        {
            FileInfo file = new FileInfo(targetPath);
            if (!file.Directory.Exists)
            {
                file.Directory.Create();
            }
            try
            {
                File.WriteAllText(targetPath, content,System.Text.Encoding.UTF8);
            }
            catch (Exception e)
            {
                
            }
        }

        /// <summary>
        /// A missing or unreadable file reads as an empty string.
        /// </summary>
        public static String readFromFile(String targetPath)
        {
            FileInfo file = new FileInfo(targetPath);
            if (!file.Exists)
            {
                return "";
            }
            String content;
            try
            {
                content = File.ReadAllText(targetPath,System.Text.Encoding.UTF8);
            }
            catch (Exception e)
            {
                return "";
            }
            return content;
        }

        /// <summary>
        /// Overwrites whole 512-byte sectors with random bytes timesToWrite times, then truncates
        /// the file, resets its timestamps and deletes it. A 1,300-byte file is 3 sectors, so each
        /// pass writes 1,536 bytes, past the original end. A missing file does nothing, and every
        /// error is swallowed.
        /// </summary>
        public static void WipeFile(String filename, int timesToWrite)
        {

            try
            {
                if (File.Exists(filename))
                {
                    // Set the files attributes to normal in case it's read-only.  
                    File.SetAttributes(filename, FileAttributes.Normal);
                    // Calculate the total number of sectors in the file.  
                    double sectors = Math.Ceiling(new FileInfo(filename).Length / 512.0);
                    // Create a dummy-buffer the size of a sector.  
                    byte[] dummyBuffer = new byte[512];
                    // Create a cryptographic Random Number Generator.  
                    // This is what I use to create the garbage data.  
                    RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
                    // Open a FileStream to the file.  
                    FileStream inputStream = new FileStream(filename, FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
                    for (int currentPass = 0; currentPass < timesToWrite; currentPass++)
                    {
                        // Go to the beginning of the stream  
                        inputStream.Position = 0;
                        // Loop all sectors  
                        for (int sectorsWritten = 0; sectorsWritten < sectors; sectorsWritten++)
                        {
                            // Fill the dummy-buffer with random data  
                            rng.GetBytes(dummyBuffer);
                            // Write it to the stream  
                            inputStream.Write(dummyBuffer, 0, dummyBuffer.Length);
                        }
                    }
                    // Truncate the file to 0 bytes.   
                    // This will hide the original file-length if you try to recover the file.  
                    inputStream.SetLength(0);
                    // Close the stream.  
                    inputStream.Close();
                    // As an extra precaution I change the dates of the file so the  
                    // original dates are hidden if you try to recover the file.  
                    DateTime dt = new DateTime(2037, 1, 1, 0, 0, 0);
                    // The timestamps are set after the stream is closed and before the file is
                    // deleted.
                    File.SetCreationTime(filename, dt);
                    File.SetLastAccessTime(filename, dt);
                    File.SetLastWriteTime(filename, dt);
                    // Finally, delete the file  
                    File.Delete(filename);
                }
            }
            catch (Exception e)
            {
            }
        }
    }
}
