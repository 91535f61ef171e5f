namespace SyroRex.Release {
    partial class BannerForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BannerForm));
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.Pb_Banner3 = new System.Windows.Forms.PictureBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.Pb_Banner2 = new System.Windows.Forms.PictureBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.Pb_Banner1 = new System.Windows.Forms.PictureBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pb_Banner3)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pb_Banner2)).BeginInit();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pb_Banner1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.Controls.Add(this.Pb_Banner3);
            this.tabPage3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(6);
            this.tabPage3.Size = new System.Drawing.Size(776, 298);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "轮播图片3";
            // 
            // Pb_Banner3
            // 
            this.Pb_Banner3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pb_Banner3.ErrorImage = ((System.Drawing.Image)(resources.GetObject("Pb_Banner3.ErrorImage")));
            this.Pb_Banner3.InitialImage = ((System.Drawing.Image)(resources.GetObject("Pb_Banner3.InitialImage")));
            this.Pb_Banner3.Location = new System.Drawing.Point(6, 6);
            this.Pb_Banner3.Name = "Pb_Banner3";
            this.Pb_Banner3.Size = new System.Drawing.Size(764, 286);
            this.Pb_Banner3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Pb_Banner3.TabIndex = 0;
            this.Pb_Banner3.TabStop = false;
            this.Pb_Banner3.Click += new System.EventHandler(this.Pb_Banner3_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.Pb_Banner2);
            this.tabPage2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(6);
            this.tabPage2.Size = new System.Drawing.Size(776, 298);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "轮播图片2";
            // 
            // Pb_Banner2
            // 
            this.Pb_Banner2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pb_Banner2.ErrorImage = ((System.Drawing.Image)(resources.GetObject("Pb_Banner2.ErrorImage")));
            this.Pb_Banner2.InitialImage = ((System.Drawing.Image)(resources.GetObject("Pb_Banner2.InitialImage")));
            this.Pb_Banner2.Location = new System.Drawing.Point(6, 6);
            this.Pb_Banner2.Name = "Pb_Banner2";
            this.Pb_Banner2.Size = new System.Drawing.Size(764, 286);
            this.Pb_Banner2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Pb_Banner2.TabIndex = 0;
            this.Pb_Banner2.TabStop = false;
            this.Pb_Banner2.Click += new System.EventHandler(this.Pb_Banner2_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.Pb_Banner1);
            this.tabPage1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(6);
            this.tabPage1.Size = new System.Drawing.Size(776, 298);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "轮播图片1";
            // 
            // Pb_Banner1
            // 
            this.Pb_Banner1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pb_Banner1.ErrorImage = ((System.Drawing.Image)(resources.GetObject("Pb_Banner1.ErrorImage")));
            this.Pb_Banner1.ImageLocation = "";
            this.Pb_Banner1.InitialImage = ((System.Drawing.Image)(resources.GetObject("Pb_Banner1.InitialImage")));
            this.Pb_Banner1.Location = new System.Drawing.Point(6, 6);
            this.Pb_Banner1.Name = "Pb_Banner1";
            this.Pb_Banner1.Size = new System.Drawing.Size(764, 286);
            this.Pb_Banner1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Pb_Banner1.TabIndex = 0;
            this.Pb_Banner1.TabStop = false;
            this.Pb_Banner1.Click += new System.EventHandler(this.Pb_Banner1_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(0, 35);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(784, 324);
            this.tabControl1.TabIndex = 5;
            // 
            // BannerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 362);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(800, 400);
            this.MinimumSize = new System.Drawing.Size(800, 400);
            this.Name = "BannerForm";
            this.Text = "横幅设置";
            this.Load += new System.EventHandler(this.BannerForm_Load);
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Pb_Banner3)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Pb_Banner2)).EndInit();
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Pb_Banner1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.PictureBox Pb_Banner3;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.PictureBox Pb_Banner2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.PictureBox Pb_Banner1;
        private System.Windows.Forms.TabControl tabControl1;
    }
}
