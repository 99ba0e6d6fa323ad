using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using MivoTo.src.service;

namespace MivoTo
{
    public partial class ResourceDownloadForm : Form
    {
        /// <summary>
        /// Every file of the tree with a non-empty file_path, in list order, as the path from its
        /// first "/" that openFile uses.
        /// </summary>
        private List<string> filePaths = new List<string>();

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
                        filePath = filePath.Substring(filePath.IndexOf("/"));
                        ListViewItem item = new ListViewItem(file["info_name"].ToString());
                        item.SubItems.Add(FileUtils.isResLocalExists(filePath, true) == null ? "未下载" : "已下载");
                        lvFiles.Items.Add(item);
                        filePaths.Add(filePath);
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
            for (int i = 0; i < filePaths.Count; i++)
            {
                ListViewItem.ListViewSubItem state = lvFiles.Items[i].SubItems[1];
                if (state.Text != "已下载")
                {
                    state.Text = FileUtils.getResLocalPath(filePaths[i], true) == "" ? "下载失败" : "已下载";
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
