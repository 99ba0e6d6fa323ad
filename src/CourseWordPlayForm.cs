/*
 * Displays a decoded course document in a docked WebBrowser control, with buttons for paging and
 * closing. Load decodes the course file into a copy beside it and navigates to that copy;
 * FormClosed wipes the copy, whichever way the form was closed.
 */
using System;
using System.Windows.Forms;

namespace MivoTo
{
    public partial class CourseWordPlayForm : Form
    {
        private string filename;
        private string extName;

        private void initForm()
        {
            this.InitializeComponent();
            // Borderless and maximized, so the browser fills the screen, and the buttons, added to
            // Controls before it, stay in front of it.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        }

        public CourseWordPlayForm()
        {
            initForm();
        }

        public CourseWordPlayForm(String filename, String extName)
        {
            
            initForm();
            this.filename = filename;
            this.extName = extName;
        }

        private void CourseWordPlayForm_Load(object sender, EventArgs e)
        {

             openWord(FileUtils.decodeFile(filename, extName, 100));
           
            
        }

        private void openWord(string filePath)
        {
            try
            {
                webBrowser1.Navigate(filePath);
            }
            catch(Exception e)
            {

            }
        }

        

        private void CourseWordPlayForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            FileUtils.removeDecodeFile(filename, extName);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnUp_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void btnDown_Click(object sender, EventArgs e)
        {

            // SendKeys types into the focused control, so the browser takes focus first; {PGDN}
            // and {PGUP} are the Page Down and Page Up keys in SendKeys syntax.
            webBrowser1.Focus();
            SendKeys.Send("{PGDN}");
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            webBrowser1.Focus();
            SendKeys.Send("{PGUP}");
        }

       
    }
}
