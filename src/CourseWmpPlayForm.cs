/*
 * Plays one stored course media file with Windows Media Player without showing a player window.
 * Load decodes the file and starts playback, and closing stops it and deletes the decoded copy.
 * The form opens maximized with only a close button.
 */
using System;
using System.Windows.Forms;
using WMPLib;

namespace MivoTo
{
    public partial class CourseWmpPlayForm : Form
    {
        /// <summary>
        /// Created in Load, so FormClosing relies on Load having run first.
        /// </summary>
        private WindowsMediaPlayer wmpPlayer;
        private string filename;
        private string extName;

        private void initForm()
        {
            this.InitializeComponent();
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        }

        public CourseWmpPlayForm()
        {
            initForm();
        }

        public CourseWmpPlayForm(String filename, String extName)
        {
            initForm();
            this.filename = filename;
            this.extName = extName;
        }

        /// <summary>
        /// Plays the decoded copy, which leaves out the stored file's first 100 bytes.
        /// </summary>
        private void CourseWmpPlayForm_Load(object sender, EventArgs e)
        {
            wmpPlayer = new WindowsMediaPlayer();
            wmpPlayer.URL = FileUtils.decodeFile(filename, extName, 100);
            wmpPlayer.controls.play();
        }

        private void CourseWmpPlayForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Playback stops before the copy is removed so the player no longer holds the file.
            wmpPlayer.controls.stop();
            FileUtils.removeDecodeFile(filename, extName);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
