/*
 * Creates a recharge order for the chosen amount and shows the string returned by WeiXinPay as a
 * 200-pixel QR code. It then polls the order on a background thread, which on success shows a
 * message and closes the form through Invoke. Closing the form aborts a thread that is still
 * running.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using SyroRex.newsoft;
using ZXing;

namespace SyroRex.Release
{
    /// <summary>
    /// 会员充值：按所选金额生成充值订单（Recharge），显示微信支付二维码（WeiXinPay），
    /// 再轮询订单状态（GetOrderByOrderNo），如 MemberVipForm
    /// </summary>
    public class SylavelDouForm : Form
    {
        /// <summary>
        /// 每元所得金豆
        /// </summary>
        private const int BeansPerYuan = 100;
        private Thread myThread;
        private ComboBox CBox_Amount;
        private Label label1;
        private PictureBox CodeUrl;
        private Button HandleMember;

        public SylavelDouForm()
        {
            InitializeComponent();
        }

        private void HandleMember_Click(object sender, EventArgs e)
        {
            // The items are fixed at "100", "500" and "1000", and SelectedIndex starts at 0, so
            // the parse always has a value. For example, 500 yuan gives 50000 beans.
            int amount = int.Parse(CBox_Amount.SelectedItem.ToString());
            Recharge_HDModel model = new Recharge_HDModel
            {
                mid = Program.vMember.id,
                amount = amount,
                beans = amount * BeansPerYuan,
                pay_type = 0,
                user_name = Program.vMember.username
            };
            WebService webService = new WebService();
            user_recharge recharge = webService.Recharge(model);
            if (recharge == null)
            {
                MessageBox.Show("充值订单生成失败，请重新生成！", "提示");
                return;
            }
            recharge.body = "金豆充值";
            GenByZXingNet(webService.WeiXinPay(recharge));
            // Disabling the button means each form starts at most one order and one polling
            // thread; the button is not re-enabled here.
            HandleMember.Enabled = false;
            HandleMember.Text = "等待支付...";
            myThread = new Thread(LoopQuery);
            myThread.IsBackground = true;
            // The order number is passed as the thread argument, and LoopQuery turns it back into
            // a string.
            myThread.Start(recharge.recharge_no);
        }

        private void GenByZXingNet(string msg)
        {
            BarcodeWriter writer = new BarcodeWriter();
            writer.Format = BarcodeFormat.QR_CODE;
            writer.Options.Hints.Add(EncodeHintType.CHARACTER_SET, "UTF-8");
            writer.Options.Height = writer.Options.Width = 200;
            writer.Options.Margin = 0;
            CodeUrl.Image = writer.Write(msg);
        }

        /// <summary>
        /// 每 10 秒查询一次订单，共 10 次；支付成功则提示并关闭
        /// </summary>
        public void LoopQuery(object order_no)
        {
            OrderStatusModel model = new OrderStatusModel { order_no = order_no.ToString() };
            WebService webService = new WebService();
            for (int i = 1; i <= 10; i++)
            {
                // The sleep comes before each check, so queries run at 10 s through 100 s. If no
                // status of 1 arrives, the loop ends silently and the button stays disabled.
                Thread.Sleep(10000);
                if (webService.GetOrderByOrderNo(model) == 1)
                {
                    // The message box blocks this worker thread until it is dismissed. Close
                    // touches the UI, so it goes through Invoke.
                    MessageBox.Show("充值成功!", "提示");
                    Invoke(new MethodInvoker(Close));
                    return;
                }
            }
        }

        private void SylavelDouForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (myThread != null && myThread.IsAlive)
            {
                // This stops polling that is still waiting, so it will not later try to close this
                // form.
                myThread.Abort();
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.CBox_Amount = new ComboBox();
            this.CodeUrl = new PictureBox();
            this.HandleMember = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.CodeUrl)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 24);
            this.label1.Name = "label1";
            this.label1.Text = "充值金额(元，1元=" + BeansPerYuan + "金豆)：";
            this.CBox_Amount.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CBox_Amount.Items.AddRange(new object[] { "100", "500", "1000" });
            this.CBox_Amount.Location = new Point(200, 20);
            this.CBox_Amount.Name = "CBox_Amount";
            this.CBox_Amount.SelectedIndex = 0;
            this.CBox_Amount.Size = new Size(100, 20);
            this.CodeUrl.Location = new Point(60, 60);
            this.CodeUrl.Name = "CodeUrl";
            this.CodeUrl.Size = new Size(200, 200);
            this.HandleMember.Location = new Point(110, 275);
            this.HandleMember.Name = "HandleMember";
            this.HandleMember.Size = new Size(100, 25);
            this.HandleMember.Text = "立即充值";
            this.HandleMember.Click += new EventHandler(this.HandleMember_Click);
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(320, 315);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CBox_Amount);
            this.Controls.Add(this.CodeUrl);
            this.Controls.Add(this.HandleMember);
            this.Name = "SylavelDouForm";
            this.Text = "会员充值";
            this.FormClosing += new FormClosingEventHandler(this.SylavelDouForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.CodeUrl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
