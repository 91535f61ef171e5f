/*
 * Shows a caption above a zoomed picture whose image, like the window icon, is read from the
 * form's resources.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SyroRex.Release
{
    /// <summary>
    /// 关注微信：显示公众号二维码图片（取自资源）
    /// </summary>
    public class WxCodeForm : Form
    {
        private PictureBox pictureBox1;
        private Label label1;

        public WxCodeForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WxCodeForm));
            this.pictureBox1 = new PictureBox();
            this.label1 = new Label();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 16);
            this.label1.Name = "label1";
            this.label1.Text = "微信扫一扫，关注我们";
            this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(20, 44);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(258, 258);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.ClientSize = new Size(298, 320);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "WxCodeForm";
            this.Text = "关注微信";
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
