/*
 * Shows a course slide deck by driving PowerPoint through COM interop. Load decodes the course
 * file into a copy next to it, and openPPT opens that copy and runs its slide show sized to
 * panelPPTView. The application, presentation and slide show window stored there are what the
 * buttons and ResizeEnd use, so none of them works before Load has run. Ending goes through
 * presentationClose, which quits PowerPoint, wipes the decoded copy and closes the form;
 * btnClose_Click does that same work itself when closing the presentation throws.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.PowerPoint;

namespace MivoTo
{
    public partial class CoursePPTPlayForm : Form
    {
        private Microsoft.Office.Interop.PowerPoint.ApplicationClass application = null;
        private Microsoft.Office.Interop.PowerPoint.Presentation persentation = null;
        private Microsoft.Office.Interop.PowerPoint.SlideShowSettings sss;
        private Microsoft.Office.Interop.PowerPoint.SlideShowWindow ssw;
        private string filename;
        private string extName;

        [DllImport("user32.dll", EntryPoint = "SetParent")]
        private static extern int SetParent(IntPtr hWndChild, IntPtr hWndParent);

        public void initForm()
        {
           
            this.InitializeComponent();
            // Borderless and maximized, so the form's outer Width and Height, which Load and
            // ResizeEnd copy to panelPPTView, equal its visible area.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;


        }

        public CoursePPTPlayForm()
        {
            initForm();
        }

        public CoursePPTPlayForm(String filename, String extName)
        {
            initForm();
            this.filename = filename;
            this.extName = extName;
        }

        private void CoursePPTPlayForm_Load(object sender, EventArgs e)
        {
            
            panelPPTView.Left = 0;
            panelPPTView.Top = 0;
            panelPPTView.Width = this.Width;
            panelPPTView.Height = this.Height;
            // decodeFile copies the course file from byte offset 100 onward into filename +
            // extName and returns that path; presentationClose and btnClose_Click remove the same
            // path later.
            openPPT(FileUtils.decodeFile(filename, extName, 100));
            
        }
        /// <summary>
        /// Starts PowerPoint, opens the file and runs its slide show over panelPPTView.
        /// presentationClose, subscribed here, closes the form when the presentation closes.
        /// </summary>
        private void openPPT(string filePath)
        {
            application = new ApplicationClass();
            // Subscribed before the file is opened, so any later close of the presentation in this
            // PowerPoint instance reaches presentationClose.
            application.PresentationClose += new EApplication_PresentationCloseEventHandler(presentationClose);
            persentation = application.Presentations.Open(filePath);
            sss = persentation.SlideShowSettings;
            ssw = sss.Run();
            // The window size is the panel size times MachineUtil.displayRate, halved; for example
            // a 1000-pixel panel with a rate of 2 gives 1000.
            ssw.Width = panelPPTView.Width * MachineUtil.displayRate / 2;
            ssw.Height = panelPPTView.Height * MachineUtil.displayRate / 2;
            ssw.Left = 0;
            ssw.Top = 0;
        }

        private void CoursePPTPlayForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            
        }

        private void presentationClose(Microsoft.Office.Interop.PowerPoint.Presentation presentation)
        {
            Console.WriteLine("关闭了");
            Control.CheckForIllegalCrossThreadCalls = false;
            // application is nulled after quitting, so a second call skips the quit but still
            // tries to remove the copy and close the form.
            if (application != null)
            {
                try
                {
                    application.Quit();
                }catch(Exception ex)
                {
                    ProgressUtils.closePowerPoints();
                }
                application = null;
            }
            FileUtils.removeDecodeFile(filename, extName);
            // Two collect-and-wait passes run the finalizers of the dropped COM wrappers, and
            // objects freed by those finalizers are collected in the second pass.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            this.Close();


        }

        private void CoursePPTPlayForm_Resize(object sender, EventArgs e)
        {
        }

        private void CoursePPTPlayForm_ResizeEnd(object sender, EventArgs e)
        {
            panelPPTView.Left = 0;
            panelPPTView.Top = 0;
            panelPPTView.Width = this.Width;
            panelPPTView.Height = this.Height;
            // Relies on ssw set by openPPT; the same formula as there keeps the slide show matched
            // to the resized panel.
            ssw.Width = panelPPTView.Width * MachineUtil.displayRate/2;
            ssw.Height = panelPPTView.Height * MachineUtil.displayRate / 2;
            ssw.Left = 0;
        }

        private void btnPrvePage_Click(object sender, EventArgs e)
        {
            if(persentation != null)
            {
                 // Navigation goes through the presentation's current slide show window, not the
                 // stored ssw.
                 persentation.SlideShowWindow.View.Previous();
            }
        }

        private void btnNextPage_Click(object sender, EventArgs e)
        {
            if (persentation != null)
            {
                persentation.SlideShowWindow.View.Next();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (persentation != null)
            {
                try
                {
                    // When Close succeeds, presentationClose does the cleanup; the catch below
                    // repeats that cleanup when Close throws.
                    persentation.Close();
                }
                catch (Exception ex)
                {
                    Control.CheckForIllegalCrossThreadCalls = false;
                    if (application != null)
                    {
                        try
                        {
                            application.Quit();
                        }
                        catch (Exception e1)
                        {
                            ProgressUtils.closePowerPoints();
                        }
                        
                        application = null;
                    }
                    FileUtils.removeDecodeFile(filename, extName);
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    this.Close();
                }
                // Nulled in both outcomes, so the page buttons stop acting and a later click only
                // closes the form.
                persentation = null;
            }
            else
            {
                this.Close();
            }
        }
    }
}
