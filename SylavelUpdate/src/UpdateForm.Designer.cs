namespace Sylavel.Update
{
    partial class UpdateForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateForm));
            this.updateProBar = new System.Windows.Forms.ProgressBar();
            this.labUpdateFile = new System.Windows.Forms.Label();
            this.picBoxState = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxState)).BeginInit();
            this.SuspendLayout();
            // 
            // updateProBar
            // 
            this.updateProBar.Location = new System.Drawing.Point(53, 82);
            this.updateProBar.Name = "updateProBar";
            this.updateProBar.Size = new System.Drawing.Size(238, 23);
            this.updateProBar.TabIndex = 20;
            // 
            // labUpdateFile
            // 
            this.labUpdateFile.AutoSize = true;
            this.labUpdateFile.Location = new System.Drawing.Point(62, 33);
            this.labUpdateFile.Name = "labUpdateFile";
            this.labUpdateFile.Size = new System.Drawing.Size(0, 12);
            this.labUpdateFile.TabIndex = 19;
            // 
            // picBoxState
            // 
            this.picBoxState.Image = ((System.Drawing.Image)(resources.GetObject("picBoxState.Image")));
            this.picBoxState.Location = new System.Drawing.Point(39, 30);
            this.picBoxState.Name = "picBoxState";
            this.picBoxState.Size = new System.Drawing.Size(16, 16);
            this.picBoxState.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picBoxState.TabIndex = 18;
            this.picBoxState.TabStop = false;
            // 
            // UpdateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(331, 71);
            this.Controls.Add(this.updateProBar);
            this.Controls.Add(this.labUpdateFile);
            this.Controls.Add(this.picBoxState);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UpdateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "软件更新";
            ((System.ComponentModel.ISupportInitialize)(this.picBoxState)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ProgressBar updateProBar;
        private System.Windows.Forms.Label labUpdateFile;
        private System.Windows.Forms.PictureBox picBoxState;
    }
}
