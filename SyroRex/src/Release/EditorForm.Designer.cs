namespace SyroRex.Release
{
    partial class EditorForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditorForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.WebBrowserContent = new System.Windows.Forms.WebBrowser();
            this.RichContent = new System.Windows.Forms.RichTextBox();
            this.Btn_Release = new System.Windows.Forms.Button();
            this.lblCount = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.WebBrowserContent);
            this.groupBox1.Controls.Add(this.RichContent);
            this.groupBox1.Location = new System.Drawing.Point(2, 31);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.groupBox1.Size = new System.Drawing.Size(730, 470);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "文章内容";
            // 
            // WebBrowserContent
            // 
            this.WebBrowserContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WebBrowserContent.Location = new System.Drawing.Point(2, 14);
            this.WebBrowserContent.MinimumSize = new System.Drawing.Size(20, 20);
            this.WebBrowserContent.Name = "WebBrowserContent";
            this.WebBrowserContent.Size = new System.Drawing.Size(726, 454);
            this.WebBrowserContent.TabIndex = 3;
            // 
            // RichContent
            // 
            this.RichContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RichContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RichContent.Location = new System.Drawing.Point(2, 14);
            this.RichContent.Name = "RichContent";
            this.RichContent.Size = new System.Drawing.Size(726, 454);
            this.RichContent.TabIndex = 0;
            this.RichContent.Text = "";
            this.RichContent.TextChanged += new System.EventHandler(this.RichContent_TextChanged);
            // 
            // Btn_Release
            // 
            this.Btn_Release.Location = new System.Drawing.Point(309, 507);
            this.Btn_Release.Name = "Btn_Release";
            this.Btn_Release.Size = new System.Drawing.Size(107, 30);
            this.Btn_Release.TabIndex = 12;
            this.Btn_Release.Text = "发布文章";
            this.Btn_Release.UseVisualStyleBackColor = false;
            this.Btn_Release.Click += new System.EventHandler(this.Btn_Release_Click);
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(7, 516);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(83, 12);
            this.lblCount.TabIndex = 15;
            this.lblCount.Text = "当前字数:0";
            // 
            // EditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(734, 542);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.Btn_Release);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(750, 580);
            this.MinimumSize = new System.Drawing.Size(750, 580);
            this.Name = "EditorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "文章编辑器";
            this.Load += new System.EventHandler(this.EditorForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button Btn_Release;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.RichTextBox RichContent;
        private System.Windows.Forms.WebBrowser WebBrowserContent;
    }
}
