/*
 * Plays one stored course audio file through libvlc. On load it decodes the file to a playable
 * copy and starts it, and on closing it stops playback before deleting that copy. The form opens
 * maximized, and its only control is a close button.
 */
using System;
using System.Windows.Forms;
using vlc.net;

namespace MivoTo
{
    public partial class CourseAudioPlayForm : Form
    {
        private VlcPlayer vlcPlayer;
        /// <summary>
        /// filename and extName name the stored file, and the same pair goes to both decodeFile and
        /// removeDecodeFile, so the copy deleted is the one played.
        /// </summary>
        private string filename;
        private string extName;

        private void initForm()
        {
            this.InitializeComponent();
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        }

        public CourseAudioPlayForm()
        {
            initForm();
        }

        public CourseAudioPlayForm(String filename, String extName)
        {
            initForm();
            this.filename = filename;
            this.extName = extName;
        }

        /// <summary>
        /// libvlc is loaded from the plugins folder under the working directory, as the video
        /// player does. Sound only, so no render window is set.
        /// </summary>
        private void CourseAudioPlayForm_Load(object sender, EventArgs e)
        {
            string libvlcPath = System.Environment.CurrentDirectory + @"\plugins\";
            vlcPlayer = new vlc.net.VlcPlayer(libvlcPath);
            vlcPlayer.PlayFile(FileUtils.decodeFile(filename, extName, 100));
        }

        private void CourseAudioPlayForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            vlcPlayer.Stop();
            FileUtils.removeDecodeFile(filename, extName);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
