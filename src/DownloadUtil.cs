/*
 * Maps resource paths to URLs and downloads them into the data folder under the current directory.
 * A path without an http or https scheme is joined to one of two configured hosts, chosen by
 * isQiniu. DownLoad returns an existing local copy at once; otherwise it streams into a .cfg file
 * beside the target, resuming from that file's length, and renames it to the target only once the
 * stream ends. It returns "" for empty input, for a local path that resolves outside the data
 * folder, and on any failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.IO;

namespace MivoTo
{
    class DownloadUtil
    {
        /// <summary>
        /// 获取文件下载链接
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static String getDownloadUrl(string uri,bool isQiniu)
        {
            // Null, empty or whitespace-only input gives "" rather than a bare host.
            if (uri == null || uri.Trim().Equals(""))
            {
                return "";
            }
            if (!uri.StartsWith("http://") && !uri.StartsWith("https://"))
            {
                if (isQiniu)
                {
                    // A slash is added only when missing, so "a/b.ppt" and "/a/b.ppt" both give
                    // host + "/a/b.ppt".
                    uri = Properties.Settings.Default.qiniuHost + (uri.StartsWith("/") ? "" : "/") + uri; 
                }
                else
                {
                    uri = Properties.Settings.Default.serverFileHost + (uri.StartsWith("/") ? "" : "/") + uri; 
                }

            }
            return uri;
        }


        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static String DownLoad(string uri,bool isQiniu)
        {
            if (uri == null || uri.Trim().Equals(""))
            {
                return "";
            }
            String subPath = "";
            if (!uri.StartsWith("http://") && !uri.StartsWith("https://"))
            {
                // A relative path keeps its folders locally: "course/a.mp4" becomes
                // "\course\a.mp4" under the data folder.
                subPath = ((uri.StartsWith("/") ? "" : "/") + uri).Replace("/","\\");
                if (isQiniu)
                {
                    uri = Properties.Settings.Default.qiniuHost+ (uri.StartsWith("/") ? "" : "/") + uri; 
                }
                else
                {
                    uri = Properties.Settings.Default.serverFileHost + (uri.StartsWith("/") ? "" : "/") + uri; 
                }
                
            }
            else 
            {
                // For a full URL only the last segment is kept, so a URL ending in /x/y.pdf is
                // stored as \y.pdf directly in the data folder.
                subPath = uri.Substring(uri.LastIndexOf("/") + 1);
                subPath = ((subPath.StartsWith("/") ? "" : "/") + subPath).Replace("/", "\\");
            }
            String downloadPath = FileUtils.getDataRoot(null) + @"\data\" + subPath;
            String tempDownloadPath = FileUtils.getDataRoot(null) + @"\data\" + subPath+".cfg";
            String dataFolder = FileUtils.getDataRoot(null) + @"\data\";
            // Both paths are checked, so a subPath whose ".." segments lead out of the data folder
            // is refused before any directory is created.
            if (!isInsideFolder(downloadPath, dataFolder) || !isInsideFolder(tempDownloadPath, dataFolder))
            {
                return "";
            }
            FileInfo file = new FileInfo(downloadPath);
            if (!file.Directory.Exists)
            {
                file.Directory.Create();
            }
            FileStream downloadFile = null;
            Stream input = null;
            try
            {
                // Only complete files exist at downloadPath, since the .cfg file is renamed to it
                // at the end, so finding it means nothing needs downloading.
                if (File.Exists(downloadPath))
                {
                    return downloadPath;
                }

                if (File.Exists(tempDownloadPath))
                {
                    downloadFile = new FileStream(tempDownloadPath, FileMode.Append, FileAccess.Write, FileShare.Write);
                }
                else
                {
                    downloadFile = new FileStream(tempDownloadPath, FileMode.Create);
                }
                Byte[] bytes = new Byte[512];

                //获取剩余没有下载的数据
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
                // Requests bytes from the .cfg file's current length onward; with a new or empty
                // .cfg that is the whole file.
                request.AddRange(downloadFile.Length);
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                input = response.GetResponseStream();
                // A host that ignores the range sends the whole file, which then replaces the part.
                if (response.StatusCode != HttpStatusCode.PartialContent)
                {
                    downloadFile.Close();
                    downloadFile = new FileStream(tempDownloadPath, FileMode.Create);
                }
                int size = input.Read(bytes, 0, bytes.Length);
                while (size > 0)
                {
                    downloadFile.Write(bytes, 0, size);
                    bytes = new Byte[512];
                    size = input.Read(bytes, 0, bytes.Length);
                }
                try
                {
                    input.Close();
                }
                catch (Exception args)
                {

                }
                try
                {
                    downloadFile.Close();
                }
                catch (Exception args)
                {

                }
                // If the move throws, for example when the target already exists, the catch below
                // returns "".
                File.Move(tempDownloadPath, downloadPath);
            }
            catch (Exception args)
            {
                // On failure the response and the .cfg file are closed, and the .cfg stays in
                // place, so the next call resumes from it.
                if (input != null)
                {
                    input.Close();
                }
                if (downloadFile != null)
                {
                    downloadFile.Close();
                }
                return "";
            }
            return downloadPath;
        }

        private static bool isInsideFolder(string path, string folder)
        {
            // The root gets a trailing separator so a sibling such as data2 does not pass as a
            // prefix match; the comparison ignores case.
            string root = Path.GetFullPath(folder);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
    }
}
