/*
 * Checks how course files get from the stub file host into data/, using DownloadUtil.DownLoad and
 * FileUtils.getResLocalPath, isResLocalExists, decodeFile and removeDecodeFile. Each test starts
 * from the empty data/ folder and host settings set up by TestBase, and some switch the host to
 * NoHost so that a download fails. A finished download sits at the same relative path under data/.
 * A ".cfg" file beside it holds a partial download, and request paths that climb out of data/ give
 * "" or null.
 */
using System.IO;
using Xunit;

namespace MivoTo.Tests
{
    public class DownloadTests : TestBase
    {
        [Fact]
        public void DownloadsNewFileFromHostIntoData()
        {
            // With true, a missing file is fetched from the host; afterwards the stored bytes
            // equal the served file, isResLocalExists returns the same path, and no ".cfg" part
            // file is left behind.
            string path = FileUtils.getResLocalPath("/course/sample.png", true);
            Assert.Equal(File.ReadAllBytes(Served("sample.png")), File.ReadAllBytes(DataPath("course/sample.png")));
            Assert.Equal(path, FileUtils.isResLocalExists("/course/sample.png", true));
            Assert.False(File.Exists(DataPath("course/sample.png.cfg")));
        }

        [Fact]
        public void FileAlreadyInDataIsReturnedWithoutHost()
        {
            Stored("sample.png");
            // Nothing answers on NoHost, so a non-empty result can only come from the copy already
            // in data/.
            SetHost(NoHost);
            Assert.NotEqual("", DownloadUtil.DownLoad("/course/sample.png", true));
        }

        [Fact]
        public void PathOutsideDataIsRefused()
        {
            // The "/.." segments would resolve outside data/, so the download returns "", the
            // lookup returns null and nothing is written at that location.
            Assert.Equal("", DownloadUtil.DownLoad("/../resource/YOUR_APP_ID.json", false));
            Assert.Null(FileUtils.isResLocalExists("/../MivoTo.exe", true));
            Assert.False(File.Exists(DataPath("../resource/YOUR_APP_ID.json")));
        }

        /// <summary>
        /// The host at /whole ignores the range and sends the whole file, which replaces the part.
        /// </summary>
        [Theory]
        [InlineData(Host)]
        [InlineData(Host + "/whole")]
        public void FailedTryLeavesPartFileThatTheNextTryCompletes(string host)
        {
            byte[] whole = File.ReadAllBytes(Served("sample.png"));
            Directory.CreateDirectory(DataPath("course"));
            // The first three served bytes written as the ".cfg" part file stand in for an
            // interrupted download.
            File.WriteAllBytes(DataPath("course/sample.png.cfg"), new byte[] { whole[0], whole[1], whole[2] });

            SetHost(NoHost);
            // The try against NoHost fails and returns "", and the retry must end with the whole
            // file whether the host appends after the three bytes or resends everything.
            Assert.Equal("", DownloadUtil.DownLoad("/course/sample.png", true));
            SetHost(host);
            Assert.NotEqual("", DownloadUtil.DownLoad("/course/sample.png", true));
            Assert.Equal(whole, File.ReadAllBytes(DataPath("course/sample.png")));
        }

        [Fact]
        public void DecodedCopyLeavesOutHeaderAndIsWipedOnRemove()
        {
            string stored = Stored("sample.wav");
            // The offset 100 matches the header length that Decoded skips, and the copy is written
            // beside the stored file as stored + ".wav".
            string copy = FileUtils.decodeFile(stored, ".wav", 100);
            Assert.Equal(stored + ".wav", copy);
            Assert.Equal(Decoded("sample.wav"), File.ReadAllBytes(copy));

            // Removing the copy deletes only the decoded file; the stored original stays.
            Assert.True(FileUtils.removeDecodeFile(stored, ".wav"));
            Assert.False(File.Exists(copy));
            Assert.True(File.Exists(stored));
        }
    }
}
