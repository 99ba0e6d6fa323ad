/*
 * Shows a course catalogue as a grid of folder and file buttons inside a borderless window. The
 * tree comes from ResourceService as JSON, and currentNodes holds the path from the root to the
 * open folder. Every navigation step (opening a child, going back, changing page) updates
 * currentNodes or page and then calls init. init clears panel1, merges the templates along the
 * path with changeTemplate and rebuilds the buttons. Folder and file buttons keep their array
 * index in TabIndex, so the click handlers can find their JSON node again in the last entry of
 * currentNodes. Files open through FileUtils, after a download if the user agrees to one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using System.Drawing;
using MivoTo.src.service;

namespace MivoTo
{
    public partial class CourseFolderForm : Form
    {

        /// <summary>
        /// Top node of the tree from the last fetch; it is replaced only when init is called with
        /// null.
        /// </summary>
        private JObject root = null;
        /// <summary>
        /// Merged template, built anew by changeTemplate from the node templates along
        /// currentNodes. It is a copy, so no node's own template is changed.
        /// </summary>
        private JObject template = null;
        /// <summary>
        /// Navigation stack: index 0 is the root and the last entry is the folder on screen. The
        /// click handlers look up children in its last entry, so it must match what init last drew.
        /// </summary>
        List<JObject> currentNodes = new List<JObject>();
        /// <summary>
        /// Page dots from the last showPageButtons call; they live in panel1 and are removed with
        /// its other controls on each init.
        /// </summary>
        List<Button> pageButtons = new List<Button>();
        /// <summary>
        /// Current page, counted from 1. Opening another folder resets it to 1, while the arrow and
        /// dot handlers change it before calling init for the same folder.
        /// </summary>
        int page = 1;
        /// <summary>
        /// Number of pages of subfolders in the open folder, set in init; 0 or 1 means no paging
        /// controls are shown.
        /// </summary>
        int totalPage = 0;
        public CourseFolderForm()
        {
            InitializeComponent();
            //初始化双缓冲*********************************************************************
            //控件重绘 执行用户paint方法
            this.SetStyle(ControlStyles.UserPaint, true);
            //分配绘制工作线程
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            //双缓冲
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            // The window has no border or title bar, so leaving it relies on the buttons drawn
            // over the background.
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.AutoScroll = false;
            panel1.AutoScroll = true;
            // The panel fills the form, so the grid coordinates from the template are measured
            // from the window's corner.
            panel1.Dock = DockStyle.Fill;
            panel1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DoubleBuffered = true;
            panel1.BackColor = Color.Transparent;
            // Image.FromFile throws when a file is missing, so each system image loaded here must
            // exist under the data root before the form is built.
            this.BackgroundImage = Image.FromFile(FileUtils.getDataRoot("/system/img/folder_root_default.jpg"));

            btnExit.Text = "";
            btnExit.BackgroundImage = Image.FromFile(FileUtils.getDataRoot("/system/img/icon_back.png"));
            btnExit.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnExit.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnExit.BackgroundImageLayout = ImageLayout.Stretch;

            btnPrevPage.Text = "";
            btnPrevPage.BackgroundImage = Image.FromFile(FileUtils.getDataRoot("/system/img/icon_prev_page.png"));
            btnPrevPage.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnPrevPage.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnPrevPage.BackgroundImageLayout = ImageLayout.Stretch;
            btnPrevPage.Click += prevPage_Click;

            btnNextPage.Text = "";
            btnNextPage.BackgroundImage = Image.FromFile(FileUtils.getDataRoot("/system/img/icon_next_page.png"));
            btnNextPage.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnNextPage.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnNextPage.BackgroundImageLayout = ImageLayout.Stretch;
            btnNextPage.Click += nextPage_Click;

            btnSetting.Text = "";
            btnSetting.BackgroundImage = Image.FromFile(FileUtils.getDataRoot("/system/img/icon_download.png"));
            btnSetting.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnSetting.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnSetting.BackgroundImageLayout = ImageLayout.Stretch;
            btnSetting.Click += btnSetting_Click;

            btnClose.Text = "";
            btnClose.BackgroundImage = Image.FromFile(FileUtils.getDataRoot("/system/img/icon_close.png"));
            btnClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnClose.BackgroundImageLayout = ImageLayout.Stretch;
            // The designer wires btnExit to btnBack_Click, which goes up one level or quits at the
            // root; btnClose here always quits.
            btnClose.Click += btnExit_Click;

            lblCopyright.Text = Properties.Settings.Default.copyright;
            lblCopyright.BackColor = Color.Transparent;
            lblCopyright.ForeColor = Color.White;
            lblCopyright.Font = new Font(new FontFamily("微软雅黑"), 13, FontStyle.Regular, GraphicsUnit.Point);
        }

        private void CourseFolderForm_Load(object sender, EventArgs e)
        {
            // Fixed 1280x960 window centred on the primary screen; on a 1920x1080 screen, Left is
            // 960-640 = 320 and Top is 540-480 = 60.
            this.Size = new Size(1280, 960);
            this.Left = Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;
            this.Top = Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;

            lblCopyright.Left = this.Width / 2 - lblCopyright.Width / 2;
            lblCopyright.Top = this.Height-60;

            btnExit.Width = 68;
            btnExit.Height = 68;
            btnExit.Top = 92;
            btnExit.Left = 105;

            btnPrevPage.Width = 70;
            btnPrevPage.Height = 70;
            btnPrevPage.Left = 55;
            btnPrevPage.Top = this.Height/2 - btnPrevPage.Height/2;

            btnNextPage.Width = 70;
            btnNextPage.Height = 70;
            // Mirrors the previous-page button: 1280-70-55 = 1155, so both arrows sit 55 pixels
            // from their edges.
            btnNextPage.Left = this.Width - btnNextPage.Width - btnPrevPage.Left;
            btnNextPage.Top = btnPrevPage.Top;

            btnClose.Width = 32;
            btnClose.Height = 32;
            btnClose.Left = this.Width - btnClose.Width;
            btnClose.Top = 0;

            btnSetting.Width = 32;
            btnSetting.Height = 32;
            // Sits 5 pixels left of the close button in the top right corner.
            btnSetting.Left = btnClose.Left - btnSetting.Width-5;
            btnSetting.Top = btnClose.Top;

            // Passing null makes init fetch the tree and start at the root.
            init(null);
        }

        
        //清除所有控件
        private void clearAllController() {
            panel1.Controls.Clear();
        }

        //打开目录
        private void openRoot()
        {
            // Goes back to a freshly fetched tree, which discards the navigation stack.
            page = 1;
            init(null);
        }
        //打开父目录
        private void openParent() {
            page = 1;
            JObject node = null;
           
            // The root is never removed, so at the root this only redraws the root without
            // fetching it again.
            if (currentNodes.Count >1)
            {
                currentNodes.RemoveAt(currentNodes.Count - 1);
            }
            if (currentNodes.Count > 0)
            {
                node = currentNodes.Last();
            }
            init(node);
        }
        //打开子目录
        private void openChild(JObject node)
        {
            page = 1;
            // Pushing the child makes later clicks resolve against it and adds its template to the
            // merge in changeTemplate.
            currentNodes.Add(node);
            init(node);
        }
        //打开文件
        private void openFile(JObject file) {
            #region 普通文件打开方式
            // An empty file_path means there is nothing to play, so the click does nothing.
            string filePath = file["file_path"].ToString();
            if (filePath != "")
            {
                // Keeps the path from its first '/' on, so "abc/course/a.mp4" becomes
                // "/course/a.mp4".
                filePath = filePath.Substring(filePath.IndexOf("/"));
                // A null result is treated as the file not being on disk yet.
                string resPath = FileUtils.isResLocalExists(filePath, true);
                if (resPath == null)
                {
                    DialogResult dresult = MessageBox.Show("当前课件未下载，现在下载后播放吗？", "提示", MessageBoxButtons.YesNo);
                    if (dresult == DialogResult.Yes)
                    {
                        // Answering Yes fetches the resource path again with the same flag and
                        // plays it, unless the download failed and gave "". Answering No does
                        // nothing.
                        resPath = FileUtils.getResLocalPath(filePath, true);
                        if (resPath != "")
                        {
                            FileUtils.playFile(resPath, file["file_exname"].ToString());
                        }
                    }
                }
                else {
                    FileUtils.playFile(resPath, file["file_exname"].ToString());
                }
            }
            #endregion
        }
        
        //改变模板
        private void changeTemplate() {
            // The first template found on the path is deep-cloned as the base, and each later
            // template overwrites only keys whose value is not empty text. Example: root
            // {rowsize:4, bgUrl:"a.jpg"} and child {rowsize:3, bgUrl:""} merge to rowsize 3 and
            // bgUrl "a.jpg".
            template = null;
            for (int i = 0; i < currentNodes.Count; i++)
            {
                JObject node = currentNodes[i];
                JObject nodeTemplate = node["template"] as JObject;
                if (template != null) {
                    if (nodeTemplate != null) {
                        foreach (JProperty prop in nodeTemplate.Properties().ToList())
                        {
                            if (nodeTemplate[prop.Name].ToString() != "")
                            {
                                template[prop.Name] = nodeTemplate[prop.Name];
                            }
                        }
                    }
                }
                else
                {
                    template = nodeTemplate == null ? null : (JObject)nodeTemplate.DeepClone();
                }
            }
        }

        //根据节点初始化目录
        private void init(JObject node) {
            // The panel stays hidden while its controls are cleared and rebuilt, and is shown
            // again at the end.
            panel1.Visible = false;
            clearAllController();

            //设置目录根
            if (node == null)
            {
                //获取目录
                node = ResourceService.refreshAllResource("YOUR_APP_ID");
                root = node;
                currentNodes = new List<JObject>();
                currentNodes.Add(root);
            }

            // This must run after currentNodes is final for this folder, because the template
            // comes from the whole path.
            changeTemplate();
            //分列数
            int colsize = Int16.Parse(template["rowsize"].ToString());

            //初始top坐标
            int startTop = Int32.Parse(template["starttop"].ToString());
            //初始左坐标
            int startLeft = Int32.Parse(template["startleft"].ToString());
            //目录宽
            int foldWidth = Int32.Parse(template["btnwidth"].ToString());
            //目录高
            int foldHeigth = Int32.Parse(template["btnheight"].ToString());
            //列间距
            int colspan = template["colspan"] == null ? -1 : Int32.Parse(template["colspan"].ToString());
            //行间距
            int rowspan = template["rowspan"] == null ? -1 : Int32.Parse(template["rowspan"].ToString());
            //单页容纳数量
            int pagesize = template["pagesize"] == null ? -1 : Int32.Parse(template["pagesize"].ToString());
            // btnType defaults to 1: 1 shows the caption on the button, 2 shows no text, and 3
            // shows the caption in a label under the button. Each child or file can override it
            // with its own btnType.
            int btnType = template["btnType"] == null ? 1 : Int32.Parse(template["btnType"].ToString());
            // These three keys, like rowsize, starttop, startleft, btnwidth and btnheight, are
            // read without a null check, so the merged template must contain them, even if empty.
            string bgUrl = template["bgUrl"].ToString();
            string btnFolderBgUrl = template["btnFolderBgUrl"].ToString();
            string btnFileBgUrl = template["btnFileBgUrl"].ToString();


            //设置默认列间距为平均分布
            if (colspan == -1)
            {
                // Spreads the columns evenly across the form width. Example: width 1280, startLeft
                // 100, 4 columns of 200 gives (1280-200-800)/3 = 93. A single column has no
                // space between columns.
                colspan = colsize == 1 ? 0 : (this.Width - 2 * startLeft - colsize * foldWidth) / (colsize - 1);
            }
            //行高默认50
            if (rowspan == -1)
            {
                rowspan = 50;
            }
            //默认每页显示12
            if (pagesize == -1)
            {
                // With no pagesize, 12 subfolders go on each page.
                pagesize = 12;
            }

            //当前目录和模板都未设置背景时使用默认背景
            string bg_url = node["bg_url1"] == null ? "" : node["bg_url1"].ToString();
            // The default background is reloaded only when neither the folder's bg_url1 nor the
            // template's bgUrl is set; otherwise the current background image is left as it is.
            if (bg_url == "")
            {
                if (bgUrl == "") { 
                    this.BackgroundImage = Image.FromFile(FileUtils.getDataRoot("/system/img/folder_root_default.jpg"));
                }
            }

            // Only the children are paged; the files further down are drawn in full on every page.
            JArray subFolds = node["childs"] as JArray;
            int topStart = startTop;
            int leftStart = startLeft;
            //目录不为空则加载
            if (subFolds != null)
            {
                // Example: 25 children with pagesize 12 give ceil(25/12) = 3 pages.
                totalPage = int.Parse(Math.Ceiling(subFolds.Count * 1.0 / pagesize).ToString());
                // A single page shows no arrows. The first page shows only next, the last shows
                // only previous, and pages in between show both.
                if (totalPage > 1)
                {
                    if (page == 1)
                    {
                        btnPrevPage.Visible = false;
                        btnNextPage.Visible = true;
                    }
                    else if (page == totalPage)
                    {
                        btnPrevPage.Visible = true;
                        btnNextPage.Visible = false;
                    }
                    else {
                        btnPrevPage.Visible = true;
                        btnNextPage.Visible = true;
                    }
                }
                else
                {
                    btnPrevPage.Visible = false;
                    btnNextPage.Visible = false;
                }
                // Runs after clearAllController, so the dots are rebuilt for the current page.
                showPageButtons();
                // i walks the children of this page and j counts the slot on the page. With
                // pagesize 12, page 2 draws children 12 to 23, or fewer on the last page.
                for (int i = pagesize * (page - 1), j = 0; j < pagesize && i < subFolds.Count; i++, j++)
                {
                    if (j % colsize == 0)
                    {
                        // A new row starts every colsize slots: with 4 columns, slot 5 is row 1,
                        // column 1, at startTop + (height + rowspan).
                        topStart = (j / colsize) * (foldHeigth + rowspan) + startTop;
                        leftStart = startLeft;
                    }
                    JObject subFold = subFolds[i] as JObject;
                    

                    Button fold = new Button();
                    fold.TextAlign = ContentAlignment.MiddleCenter;
                    fold.FlatStyle = FlatStyle.Flat;//背景
                    fold.FlatAppearance.BorderSize = 0;//边框
                    fold.FlatAppearance.MouseDownBackColor = Color.Transparent;
                    fold.FlatAppearance.MouseOverBackColor = Color.Transparent;

                    string btn_folder_bg = subFold["img_newname"] == null ? "" : subFold["img_newname"].ToString();
                    // A child's img_newname or the template's btnFolderBgUrl skips the default
                    // folder image, and no background image is set here in that case.
                    if (btn_folder_bg == "")
                    {
                        if (btnFolderBgUrl == "")
                        {
                            fold.BackgroundImage = Image.FromFile(FileUtils.getDataRoot("/system/img/btn_folder_default.png"));
                        }
                    }                            
                    fold.Font = new Font(new FontFamily("微软雅黑"), 16, FontStyle.Bold, GraphicsUnit.Point);
                    fold.ForeColor = Color.Green;
                    fold.BackColor = Color.Transparent;
                    fold.BackgroundImageLayout = ImageLayout.Stretch;
                    fold.Width = foldWidth;
                    fold.Height = foldHeigth;
                    fold.Top = topStart;
                    // Column offset from the slot: with width 200 and colspan 93, slot 6 in 4
                    // columns is column 2 at startLeft + 2*293 = startLeft + 586.
                    fold.Left = j % colsize * (foldWidth + colspan) + leftStart;
                    int itemBtnType = subFold["btnType"] == null ? btnType : Int32.Parse(subFold["btnType"].ToString());
                    if (itemBtnType == 1)
                    {
                        fold.Text = subFold["caption"].ToString();
                    }
                    else if (itemBtnType == 2)
                    {
                        fold.Text = "";
                    }
                    else if (itemBtnType == 3)
                    {
                        fold.Text = "";
                        Label fold_label = new Label();
                        fold_label.Padding = new Padding(0);
                        fold_label.Margin = new Padding(0);
                        fold_label.FlatStyle = FlatStyle.Flat;//背景
                        fold_label.TextAlign = ContentAlignment.MiddleCenter;
                        fold_label.Font = new Font(new FontFamily("微软雅黑"), 13, FontStyle.Bold, GraphicsUnit.Point);
                        fold_label.ForeColor = Color.White;
                        fold_label.BackColor = Color.Transparent;
                        fold_label.Top = fold.Top + fold.Height + 5;
                        fold_label.Text = subFold["caption"].ToString();
                        fold_label.AutoSize = true;
                        // Reading Handle creates the label's window so a Graphics can be made to
                        // measure the caption; it is disposed right after.
                        Graphics g = Graphics.FromHwnd(fold_label.Handle);
                        SizeF lbWidth = g.MeasureString(fold_label.Text, fold_label.Font);
                        g.Dispose();
                        // Centres the label under the button: a 200-wide button at 100 with an
                        // 80-wide caption puts the label at 100 - (40 - 100) = 160.
                        fold_label.Left = fold.Left - (Convert.ToInt32(lbWidth.Width) / 2 - fold.Width / 2);
                        panel1.Controls.Add(fold_label);
                    }
                    
                    // TabIndex keeps the absolute index i into childs, which folderOpen_Click uses
                    // to find the child; the slot number j would point at the wrong child on any
                    // page after the first.
                    fold.TabIndex = i;
                    fold.BringToFront();

                    fold.Click += folderOpen_Click;
                    panel1.Controls.Add(fold);
                }
            }
            else
            {
                // A folder with no subfolders has no pages.
                btnPrevPage.Visible = false;
                btnNextPage.Visible = false;
            }

            //获取文件
            JArray files = node["files"] as JArray;
            //文件不为空则加载
            if (files != null)
            {
                if (subFolds != null)
                {
                    // Computes the first row below all the folders, counting every folder rather
                    // than only those on this page. The files' rows start from it.
                    startTop = ((1 + (subFolds.Count-1) / colsize) * (foldHeigth + rowspan)) + startTop;
                    // Example: 7 folders in 4 columns take 1 + 6/4 = 2 rows, so the files start
                    // two row heights below startTop.
                    leftStart = startLeft;
                }

                // Files are not paged: every file is drawn below the folders, whatever the page.
                for (int j = 0; j < files.Count; j++)
                {
                    if (j % colsize == 0)
                    {
                        topStart = (j / colsize) * (foldHeigth + rowspan) + startTop;
                        leftStart = startLeft;
                    }
                    JObject file = files[j] as JObject;
                    

                    Button fileBtn = new Button();
                    // A file's own size keys override the template's.
                    fileBtn.Width = file["btnwidth"] == null ? foldWidth : Int32.Parse(file["btnwidth"].ToString());
                    fileBtn.Height = file["btnheight"] == null ? foldHeigth : Int32.Parse(file["btnheight"].ToString());
                    fileBtn.Top = topStart;
                    // Columns are spaced by the template width and colspan, even when the file
                    // sets its own btnwidth.
                    fileBtn.Left = j % colsize * (foldWidth + colspan) + leftStart;
                    int itemBtnType = file["btnType"] == null ? btnType : Int32.Parse(file["btnType"].ToString());
                    if (itemBtnType == 1)
                    {
                        fileBtn.Text = file["info_name"].ToString();
                    }
                    else if (itemBtnType == 2)
                    {
                        fileBtn.Text = "";
                    }
                    else if (itemBtnType == 3)
                    {
                        fileBtn.Text = "";
                        Label fold_label = new Label();
                        fold_label.Padding = new Padding(0);
                        fold_label.Margin = new Padding(0);
                        fold_label.FlatStyle = FlatStyle.Flat;//背景
                        fold_label.TextAlign = ContentAlignment.MiddleCenter;
                        fold_label.Font = new Font(new FontFamily("微软雅黑"), 13, FontStyle.Bold, GraphicsUnit.Point);
                        fold_label.ForeColor = Color.White;
                        fold_label.BackColor = Color.Transparent;
                        fold_label.Top = fileBtn.Top + fileBtn.Height + 5;
                        fold_label.Text = file["info_name"].ToString();
                        fold_label.AutoSize = true;
                        Graphics g = Graphics.FromHwnd(fold_label.Handle);
                        SizeF lbWidth = g.MeasureString(fold_label.Text, fold_label.Font);
                        g.Dispose();
                        fold_label.Left = fileBtn.Left - (Convert.ToInt32(lbWidth.Width) / 2 - fileBtn.Width / 2);
                        panel1.Controls.Add(fold_label);
                    }
                    
                    // j is the index into files, which fileOpen_Click uses to find the file.
                    fileBtn.TabIndex = j;

                    fileBtn.Click += fileOpen_Click;
                    panel1.Controls.Add(fileBtn);
                }
            }

            panel1.Visible = true;
            // The back button is hidden at the root, where only the close button quits.
            if (currentNodes.Count == 1)
            {
                btnExit.Visible = false;
            }
            else
            {
                btnExit.Visible = true;
            }
        }

        //显示翻页小圆点
        private void showPageButtons() {
            // No dots are drawn for zero or one page.
            if (totalPage > 1)
            {
                pageButtons = new List<Button>();
                // The dots are laid out for the 1280-wide form: centred across it, with their
                // vertical centre at 750.
                int topStart = 750;
                int width = 60;//圆点间距
                int checkedWidth = 30;
                int pointWidth = 23;
                for (int i = 0; i < totalPage; i++)
                {
                    Button btn = new Button();
                    btn.TextAlign = ContentAlignment.MiddleCenter;
                    btn.FlatStyle = FlatStyle.Flat;//背景
                    btn.FlatAppearance.BorderSize = 0;//边框
                    btn.FlatAppearance.MouseDownBackColor = Color.Transparent;
                    btn.FlatAppearance.MouseOverBackColor = Color.Transparent;
                    btn.ForeColor = System.Drawing.Color.Green;
                    btn.BackColor = Color.Transparent;
                    btn.BackgroundImageLayout = ImageLayout.Stretch;
                    btn.TabIndex = i;
                    btn.Text = "";
                    btn.Click += page_Click;
                    int pageTMPWidth = (totalPage - 1) * width;
                    // Example: 3 pages give a spread of 120 and starleft 640 - 60 = 580, so the
                    // slot centres are 580, 640 and 700.
                    int starleft = this.Width / 2 - pageTMPWidth / 2;
                    if (page == i + 1)
                    {
                        btn.BackgroundImage = Image.FromFile(FileUtils.getDataRoot("/system/img/icon_page_point_checked.png"));
                        btn.Width = checkedWidth;
                        btn.Height = btn.Width;
                    }
                    else {
                        btn.BackgroundImage = Image.FromFile(FileUtils.getDataRoot("/system/img/icon_page_point.png"));
                        btn.Width = pointWidth;
                        btn.Height = btn.Width;
                    }
                    // Each dot is centred on its slot, whatever its width.
                    btn.Left = starleft + ((i) * width - btn.Width / 2);
                    // Keeps the vertical centre at 750 for both sizes: a 30-pixel dot gets Top 735
                    // and a 23-pixel dot gets Top 739.
                    btn.Top = topStart - btn.Height/2;
                    btn.BringToFront();
                    panel1.Controls.Add(btn);
                    pageButtons.Add(btn);
                }
            }
        }

        //点击分页点事件
        private void page_Click(object sender, EventArgs e) {
            Button btn = (Button)sender;
            // Clicking the dot of the page already on screen does nothing.
            if (page == btn.TabIndex + 1)
            {
                return;
            }
            // Dot i was given TabIndex i in showPageButtons, so it opens page i+1.
            page = btn.TabIndex + 1;
            JObject node = currentNodes.Last();
            init(node);
        }
        //上一页
        private void prevPage_Click(object sender, EventArgs e)
        {
            // The arrows are visible only when there is a page to move to, which keeps page
            // between 1 and totalPage.
            page--;
            JObject node = currentNodes.Last();
            init(node);
        }
        //下一页
        private void nextPage_Click(object sender, EventArgs e)
        {
            page++;
            JObject node = currentNodes.Last();
            init(node);
        }

        //打开文件夹
        private void folderOpen_Click(object sender,EventArgs e) {
            Button b = (Button)sender;
            JObject node = currentNodes.Last();
            JArray subFolds = node["childs"] as JArray;
            
            // TabIndex holds the child's absolute index in childs, as set in init.
            JObject subFold = subFolds[b.TabIndex] as JObject;
            openChild(subFold);
        }

        //打开文件
        private void fileOpen_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            JObject node = currentNodes.Last();
            JArray files = node["files"] as JArray;

            JObject file = files[b.TabIndex] as JObject;
            openFile(file);
        }

        //返回按钮
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Below the root this goes up one level; at the root it quits the application.
            if (currentNodes.Count > 1)
            {
                openParent();
            }
            else
            {
                Application.Exit();
            }
        }

        //设置
        private void btnSetting_Click(object sender, EventArgs e) {
            ResourceDownloadForm form = new ResourceDownloadForm();
            // The window is shown modally, and the folder view is not rebuilt when it closes.
            form.ShowDialog();
        }

        //关闭
        private void btnExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void CourseFolderForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Logs out the signed-in user, if there is one, when the window closes.
            if (MachineUtil.userInfo != null) {
                UserService.logout(MachineUtil.userInfo.operid.ToString());
            }
        }

       
    }
}
