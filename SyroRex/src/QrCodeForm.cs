/*
 * Builds a white 511 by 509 window with three bold captions, two red headline labels and a picture
 * box that none of this code fills with an image.
 */
namespace SyroRex
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class QrCodeForm : System.Windows.Forms.Form
    {
        private IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label6;
        private PictureBox pictureBox1;

        public QrCodeForm()
        {
            this.components = null;
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended and the picture box is held in initialization until every property
        /// is set, so the controls are laid out once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(QrCodeForm));
            this.pictureBox1 = new PictureBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label6 = new Label();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.pictureBox1.Location = new Point(167, 154);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(309, 311);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label1.Location = new Point(47, 45);
            this.label1.Name = "label1";
            this.label1.Size = new Size(120, 21);
            this.label1.TabIndex = 1;
            this.label1.Text = "(1)扫描请进群:";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label2.Location = new Point(49, 115);
            this.label2.Name = "label2";
            this.label2.Size = new Size(112, 21);
            this.label2.TabIndex = 2;
            this.label2.Text = "(2)扫码加助理:";
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label3.Location = new Point(51, 217);
            this.label3.Name = "label3";
            this.label3.Size = new Size(109, 19);
            this.label3.TabIndex = 3;
            this.label3.Text = "(3)扫码支付宝微信:";
            this.label4.AutoSize = true;
            this.label4.Font = new Font("微软雅黑", 21.75f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label4.ForeColor = Color.Red;
            this.label4.Location = new Point(160, 39);
            this.label4.Name = "label4";
            this.label4.Size = new Size(221, 29);
            this.label4.TabIndex = 4;
            this.label4.Text = "今天所有个功课";
            this.label6.AutoSize = true;
            this.label6.Font = new Font("微软雅黑", 21.75f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label6.ForeColor = Color.Red;
            this.label6.Location = new Point(166, 108);
            this.label6.Name = "label6";
            this.label6.Size = new Size(317, 29);
            this.label6.TabIndex = 6;
            this.label6.Text = "天天视频教程包更新";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.BackColor = Color.White;
            base.ClientSize = new Size(511, 509);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.pictureBox1);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Location = new Point(500, 500);
            base.Name = "QrCodeForm";
            this.Text = "支付宝付款小助手";
            ((ISupportInitialize)this.pictureBox1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
