/*
 * Shows five images for the current member, built from Program.User_ImageUrl and
 * Program.vMember.id: a company logo, three banners on tabs, and a WeChat image. Clicking any
 * image runs the same sequence. The shared file dialog and a fixed file name go to
 * Utils.OpenFile2, then the matching WebService update runs for that member id, then the image is
 * refreshed and rebound. Bind runs on Load, so Program.vMember must already be set when the form
 * loads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using SyroRex.Common;
using SyroRex.newsoft;
namespace SyroRex.Release
{
    public class IndexForm : Form
    {
        /// <summary>
        /// One dialog instance is shared by all five click handlers.
        /// </summary>
        private OpenFileDialog vOpenFile;
        private WebService w;
        private IContainer components;
        private PictureBox Pic_Logo;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private PictureBox Pic_Banner1;
        private TabPage tabPage2;
        private PictureBox Pic_Banner2;
        private TabPage tabPage3;
        private PictureBox Pic_Banner3;
        private TabPage tabPage4;
        private PictureBox pic_wx;
        public IndexForm()
        {
            this.vOpenFile = new OpenFileDialog();
            this.w = new SyroRex.newsoft.WebService();
            this.components = null;
            this.InitializeComponent();
        }
        public void Bind()
        {
            // string.Format fills {0} with the member id and {1} with the file name. For example,
            // id 42 and "logo.jpg" fill those two slots. Setting ImageLocation makes each
            // PictureBox load from the resulting location.
            this.Pic_Logo.ImageLocation = string.Format(Program.User_ImageUrl, Program.vMember.id, "logo.jpg");
            this.Pic_Banner1.ImageLocation = string.Format(Program.User_ImageUrl, Program.vMember.id, "hflogo1.jpg");
            this.Pic_Banner2.ImageLocation = string.Format(Program.User_ImageUrl, Program.vMember.id, "hflogo2.jpg");
            this.Pic_Banner3.ImageLocation = string.Format(Program.User_ImageUrl, Program.vMember.id, "hflogo3.jpg");
            this.pic_wx.ImageLocation = string.Format(Program.User_ImageUrl, Program.vMember.id, "wx_logo.jpg");
        }
        /// <summary>
        /// The file name passed to OpenFile2 must match the one Bind uses for this picture, or the
        /// reload shows a different image.
        /// </summary>
        private void Pic_Logo_Click(object sender, EventArgs e)
        {
            Utils.OpenFile2(this.vOpenFile, "logo.jpg");
            this.w.UpdateLogo(Program.vMember.id);
            this.Pic_Logo.Refresh();
            this.Bind();
        }
        private void Pic_Banner1_Click(object sender, EventArgs e)
        {
            Utils.OpenFile2(this.vOpenFile, "hflogo1.jpg");
            this.w.UpdateHFLogo1(Program.vMember.id);
            this.Pic_Banner1.Refresh();
            this.Bind();
        }
        private void Pic_Banner2_Click(object sender, EventArgs e)
        {
            Utils.OpenFile2(this.vOpenFile, "hflogo2.jpg");
            this.w.UpdateHFLogo2(Program.vMember.id);
            this.Pic_Banner2.Refresh();
            this.Bind();
        }
        private void Pic_Banner3_Click(object sender, EventArgs e)
        {
            Utils.OpenFile2(this.vOpenFile, "hflogo3.jpg");
            this.w.UpdateHFLogo3(Program.vMember.id);
            this.Pic_Banner3.Refresh();
            this.Bind();
        }
        private void IndexForm_Load(object sender, EventArgs e)
        {
            this.Bind();
        }
        private void pic_wx_Click(object sender, EventArgs e)
        {
            Utils.OpenFile2(this.vOpenFile, "wx_logo.jpg");
            this.w.UpdateWX(Program.vMember.id);
            this.pic_wx.Refresh();
            this.Bind();
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// The components container stays null here, so only the base form's disposal does any
        /// work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// MinimumSize and MaximumSize are equal, which keeps the window at one fixed size.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(IndexForm));
            this.Pic_Logo = new PictureBox();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.Pic_Banner1 = new PictureBox();
            this.tabPage2 = new TabPage();
            this.Pic_Banner2 = new PictureBox();
            this.tabPage3 = new TabPage();
            this.Pic_Banner3 = new PictureBox();
            this.tabPage4 = new TabPage();
            this.pic_wx = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Logo)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Banner1)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Banner2)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Banner3)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_wx)).BeginInit();
            this.SuspendLayout();
            this.Pic_Logo.Dock = DockStyle.Fill;
            this.Pic_Logo.Location = new Point(3, 17);
            this.Pic_Logo.Name = "Pic_Logo";
            this.Pic_Logo.Size = new Size(761, 99);
            this.Pic_Logo.SizeMode = PictureBoxSizeMode.Zoom;
            this.Pic_Logo.TabIndex = 0;
            this.Pic_Logo.TabStop = false;
            this.Pic_Logo.Click += new EventHandler(this.Pic_Logo_Click);
            this.groupBox1.Controls.Add(this.Pic_Logo);
            this.groupBox1.Location = new Point(2, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(767, 119);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "企业LOGO";
            this.groupBox2.Controls.Add(this.tabControl1);
            this.groupBox2.Location = new Point(2, 127);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(767, 267);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "二维码底图设置";
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Location = new Point(3, 20);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(761, 243);
            this.tabControl1.TabIndex = 0;
            this.tabPage1.Controls.Add(this.Pic_Banner1);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(753, 217);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "猎头广告一";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.Pic_Banner1.Dock = DockStyle.Fill;
            this.Pic_Banner1.Location = new Point(3, 3);
            this.Pic_Banner1.Name = "Pic_Banner1";
            this.Pic_Banner1.Size = new Size(747, 211);
            this.Pic_Banner1.SizeMode = PictureBoxSizeMode.Zoom;
            this.Pic_Banner1.TabIndex = 1;
            this.Pic_Banner1.TabStop = false;
            this.Pic_Banner1.Click += new EventHandler(this.Pic_Banner1_Click);
            this.tabPage2.Controls.Add(this.Pic_Banner2);
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(753, 217);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "猎头广告二";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.Pic_Banner2.Dock = DockStyle.Fill;
            this.Pic_Banner2.Location = new Point(3, 3);
            this.Pic_Banner2.Name = "Pic_Banner2";
            this.Pic_Banner2.Size = new Size(747, 211);
            this.Pic_Banner2.SizeMode = PictureBoxSizeMode.Zoom;
            this.Pic_Banner2.TabIndex = 1;
            this.Pic_Banner2.TabStop = false;
            this.Pic_Banner2.Click += new EventHandler(this.Pic_Banner2_Click);
            this.tabPage3.Controls.Add(this.Pic_Banner3);
            this.tabPage3.Location = new Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new Padding(3);
            this.tabPage3.Size = new Size(753, 217);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "猎头广告三";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.Pic_Banner3.Dock = DockStyle.Fill;
            this.Pic_Banner3.Location = new Point(3, 3);
            this.Pic_Banner3.Name = "Pic_Banner3";
            this.Pic_Banner3.Size = new Size(747, 211);
            this.Pic_Banner3.SizeMode = PictureBoxSizeMode.Zoom;
            this.Pic_Banner3.TabIndex = 2;
            this.Pic_Banner3.TabStop = false;
            this.Pic_Banner3.Click += new EventHandler(this.Pic_Banner3_Click);
            this.tabPage4.Controls.Add(this.pic_wx);
            this.tabPage4.Location = new Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new Padding(3);
            this.tabPage4.Size = new Size(753, 217);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "微信设置";
            this.tabPage4.UseVisualStyleBackColor = true;
            this.pic_wx.Dock = DockStyle.Fill;
            this.pic_wx.Location = new Point(3, 3);
            this.pic_wx.Name = "pic_wx";
            this.pic_wx.Size = new Size(747, 211);
            this.pic_wx.SizeMode = PictureBoxSizeMode.Zoom;
            this.pic_wx.TabIndex = 4;
            this.pic_wx.TabStop = false;
            this.pic_wx.Click += new EventHandler(this.pic_wx_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(769, 395);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox1);
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MaximumSize = new Size(785, 417);
            base.MinimizeBox = false;
            base.MinimumSize = new Size(785, 417);
            base.Name = "IndexForm";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "星河人才平台-云推广系统";
            base.Load += new EventHandler(this.IndexForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Logo)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Banner1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Banner2)).EndInit();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Banner3)).EndInit();
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_wx)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
