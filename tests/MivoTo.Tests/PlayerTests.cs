/*
 * Opens each kind of course file through FileUtils.playFile and checks the player form that comes
 * up. Play copies a served file into data/, starts it and finds the newest open form of the
 * expected type. It then asserts that the decoded copy exists with the header stripped. The tests
 * read the player objects held in the forms' private fields through Get. They close the form, or
 * press its buttons through Click, and then check that playback stopped or resources were released
 * and that the copy is gone. The field `copy` carries the copy's path from Play to the checks that
 * follow.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AxShockwaveFlashObjects;
using Microsoft.Office.Interop.PowerPoint;
using vlc.net;
using WMPLib;
using Xunit;

namespace MivoTo.Tests
{
    /// <summary>
    /// Each player, opened through FileUtils.playFile on a stored course file, works on the decoded
    /// copy while open and leaves none after it closes.
    /// </summary>
    public class PlayerTests : TestBase
    {
        /// <summary>
        /// Path of the decoded copy for the running test, set in Play and checked again after the
        /// form closes.
        /// </summary>
        string copy;

        /// <summary>
        /// Asserts that the copy holds the decoded bytes while the form is still open, so later
        /// checks that the copy is gone really test the close.
        /// </summary>
        T Play<T>(string name, string ext) where T : Form
        {
            string stored = Stored(name);
            copy = stored + "." + ext;
            FileUtils.playFile(stored, ext);
            T form = Open<T>();
            Assert.Equal(Decoded(name), File.ReadAllBytes(copy));
            return form;
        }

        void CloseAndCheckWiped(Form form)
        {
            form.Close();
            // Pumping messages lets the form's close handlers run before the copy's absence is
            // asserted.
            Application.DoEvents();
            Assert.False(File.Exists(copy));
        }

        [Fact]
        public void PictureShowsImageAndReleasesItOnClose()
        {
            CoursePicPlayForm form = Play<CoursePicPlayForm>("sample.png", "png");
            // Fields are read by name through reflection, so these strings must match the private
            // field names in the forms.
            Image image = Get<PictureBox>(form, "picbView").Image;
            Assert.Equal(320, image.Width);
            CloseAndCheckWiped(form);
            // After close the image is disposed, and reading Width on a disposed GDI+ Image throws
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => image.Width);
        }

        [Fact]
        public void PowerPointMovesSlidesAndEndClosesThroughPresentationClose()
        {
            CoursePPTPlayForm form = Play<CoursePPTPlayForm>("sample.pptx", "pptx");
            SlideShowView view = Get<Presentation>(form, "persentation").SlideShowWindow.View;
            // Two next-page clicks reach show position 3 and one previous-page click goes back to
            // 2.
            Click(form, "btnNextPage");
            Click(form, "btnNextPage");
            Assert.Equal(3, view.CurrentShowPosition);
            Click(form, "btnPrvePage");
            Assert.Equal(2, view.CurrentShowPosition);

            Click(form, "btnClose");
            Assert.True(form.IsDisposed);
            // Closing sets the form's PowerPoint application field to null.
            Assert.Null(Get<ApplicationClass>(form, "application"));
            Assert.False(File.Exists(copy));
        }

        [Theory]
        [InlineData("sample.mp4", "mp4", typeof(CourseVideoPlayForm))]
        [InlineData("sample.wav", "wav", typeof(CourseAudioPlayForm))]
        public void VlcPlaysDecodedCopyAndStopsOnClose(string name, string ext, Type player)
        {
            // Play<Form> takes the newest open form of any type, so IsType verifies which player
            // playFile chose for the extension.
            Form form = Play<Form>(name, ext);
            Assert.IsType(player, form);
            VlcPlayer vlc = Get<VlcPlayer>(form, "vlcPlayer");
            Assert.Equal(copy, vlc.PlayingFile);
            CloseAndCheckWiped(form);
            // A null PlayingFile after close shows that VLC was stopped, not just hidden.
            Assert.Null(vlc.PlayingFile);
        }

        [Fact]
        public void Mp3PlaysDecodedCopyInMediaPlayerAndStopsOnClose()
        {
            CourseWmpPlayForm form = Play<CourseWmpPlayForm>("sample.mp3", "mp3");
            WindowsMediaPlayer wmp = Get<WindowsMediaPlayer>(form, "wmpPlayer");
            Assert.Equal(copy, wmp.URL);
            Assert.Equal(WMPPlayState.wmppsPlaying, wmp.playState);
            CloseAndCheckWiped(form);
            Assert.Equal(WMPPlayState.wmppsStopped, wmp.playState);
        }

        [Fact]
        public void SwfPlaysDecodedCopyInFlashAndStopsOnClose()
        {
            CourseSwfPlayForm form = Play<CourseSwfPlayForm>("sample.swf", "swf");
            AxShockwaveFlash flash = Get<AxShockwaveFlash>(form, "axShockwaveFlash1");
            Assert.Equal(copy, flash.Movie);
            Assert.True(flash.Playing);
            CloseAndCheckWiped(form);
            Assert.False(flash.Playing);
        }

        [Fact]
        public void XpsOpensDecodedCopyInBrowserAndPages()
        {
            CourseWordPlayForm form = Play<CourseWordPlayForm>("sample.xps", "xps");
            Click(form, "btnDown");
            Click(form, "btnUp");
            Click(form, "btnClose");
            Assert.True(form.IsDisposed);
            Assert.False(File.Exists(copy));
        }

        [Fact]
        public void ExeRunsProgramAndClosesWhenItExits()
        {
            CourseOtherPlayForm form = Play<CourseOtherPlayForm>("hello.exe", "exe");
            Thread exitedOn = null;
            // Recording the thread shows that Exited is raised on the test thread pumping messages
            // here, which lets the handler close the form directly.
            Get<Process>(form, "myProcess").Exited += delegate { exitedOn = Thread.CurrentThread; };
            // Waits up to 20 seconds, pumping messages so that the program's exit can close the
            // form.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!form.IsDisposed && DateTime.Now < end)
            {
                Application.DoEvents();
            }
            Assert.True(form.IsDisposed);
            Assert.Same(Thread.CurrentThread, exitedOn);
            Assert.False(File.Exists(copy));
        }
    }
}
