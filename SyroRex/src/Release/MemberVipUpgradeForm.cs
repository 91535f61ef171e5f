/*
 * A dialog lets the logged-in member choose a VIP package and a payment option, then waits for the
 * payment on a background thread. The constructor asks the shared WebService for the member's
 * current level and marks it on screen. Clicking pay creates an order in one of two ways. With
 * PayType1 the service creates the order and returns a URL, which is shown as a QR code. With
 * PayType2 the order number is made locally and a payment page is opened. Both paths start
 * LoopQuery with the order number, and closing the form aborts that thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Sylavel.Json;
using SyroRex.Common;
using SyroRex.newsoft;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;
using ZXing.QrCode.Internal;
namespace SyroRex.Release
{
    public class MemberVipUpgradeForm : Form
    {
        /// <summary>
        /// One WebService instance is used by the constructor, the click handler and the polling
        /// thread alike.
        /// </summary>
        private WebService w;
        /// <summary>
        /// Holds the polling thread of the latest order; FormClosing and LoopQuery itself both
        /// abort it.
        /// </summary>
        private Thread myThread;
        private IContainer components = null;
        private Button HandleMember;
        private GroupBox groupBox1;
        private Label Description;
        private Label label1;
        private RadioButton PayType1;
        private RadioButton PayType2;
        private GroupBox groupBox3;
        private GroupBox groupBox2;
        private PictureBox CodeUrl;
        private Label MemberVipLevel;
        private GroupBox groupBox4;
        private GroupBox groupBox5;
        private RadioButton VipLevel4;
        private RadioButton VipLevel2;
        private RadioButton VipLevel5;
        private RadioButton VipLevel7;
        private RadioButton VipLevel1;
        private RadioButton VipLevel3;
        private RadioButton VipLevel6;
        public MemberVipUpgradeForm()
        {
            w = new WebService();
            InitializeComponent();
            // Codes 5, 6 and 7 preselect VipLevel1, VipLevel2 and VipLevel3. Any other code leaves
            // the designer default (VipLevel1 checked) and shows the not-VIP text.
            int b = w.UserDetail(Program.vMember.id);
            if (b == 5)
            {
                this.VipLevel1.Checked = true;
                this.MemberVipLevel.Text = "当前会员级别：U23";
            }
            else if (b == 6)
            {
                this.VipLevel2.Checked = true;
                this.MemberVipLevel.Text = "当前会员级别：U10";
            }
            else if (b == 7)
            {
                this.VipLevel3.Checked = true;
                this.MemberVipLevel.Text = "当前会员级别：U15";
            }
            else
            {
                this.MemberVipLevel.Text = "当前会员级别：暂不是VIP会员！";
            }
        }

        private void HandleMember_Click(object sender, EventArgs e)
        {
            // The VipLevel radios share groupBox5, so at most one block below runs. levelid does
            // not follow the radio numbering: VipLevel4 gives levelid 7, amount 4199, beans
            // 200000. levelid stays 0 only when no radio is checked.
            int levelid = 0;
            int amount = 0;
            int beans = 0;
            int paytype = 0;
            string levelname = "";
            if (this.VipLevel1.Checked)
            {
                levelid = 1;
                amount = 1800;
                beans = 100000;
                levelname = "U23升级助手";
            }
            if (this.VipLevel2.Checked)
            {
                levelid = 4;
                amount = 3600;
                beans = 300000;
                levelname = "U10升级计划";
            }
            if (this.VipLevel3.Checked)
            {
                levelid = 2;
                amount = 2600;
                beans = 100000;
                levelname = "U23升级计划";
            }
            if (this.VipLevel4.Checked)
            {
                levelid = 7;
                amount = 4199;
                beans = 200000;
                levelname = "U23升级计划";
            }
            if (this.VipLevel5.Checked)
            {
                levelid = 5;
                amount = 5280;
                beans = 300000;
                levelname = "VIP套餐5";
            }
            if (this.VipLevel6.Checked)
            {
                levelid = 3;
                amount = 6660;
                beans = 300000;
                levelname = "VIP套餐6";
            }
            if (this.VipLevel7.Checked)
            {
                levelid = 6;
                amount = 16800;
                beans = 1000000;
                levelname = "VIP套餐7";
            }
            if (levelid == 0)
            {
                MessageBox.Show("您没有选择需要购买的产品。", "消息提示");
            }
            else
            {
                // PayType1 and PayType2 share groupBox3; if neither is checked, paytype keeps 0
                // and the first path runs.
                if (this.PayType1.Checked) { paytype = 0; }
                if (this.PayType2.Checked) { paytype = 1; }
                Recharge_HDModel model = new Recharge_HDModel();
                model.mid = Program.vMember.id;
                model.beans = beans;
                model.amount = amount;
                model.pay_type = paytype;
                model.vip_level = levelid;
                model.vip_name = levelname;
                model.user_name = Program.vMember.username;
                // On this path the server creates the order; a null result means no order was made
                // and nothing is polled.
                if (paytype == 0)
                {
                    user_recharge _user_recharge = w.VipUpgrade(model);
                    if (_user_recharge != null)
                    {
                        string weixinUrl = w.WeiXinPay(_user_recharge);
                        GenByZXingNet(weixinUrl);
                        // The button is disabled so a second click cannot start another order and
                        // polling thread while this one is pending.
                        this.HandleMember.Enabled = false;
                        HandleMember.Text = "等候支付";
                        ParameterizedThreadStart parStart = new ParameterizedThreadStart(LoopQuery);
                        myThread = new Thread(parStart);
                        myThread.IsBackground = true;
                        // Polling uses the recharge_no the server assigned, not a locally built
                        // number.
                        myThread.Start(_user_recharge.recharge_no);
                    }
                    else { MessageBox.Show("订单生成失败，请重新生成！", "消息提示"); }
                }
                else
                {
                    StringBuilder htmlstyle = new StringBuilder();
                    Random rd = new Random();
                    // On this path the order number is made here with a "VIP" prefix and stored on
                    // the model, so the number sent to the page matches the one LoopQuery polls.
                    string order_no = "VIP" + Utils.GetOrderNumber();
                    model.order_no = order_no;
                    // The model is serialized to JSON, passed through Encrypt.DES and put in the
                    // data query parameter. Process.Start then hands the URL to the system's
                    // default handler.
                    htmlstyle.AppendFormat("http://api.pay-portal.example/Pay/AliPay.aspx?data={0}", Encrypt.DES(ToJson.FToJson(model), 1, "", "")); ;
                    System.Diagnostics.Process.Start(htmlstyle.ToString());
                    this.HandleMember.Enabled = false;
                    this.HandleMember.Text = "等候支付";
                    ParameterizedThreadStart parStart = new ParameterizedThreadStart(LoopQuery);
                    myThread = new Thread(parStart);
                    myThread.IsBackground = true;
                    myThread.Start(order_no);
                }                

            }
        }
        /// <summary>
        /// Encodes msg as a 200x200 UTF-8 QR code with error correction level H and no quiet-zone
        /// margin, and puts it in CodeUrl. The caller ignores the returned bitmap.
        /// </summary>
        private Bitmap GenByZXingNet(string msg)
        {

            BarcodeWriter writer = new BarcodeWriter();
            writer.Format = BarcodeFormat.QR_CODE;
            writer.Options.Hints.Add(EncodeHintType.CHARACTER_SET, "UTF-8");
            writer.Options.Hints.Add(EncodeHintType.ERROR_CORRECTION, ErrorCorrectionLevel.H);
            writer.Options.Height = writer.Options.Width = 200;
            writer.Options.Margin = 0;
            BitMatrix bm = writer.Encode(msg);
            Bitmap bit = writer.Write(bm);
            this.CodeUrl.Image = bit;
            return bit;
        }
        /// <summary>
        /// 循环查询订单状态
        /// </summary>
        public void LoopQuery(object o)
        {
            // Runs on the background thread. It checks at most 10 times and sleeps 10000 ms before
            // each check, so it gives up after about 100 seconds. A status of 1 counts as paid.
            OrderStatusModel model = new OrderStatusModel();
            model.order_no = o.ToString();
            int loop = 10;
            int st = 10000;
            string orderno = o.ToString();
            for (int i = 1; i <= loop; i++)
            {
                Thread.Sleep(st);
                int status = w.GetOrderByOrderNo(model);
                if (status == 1)
                {
                    MessageBox.Show("恭喜您，U享充值支付成功！", "消息提示");
                    System.Threading.Thread.Sleep(100);
                    this.Close();
                    myThread.Abort();
                    break;
                }
            }
            // Reached after the ten checks run out without a paid status. The thread ends by
            // aborting itself, and the button stays disabled.
            myThread.Abort();
        }
        /// <summary>
        /// The null check covers a form closed before any order was placed; IsAlive skips a thread
        /// that has already ended.
        /// </summary>
        private void MemberVipUpgradeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.myThread != null)
            {
                if (this.myThread.IsAlive)
                {
                    this.myThread.Abort();
                }
            }
        }

        /// <summary>
        /// Designer pattern: components owned by the container are disposed only on an explicit
        /// Dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. PayType1 and VipLevel1 start checked, so a selection exists before
        /// the constructor runs its level check.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MemberVipUpgradeForm));
            this.HandleMember = new Button();
            this.groupBox1 = new GroupBox();
            this.Description = new Label();
            this.label1 = new Label();
            this.PayType1 = new RadioButton();
            this.PayType2 = new RadioButton();
            this.groupBox3 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.groupBox5 = new GroupBox();
            this.VipLevel4 = new RadioButton();
            this.VipLevel2 = new RadioButton();
            this.VipLevel5 = new RadioButton();
            this.VipLevel7 = new RadioButton();
            this.VipLevel1 = new RadioButton();
            this.VipLevel3 = new RadioButton();
            this.VipLevel6 = new RadioButton();
            this.CodeUrl = new PictureBox();
            this.MemberVipLevel = new Label();
            this.groupBox4 = new GroupBox();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((ISupportInitialize)(this.CodeUrl)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // HandleMember
            // 
            this.HandleMember.Location = new Point(230, 426);
            this.HandleMember.Name = "HandleMember";
            this.HandleMember.Size = new Size(75, 23);
            this.HandleMember.TabIndex = 10;
            this.HandleMember.Text = "立即支付";
            this.HandleMember.UseVisualStyleBackColor = true;
            this.HandleMember.Click += new EventHandler(this.HandleMember_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new Point(18, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(524, 70);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "说明";
            // 
            // Description
            // 
            this.Description.BackColor = Color.White;
            this.Description.Font = new Font("宋体", 10F);
            this.Description.ForeColor = Color.Red;
            this.Description.Location = new Point(25, 25);
            this.Description.Margin = new Padding(5, 0, 5, 0);
            this.Description.Name = "Description";
            this.Description.Padding = new Padding(8, 10, 0, 0);
            this.Description.Size = new Size(511, 52);
            this.Description.TabIndex = 0;
            this.Description.Text = "请选择需要升级的会员套餐及支付方式，然后完成支付。";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(19, 26);
            this.label1.Name = "label1";
            this.label1.Size = new Size(101, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "请选择支付方式：";
            // 
            // PayType1
            // 
            this.PayType1.AutoSize = true;
            this.PayType1.Checked = true;
            this.PayType1.Location = new Point(132, 26);
            this.PayType1.Name = "PayType1";
            this.PayType1.Size = new Size(71, 16);
            this.PayType1.TabIndex = 1;
            this.PayType1.TabStop = true;
            this.PayType1.Text = "微信支付";
            this.PayType1.UseVisualStyleBackColor = true;
            // 
            // PayType2
            // 
            this.PayType2.AutoSize = true;
            this.PayType2.Location = new Point(243, 26);
            this.PayType2.Name = "PayType2";
            this.PayType2.Size = new Size(59, 16);
            this.PayType2.TabIndex = 2;
            this.PayType2.Text = "支付宝";
            this.PayType2.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.PayType2);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.PayType1);
            this.groupBox3.Location = new Point(17, 346);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(525, 56);
            this.groupBox3.TabIndex = 12;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "支付方式";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox5);
            this.groupBox2.Location = new Point(17, 88);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new Padding(3, 3, 3, 0);
            this.groupBox2.Size = new Size(253, 250);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "会员套餐";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.VipLevel4);
            this.groupBox5.Controls.Add(this.VipLevel2);
            this.groupBox5.Controls.Add(this.VipLevel5);
            this.groupBox5.Controls.Add(this.VipLevel7);
            this.groupBox5.Controls.Add(this.VipLevel1);
            this.groupBox5.Controls.Add(this.VipLevel3);
            this.groupBox5.Controls.Add(this.VipLevel6);
            this.groupBox5.Location = new Point(1, 0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(251, 250);
            this.groupBox5.TabIndex = 16;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "请选择套餐";
            // 
            // VipLevel4
            // 
            this.VipLevel4.AutoSize = true;
            this.VipLevel4.ForeColor = Color.Black;
            this.VipLevel4.Location = new Point(20, 120);
            this.VipLevel4.Name = "VipLevel4";
            this.VipLevel4.Size = new Size(191, 16);
            this.VipLevel4.TabIndex = 18;
            this.VipLevel4.Text = "U23升级计划（4199元）";
            this.VipLevel4.UseVisualStyleBackColor = true;
            // 
            // VipLevel2
            // 
            this.VipLevel2.AutoSize = true;
            this.VipLevel2.ForeColor = Color.Black;
            this.VipLevel2.Location = new Point(20, 46);
            this.VipLevel2.Name = "VipLevel2";
            this.VipLevel2.Size = new Size(197, 16);
            this.VipLevel2.TabIndex = 15;
            this.VipLevel2.Text = "U10升级计划（3600元）";
            this.VipLevel2.UseVisualStyleBackColor = true;
            // 
            // VipLevel5
            // 
            this.VipLevel5.AutoSize = true;
            this.VipLevel5.ForeColor = Color.Black;
            this.VipLevel5.Location = new Point(20, 156);
            this.VipLevel5.Name = "VipLevel5";
            this.VipLevel5.Size = new Size(197, 16);
            this.VipLevel5.TabIndex = 17;
            this.VipLevel5.Text = "VIP套餐5（5280元）";
            this.VipLevel5.UseVisualStyleBackColor = true;
            // 
            // VipLevel7
            // 
            this.VipLevel7.AutoSize = true;
            this.VipLevel7.ForeColor = Color.Black;
            this.VipLevel7.Location = new Point(22, 221);
            this.VipLevel7.Name = "VipLevel7";
            this.VipLevel7.Size = new Size(209, 16);
            this.VipLevel7.TabIndex = 16;
            this.VipLevel7.Text = "VIP套餐7（16800元）";
            this.VipLevel7.UseVisualStyleBackColor = true;
            // 
            // VipLevel1
            // 
            this.VipLevel1.AutoSize = true;
            this.VipLevel1.Checked = true;
            this.VipLevel1.ForeColor = Color.Black;
            this.VipLevel1.Location = new Point(20, 14);
            this.VipLevel1.Name = "VipLevel1";
            this.VipLevel1.Size = new Size(191, 16);
            this.VipLevel1.TabIndex = 12;
            this.VipLevel1.TabStop = true;
            this.VipLevel1.Text = "U23升级助手（1800元）";
            this.VipLevel1.UseVisualStyleBackColor = true;
            // 
            // VipLevel3
            // 
            this.VipLevel3.AutoSize = true;
            this.VipLevel3.ForeColor = Color.Black;
            this.VipLevel3.Location = new Point(20, 82);
            this.VipLevel3.Name = "VipLevel3";
            this.VipLevel3.Size = new Size(191, 16);
            this.VipLevel3.TabIndex = 14;
            this.VipLevel3.Text = "U23升级计划（2600元）";
            this.VipLevel3.UseVisualStyleBackColor = true;
            // 
            // VipLevel6
            // 
            this.VipLevel6.AutoSize = true;
            this.VipLevel6.ForeColor = Color.Black;
            this.VipLevel6.Location = new Point(20, 189);
            this.VipLevel6.Name = "VipLevel6";
            this.VipLevel6.Size = new Size(191, 16);
            this.VipLevel6.TabIndex = 13;
            this.VipLevel6.Text = "VIP套餐6（6660元）";
            this.VipLevel6.UseVisualStyleBackColor = true;
            // 
            // CodeUrl
            // 
            this.CodeUrl.BackColor = Color.White;
            this.CodeUrl.Location = new Point(20, 31);
            this.CodeUrl.Name = "CodeUrl";
            this.CodeUrl.Size = new Size(200, 200);
            this.CodeUrl.TabIndex = 0;
            this.CodeUrl.TabStop = false;
            // 
            // MemberVipLevel
            // 
            this.MemberVipLevel.AutoSize = true;
            this.MemberVipLevel.Location = new Point(384, 480);
            this.MemberVipLevel.Name = "MemberVipLevel";
            this.MemberVipLevel.Size = new Size(137, 12);
            this.MemberVipLevel.TabIndex = 13;
            this.MemberVipLevel.Text = "当前会员级别：";
            this.MemberVipLevel.TextAlign = ContentAlignment.TopRight;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.CodeUrl);
            this.groupBox4.Location = new Point(301, 89);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(241, 249);
            this.groupBox4.TabIndex = 14;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "微信扫码支付";
            // 
            // MemberVipUpgradeForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(564, 501);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.MemberVipLevel);
            this.Controls.Add(this.Description);
            this.Controls.Add(this.HandleMember);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MemberVipUpgradeForm";
            this.Text = "会员VIP升级";
            this.FormClosing += new FormClosingEventHandler(this.MemberVipUpgradeForm_FormClosing);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((ISupportInitialize)(this.CodeUrl)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
