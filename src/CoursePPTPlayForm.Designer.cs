using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MivoTo
{
    partial class CoursePPTPlayForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelPptAppHidden = new System.Windows.Forms.Panel();
            this.panelPPTView = new System.Windows.Forms.Panel();
            this.btnPrvePage = new System.Windows.Forms.Button();
            this.btnNextPage = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // panelPptAppHidden
            // 
            this.panelPptAppHidden.Location = new System.Drawing.Point(9, 351);
            this.panelPptAppHidden.Margin = new System.Windows.Forms.Padding(2);
            this.panelPptAppHidden.Name = "panelPptAppHidden";
            this.panelPptAppHidden.Size = new System.Drawing.Size(24, 26);
            this.panelPptAppHidden.TabIndex = 0;
            this.panelPptAppHidden.Visible = false;
            // 
            // panelPPTView
            // 
            this.panelPPTView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPPTView.Location = new System.Drawing.Point(106, 0);
            this.panelPPTView.Margin = new System.Windows.Forms.Padding(2);
            this.panelPPTView.Name = "panelPPTView";
            this.panelPPTView.Size = new System.Drawing.Size(410, 389);
            this.panelPPTView.TabIndex = 1;
            // 
            // btnPrvePage
            // 
            this.btnPrvePage.Location = new System.Drawing.Point(549, 234);
            this.btnPrvePage.Margin = new System.Windows.Forms.Padding(2);
            this.btnPrvePage.Name = "btnPrvePage";
            this.btnPrvePage.Size = new System.Drawing.Size(56, 18);
            this.btnPrvePage.TabIndex = 4;
            this.btnPrvePage.Text = "上一页";
            this.btnPrvePage.UseVisualStyleBackColor = true;
            this.btnPrvePage.Click += new System.EventHandler(this.btnPrvePage_Click);
            // 
            // btnNextPage
            // 
            this.btnNextPage.Location = new System.Drawing.Point(549, 285);
            this.btnNextPage.Margin = new System.Windows.Forms.Padding(2);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new System.Drawing.Size(56, 18);
            this.btnNextPage.TabIndex = 5;
            this.btnNextPage.Text = "下一页";
            this.btnNextPage.UseVisualStyleBackColor = true;
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(549, 332);
            this.btnClose.Margin = new System.Windows.Forms.Padding(2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(56, 18);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "结束";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // CoursePPTPlayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(634, 387);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnNextPage);
            this.Controls.Add(this.btnPrvePage);
            this.Controls.Add(this.panelPptAppHidden);
            this.Controls.Add(this.panelPPTView);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CoursePPTPlayForm";
            this.ShowInTaskbar = false;
            this.Text = "CoursePPTPlayForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CoursePPTPlayForm_FormClosed);
            this.Load += new System.EventHandler(this.CoursePPTPlayForm_Load);
            this.ResizeEnd += new System.EventHandler(this.CoursePPTPlayForm_ResizeEnd);
            this.Resize += new System.EventHandler(this.CoursePPTPlayForm_Resize);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelPptAppHidden;
        private System.Windows.Forms.Panel panelPPTView;
        private System.Windows.Forms.Button btnPrvePage;
        private System.Windows.Forms.Button btnNextPage;
        private System.Windows.Forms.Button btnClose;
    }
}
