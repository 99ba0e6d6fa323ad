/*
 * Plays a course file in an external program. The constructor stores the file name and extension,
 * Load decodes the file through FileUtils and opens the decoded path with the shell, and the form
 * closes itself when that program exits. On close, a program that is still running is killed and
 * the decoded copy is removed.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace MivoTo
{
    public partial class CourseOtherPlayForm : Form
    {
        private string filename;
        private string extName;
        [DllImport("user32.dll")]
        private static extern int SetParent(IntPtr hWndChild, IntPtr hWndParent);
        private void initForm()
        {
            InitializeComponent();
            WindowState = FormWindowState.Maximized;
        }

        private Process myProcess = null;
        public CourseOtherPlayForm()
        {
            
        }

        /// <summary>
        /// initForm builds the controls and maximises the window.
        /// </summary>
        public CourseOtherPlayForm(string filename, string extName)
        {
            initForm();
            this.filename = filename;
            this.extName = extName;
        }

        private void CourseOtherPlayForm_Load(object sender, EventArgs e)
        {
            panelPPTView.Left = 0;
            panelPPTView.Top = 0;
            panelPPTView.Width = this.Width;
            panelPPTView.Height = this.Height;

            // A failed start shows a message and closes the form, which still runs the FormClosed
            // cleanup.
            bool open = openProccess(FileUtils.decodeFile(filename,extName,100));
            if (!open)
            {
                MessageBox.Show("文件打开失败，请重试");
                this.Close();
            }
        }

        private bool openProccess(string filePath)
        {
            bool flag = false;
            myProcess = new Process();
            try
            {
                // Shell execution lets the system choose the program by the file's extension.
                myProcess.StartInfo.UseShellExecute = true;
                myProcess.StartInfo.FileName = filePath;
                myProcess.StartInfo.CreateNoWindow = true;
                myProcess.EnableRaisingEvents = true;
                // Exited is raised on the form's own thread, where Close may be called.
                myProcess.SynchronizingObject = this;
                myProcess.Exited += new EventHandler(process_Exited);
                myProcess.Start();
                flag = true;
            }
            catch (System.Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return flag;
        }


        private void process_Exited(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Kills the program only if it is still running, and ignores errors so the decoded file is
        /// still removed afterwards.
        /// </summary>
        private void closeFile() {
            try
            {
                if (myProcess != null && !myProcess.HasExited)
                {
                    myProcess.Kill();
                }
            }
            catch (System.Exception)
            {
            }
        }

        private void CourseOtherPlayForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            closeFile();
            FileUtils.removeDecodeFile(filename, extName);
        }
    }
}
