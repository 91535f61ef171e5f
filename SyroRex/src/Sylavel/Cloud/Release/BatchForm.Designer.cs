namespace Sylavel.Cloud.Release {
    partial class BatchForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchForm));
            this.lblLoad = new System.Windows.Forms.Label();
            this.listViewImage = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.Btn_Upload = new System.Windows.Forms.Button();
            this.Btn_Clear = new System.Windows.Forms.Button();
            this.Btn_Choice = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblLoad
            // 
            this.lblLoad.AutoSize = true;
            this.lblLoad.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLoad.Location = new System.Drawing.Point(167, 16);
            this.lblLoad.Name = "lblLoad";
            this.lblLoad.Size = new System.Drawing.Size(13, 17);
            this.lblLoad.TabIndex = 12;
            this.lblLoad.Text = "0";
            // 
            // listViewImage
            // 
            this.listViewImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewImage.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listViewImage.FullRowSelect = true;
            this.listViewImage.Location = new System.Drawing.Point(2, 47);
            this.listViewImage.MultiSelect = false;
            this.listViewImage.Name = "listViewImage";
            this.listViewImage.Size = new System.Drawing.Size(581, 313);
            this.listViewImage.TabIndex = 11;
            this.listViewImage.UseCompatibleStateImageBehavior = false;
            this.listViewImage.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "序号";
            this.columnHeader1.Width = 40;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "路径";
            this.columnHeader2.Width = 458;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "状态";
            // 
            // Btn_Upload
            // 
            this.Btn_Upload.Location = new System.Drawing.Point(510, 3);
            this.Btn_Upload.Name = "Btn_Upload";
            this.Btn_Upload.Size = new System.Drawing.Size(71, 41);
            this.Btn_Upload.TabIndex = 8;
            this.Btn_Upload.Text = "开始上传";
            this.Btn_Upload.UseVisualStyleBackColor = true;
            this.Btn_Upload.Click += new System.EventHandler(this.Btn_Upload_Click);
            // 
            // Btn_Clear
            // 
            this.Btn_Clear.Location = new System.Drawing.Point(82, 3);
            this.Btn_Clear.Name = "Btn_Clear";
            this.Btn_Clear.Size = new System.Drawing.Size(71, 41);
            this.Btn_Clear.TabIndex = 9;
            this.Btn_Clear.Text = "清空列表";
            this.Btn_Clear.UseVisualStyleBackColor = true;
            this.Btn_Clear.Click += new System.EventHandler(this.Btn_Clear_Click);
            // 
            // Btn_Choice
            // 
            this.Btn_Choice.Location = new System.Drawing.Point(5, 3);
            this.Btn_Choice.Name = "Btn_Choice";
            this.Btn_Choice.Size = new System.Drawing.Size(71, 41);
            this.Btn_Choice.TabIndex = 10;
            this.Btn_Choice.Text = "选择图片";
            this.Btn_Choice.UseVisualStyleBackColor = true;
            this.Btn_Choice.Click += new System.EventHandler(this.Btn_Choice_Click);
            // 
            // BatchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 362);
            this.Controls.Add(this.lblLoad);
            this.Controls.Add(this.listViewImage);
            this.Controls.Add(this.Btn_Upload);
            this.Controls.Add(this.Btn_Clear);
            this.Controls.Add(this.Btn_Choice);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(600, 400);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "BatchForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量上传图片";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblLoad;
        private System.Windows.Forms.ListView listViewImage;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Button Btn_Upload;
        private System.Windows.Forms.Button Btn_Clear;
        private System.Windows.Forms.Button Btn_Choice;
    }
}
