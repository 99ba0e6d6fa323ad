using System;
using System.Drawing;
using System.Windows.Forms;

namespace MivoTo
{
    public partial class CoursePicPlayForm : Form
    {
        private string filename;
        private string extName;

        private void initForm()
        {
            this.InitializeComponent();
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        }

        public CoursePicPlayForm()
        {
            initForm();
        }

        public CoursePicPlayForm(String filename, String extName)
        {
            initForm();
            this.filename = filename;
            this.extName = extName;
        }

        /// <summary>
        /// The picture box is sized to the whole form by hand. The decoded copy leaves out the
        /// stored file's first 100 bytes.
        /// </summary>
        private void CoursePicPlayForm_Load(object sender, EventArgs e)
        {
            picbView.Left = 0;
            picbView.Top = 0;
            picbView.Width = this.Width;
            picbView.Height = this.Height;
            openPic(FileUtils.decodeFile(filename, extName, 100));
        }

        private void CoursePicPlayForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The image holds the decoded copy open, so it is released before the copy is wiped.
            picbView.Image.Dispose();
            FileUtils.removeDecodeFile(filename, extName);
        }

        private void openPic(string filePath)
        {
            // Image.FromFile keeps the file open for as long as the image exists. The path from
            // the data folder has Windows separators, which only Windows reads as such.
            picbView.Image = System.Drawing.Image.FromFile(filePath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
