/*
 * Drives the main window through WinForms. Each test shows a CourseFolderForm, lets pending
 * messages run with Application.DoEvents, then clicks buttons and reads back what panel1 holds.
 * Buttons with text are folders and files, and those with empty text are page dots. ShowKept
 * writes a tree into data/ before showing the form, so the layout tests run on LayoutTree, while
 * the other tests use the tree the host serves.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MivoTo.Tests
{
    public class CourseFolderFormTests : TestBase
    {
        /// <summary>
        /// Captions of the root folders in the served tree, in the order they are laid out.
        /// </summary>
        static readonly string[] RootCaptions = { "图片", "演示文稿", "视频", "音乐", "音频", "文档", "程序", "动画", "其他", "更多课程" };

        /// <summary>
        /// The tree kept in data/ for the layout tests: a root of 4 columns with five folders and a
        /// file of its own size, and a first folder of 3 columns with two pages of folders.
        /// </summary>
        const string LayoutTree = @"{ 'caption': '课程',
            'template': { 'rowsize': 4, 'starttop': 100, 'startleft': 100, 'btnwidth': 200, 'btnheight': 100,
                          'bgUrl': '', 'btnFolderBgUrl': '', 'btnFileBgUrl': '' },
            'childs': [ { 'caption': '甲', 'template': { 'rowsize': 3 }, 'childs': [ {'caption':'1'},{'caption':'2'},{'caption':'3'},
                          {'caption':'4'},{'caption':'5'},{'caption':'6'},{'caption':'7'},{'caption':'8'},{'caption':'9'},
                          {'caption':'10'},{'caption':'11'},{'caption':'12'},{'caption':'13'} ] },
                        { 'caption': '乙' }, { 'caption': '丙' }, { 'caption': '丁' }, { 'caption': '戊' } ],
            'files': [ { 'info_name': '文件', 'file_path': 'mivoto/course/sample.png', 'file_exname': 'png', 'btnwidth': 150, 'btnheight': 80 } ] }";

        static CourseFolderForm Show()
        {
            CourseFolderForm form = new CourseFolderForm();
            form.Show();
            // Lets the Load handler's layout and any queued messages finish before the test reads
            // the controls.
            Application.DoEvents();
            return form;
        }

        /// <summary>Shows the main window on a tree that only the copy kept in data/ holds.</summary>
        static CourseFolderForm ShowKept(string tree)
        {
            Directory.CreateDirectory(DataPath(""));
            File.WriteAllText(DataPath("resource_YOUR_APP_ID.json"), JObject.Parse(tree).ToString());
            // Set after the file is written, so the form can only load the tree from that kept
            // copy.
            SetHost(NoHost);
            return Show();
        }

        static List<Button> Items(CourseFolderForm form)
        {
            return Get<Panel>(form, "panel1").Controls.OfType<Button>().Where(b => b.Text != "").ToList();
        }

        static List<Button> PageDots(CourseFolderForm form)
        {
            return Get<Panel>(form, "panel1").Controls.OfType<Button>().Where(b => b.Text == "").ToList();
        }

        static string[] Captions(CourseFolderForm form)
        {
            return Items(form).Select(b => b.Text).ToArray();
        }

        static void Open(CourseFolderForm form, string caption)
        {
            Items(form).Single(b => b.Text == caption).PerformClick();
            Application.DoEvents();
        }

        [Fact]
        public void StartShowsRootFoldersFromHostAndKeepsACopy()
        {
            Assert.Equal(RootCaptions, Captions(Show()));
            // Loading from the host must also leave a copy in data/ for later starts.
            Assert.Contains("更多课程", File.ReadAllText(DataPath("resource_YOUR_APP_ID.json")));
        }

        [Fact]
        public void StartWithHostUnreachableShowsKeptCopy()
        {
            // The first start saves the copy that the second start, with no reachable host, must
            // fall back to.
            Show().Close();
            SetHost(NoHost);
            Assert.Equal(RootCaptions, Captions(Show()));
        }

        [Fact]
        public void BrowseOpensFolderPagesThroughItAndGoesBack()
        {
            CourseFolderForm form = Show();
            Assert.False(Get<Button>(form, "btnExit").Visible);

            Open(form, "更多课程");
            // 更多课程 holds 14 lessons and a page shows 12, so 第13课 and 第14课 go to a second page and
            // there are two dots.
            Assert.Equal(Enumerable.Range(1, 12).Select(i => "第" + i + "课"), Captions(form));
            Assert.Equal(2, PageDots(form).Count);
            Assert.False(Get<Button>(form, "btnPrevPage").Visible);

            Click(form, "btnNextPage");
            Assert.Equal(new[] { "第13课", "第14课" }, Captions(form));
            Assert.False(Get<Button>(form, "btnNextPage").Visible);

            // The first dot goes straight back to page one.
            PageDots(form)[0].PerformClick();
            Application.DoEvents();
            Assert.Equal("第1课", Captions(form)[0]);

            Click(form, "btnExit");
            Assert.Equal(RootCaptions, Captions(form));
            Assert.False(Get<Button>(form, "btnExit").Visible);
        }

        [Fact]
        public void GoingBackLaysOutParentWithItsOwnTemplate()
        {
            CourseFolderForm form = ShowKept(LayoutTree);
            Open(form, "甲");
            // 甲 has rowsize 3, so only three of its folders share the first row at top 100.
            Assert.Equal(3, Items(form).Count(b => b.Top == 100));

            Click(form, "btnExit");
            // Back at the root, its own rowsize of 4 applies again, so four folders share the
            // first row.
            Assert.Equal(4, Items(form).Count(b => b.Top == 100));
            JObject root = Get<JObject>(form, "root");
            // The tree itself keeps each node's rowsize, so laying out 甲 did not write its 3 into
            // the root.
            Assert.Equal(4, (int)root["template"]["rowsize"]);
            Assert.Equal(3, (int)root["childs"][0]["template"]["rowsize"]);
        }

        [Fact]
        public void OneColumnTemplateStacksFolders()
        {
            CourseFolderForm form = ShowKept(LayoutTree.Replace("'rowsize': 3", "'rowsize': 1"));
            Open(form, "甲");
            // With one column, every folder on the page sits at left 100, and the page holds 12 of
            // 甲's 13 folders.
            Assert.Equal(12, Items(form).Count(b => b.Left == 100));
        }

        [Fact]
        public void FileButtonGetsItsOwnSizeOnTheRowBelowTheFolders()
        {
            Button file = Items(ShowKept(LayoutTree)).Single(b => b.Text == "文件");
            Assert.Equal(150, file.Width);
            Assert.Equal(80, file.Height);
            // Two rows of folders, each a button of 100 and the default row space of 50.
            Assert.Equal(100 + 2 * 150, file.Top);
        }

        [Fact]
        public void PageDotsAreCentredOnTheirSlots()
        {
            CourseFolderForm form = ShowKept(LayoutTree);
            Open(form, "甲");
            List<Button> dots = PageDots(form);
            // Two dots, 60 apart, centred on the form's middle: 30 to either side of form.Width /
            // 2, with their vertical centres at 750.
            Assert.Equal(new[] { form.Width / 2 - 30, form.Width / 2 + 30 }, dots.Select(d => d.Left + d.Width / 2));
            Assert.All(dots, d => Assert.Equal(750, d.Top + d.Height / 2));
        }
        [Fact]
        public void FileAlreadyInDataOpensInItsPlayer()
        {
            Stored("sample.png");
            CourseFolderForm form = Show();
            Open(form, "图片");
            Open(form, "示例图片");
            Assert.Single(Application.OpenForms.OfType<CoursePicPlayForm>());
        }

        [Fact]
        public void FileThatFailsToDownloadOpensNoPlayer()
        {
            CourseFolderForm form = Show();
            Open(form, "图片");
            SetHost(NoHost);
            // Opening the file blocks in a modal prompt; a WinForms timer still ticks inside that
            // prompt's message loop, so it finds the prompt as the last open form and answers Yes.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                timer.Stop();
                Form prompt = Application.OpenForms.Cast<Form>().Last();
                prompt.Controls.OfType<Button>().Single(b => b.Text == "Yes").PerformClick();
            };
            timer.Start();
            Open(form, "示例图片");
            Assert.Empty(Application.OpenForms.OfType<CoursePicPlayForm>());
        }

        [Fact]
        public void DownloadButtonListsEveryFileAndFetchesTheMissingOnes()
        {
            Stored("sample.png");
            CourseFolderForm form = Show();
            string[] before = null, after = null;
            Timer timer = new Timer { Interval = 200 };
            // btnSetting opens the download dialog modally, so the checks run from this tick while
            // the dialog is up, and closing it lets the click return.
            timer.Tick += delegate
            {
                timer.Stop();
                ResourceDownloadForm dialog = Application.OpenForms.OfType<ResourceDownloadForm>().Single();
                ListView list = Get<ListView>(dialog, "lvFiles");
                before = list.Items.Cast<ListViewItem>().Select(i => i.Text + i.SubItems[1].Text).ToArray();
                Click(dialog, "btnDownload");
                after = list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).Distinct().ToArray();
                dialog.Close();
            };
            timer.Start();
            Click(form, "btnSetting");

            // The tree holds nine files, listed depth first; only sample.png was put in data/
            // beforehand.
            Assert.Equal(9, before.Length);
            Assert.Equal(new[] { "示例图片已下载", "示例演示文稿未下载" }, before.Take(2));
            Assert.Equal(new[] { "已下载" }, after);
            // The downloaded program matches the served one byte for byte.
            Assert.Equal(File.ReadAllBytes(Served("hello.exe")), File.ReadAllBytes(DataPath("course/hello.exe")));
        }

        [Fact]
        public void ClosingMainWindowLogsOutCurrentUser()
        {
            CourseFolderForm form = Show();
            MachineUtil.userInfo = new UserInfo { operid = 7 };
            // Closing the main window must clear the user set just before.
            form.Close();
            Assert.Null(MachineUtil.userInfo);
        }
    }
}
