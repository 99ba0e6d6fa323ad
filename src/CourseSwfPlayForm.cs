/*
 * Plays one stored course Flash movie in a Flash control that fills the maximized form. Load hands
 * the control a decoded copy of the file, and closing stops it and deletes the copy.
 */
using System;
using System.Windows.Forms;

namespace MivoTo
{
    public partial class CourseSwfPlayForm : Form
    {
        /// <summary>
        /// Both stay null when the parameterless constructor is used.
        /// </summary>
        private string filename;
        private string extName;

        private void initForm()
        {
            this.InitializeComponent();
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        }

        public CourseSwfPlayForm()
        {
            initForm();
        }

        public CourseSwfPlayForm(String filename, String extName)
        {
            initForm();
            this.filename = filename;
            this.extName = extName;
        }

        /// <summary>
        /// The Flash control, docked to fill the form, plays the decoded copy.
        /// </summary>
        private void CourseSwfPlayForm_Load(object sender, EventArgs e)
        {
            axShockwaveFlash1.Movie = FileUtils.decodeFile(filename, extName, 100);
            axShockwaveFlash1.Play();
        }

        private void CourseSwfPlayForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stop comes before removeDecodeFile so the control lets go of the copy before it is
            // deleted.
            axShockwaveFlash1.Stop();
            FileUtils.removeDecodeFile(filename, extName);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
