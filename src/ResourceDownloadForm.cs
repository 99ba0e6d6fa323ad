/*
 * Lists every file in the course catalog with whether a local copy exists, and downloads the
 * missing ones on request. Load walks the catalog tree depth first, each folder's files before its
 * subfolders, and each row keeps its file path in Tag for the download button.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using MivoTo.src.service;

namespace MivoTo
{
    public partial class ResourceDownloadForm : Form
    {
        public ResourceDownloadForm()
        {
            InitializeComponent();
        }

        private void ResourceDownloadForm_Load(object sender, EventArgs e)
        {
            addFiles(ResourceService.refreshAllResource("YOUR_APP_ID"));
        }

        //列出目录及其所有子目录的文件
        private void addFiles(JObject node)
        {
            JArray files = node["files"] as JArray;
            if (files != null)
            {
                foreach (JObject file in files)
                {
                    string filePath = file["file_path"].ToString();
                    if (filePath != "")
                    {
                        // Cuts the path at its first '/', so 'mivoto/course/sample.png' becomes
                        // '/course/sample.png'; a path with no '/' makes IndexOf return -1 and
                        // Substring throw.
                        filePath = filePath.Substring(filePath.IndexOf("/"));
                        ListViewItem item = new ListViewItem(file["info_name"].ToString());
                        item.SubItems.Add(FileUtils.isResLocalExists(filePath, true) == null ? "未下载" : "已下载");
                        // The path from its first "/", as openFile uses it.
                        item.Tag = filePath;
                        lvFiles.Items.Add(item);
                    }
                }
            }
            JArray subFolds = node["childs"] as JArray;
            if (subFolds != null)
            {
                foreach (JObject subFold in subFolds)
                {
                    addFiles(subFold);
                }
            }
        }

        //下载所有未下载的文件
        private void btnDownload_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lvFiles.Items)
            {
                ListViewItem.ListViewSubItem state = item.SubItems[1];
                // Rows marked 未下载 or 下载失败 are tried again, and getResLocalPath returning an empty
                // string counts as a failure.
                if (state.Text != "已下载")
                {
                    state.Text = FileUtils.getResLocalPath((string)item.Tag, true) == "" ? "下载失败" : "已下载";
                    // Repaints after each file because the loop holds the UI thread until every
                    // download ends.
                    lvFiles.Refresh();
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
