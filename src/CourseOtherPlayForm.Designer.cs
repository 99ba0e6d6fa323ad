namespace MivoTo
{
    partial class CourseOtherPlayForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelPPTView = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // panelPPTView
            // 
            this.panelPPTView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPPTView.Location = new System.Drawing.Point(167, 19);
            this.panelPPTView.Name = "panelPPTView";
            this.panelPPTView.Size = new System.Drawing.Size(249, 213);
            this.panelPPTView.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "label1";
            // 
            // CourseOtherPlayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(587, 328);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panelPPTView);
            this.Name = "CourseOtherPlayForm";
            this.Text = "CourseOtherPlayForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CourseOtherPlayForm_FormClosed);
            this.Load += new System.EventHandler(this.CourseOtherPlayForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panelPPTView;
        private System.Windows.Forms.Label label1;
    }
}
