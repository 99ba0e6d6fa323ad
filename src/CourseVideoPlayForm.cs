/*
 * Plays a decoded course video with libvlc, rendering into panelPlayer. Load builds the player
 * from the plugins folder under the current directory, points it at the panel's window handle,
 * then decodes the course file and plays the copy. FormClosing stops the player and wipes that
 * copy, so it relies on Load having created vlcPlayer.
 */
using System;
using System.Windows.Forms;
using WMPLib;
using vlc.net;
using AxShockwaveFlashObjects;

namespace MivoTo
{
    public partial class CourseVideoPlayForm : Form
    {
        private VlcPlayer vlcPlayer;
        private string filename;
        private string extName;

        private void initForm()
        {
            this.InitializeComponent();

            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            
        }

        private bool isPlaying = false;

        public CourseVideoPlayForm()
        {
            initForm();
            isPlaying = false;
        }

        public CourseVideoPlayForm(String filename, String extName)
        {
            
            initForm();
            isPlaying = false;
            this.filename = filename;
            this.extName = extName;
        }

        private void CourseVideoPlayForm_Load(object sender, EventArgs e)
        {
            
            string libvlcPath = System.Environment.CurrentDirectory + @"\plugins\";
            Console.WriteLine(libvlcPath);
            vlcPlayer = new vlc.net.VlcPlayer(libvlcPath);
            IntPtr iptr = this.panelPlayer.Handle;
            vlcPlayer.SetRenderWindow((int)iptr);
            this.lblTime.Text = "00:00:00/00:00:00";
            // The played copy is filename + extName, made from byte offset 100 of the course file.
            openVideo(FileUtils.decodeFile(filename, extName, 100));
        }

        private void openVideo(string filePath)
        {

            vlcPlayer.PlayFile(filePath);
            isPlaying = true;

        }

        private void CourseVideoPlayForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Playback stops before the decoded copy is wiped, so the player is no longer reading
            // it.
            vlcPlayer.Stop();
            FileUtils.removeDecodeFile(filename, extName);
        }
    }
}
