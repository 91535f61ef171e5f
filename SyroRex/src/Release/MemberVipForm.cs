/*
 * Sells a membership tier and waits for its payment. The click handler maps the checked tier to a
 * level, amount, bean count and name, and builds a Recharge_HDModel from the current member. For
 * pay type 0 it asks WebService for an order and shows the returned pay URL as a QR code. For pay
 * type 1 it opens a custom-scheme URL carrying the DES-encrypted JSON model. Both paths disable
 * the button and start a background thread that polls the order status. myThread is the state
 * shared by the click, the poll and FormClosing.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SyroRex.newsoft;
using Sylavel.Json;
using SyroRex.Common;
using System.Threading;
using ZXing;

namespace SyroRex.Release
{
	public class MemberVipForm : Form
	{
		public MemberVipForm()
		{
			this.InitializeComponent();
		}

		private void HandleMember_Click(object sender, EventArgs e)
		{
			int vip_level = 0;
			int amount = 0;
			int beans = 0;
			int pay_type = 0;
			string vip_name = "";
			// Each checked test overwrites the previous values, so a later tier wins. With none
			// checked, the model carries level 0, amount 0 and an empty name.
			if (this.VipLevel1.Checked)
			{
				vip_level = 1;
				amount = 1800;
				beans = 100000;
				vip_name = "月(专业筛选)旺铺";
			}
			if (this.VipLevel2.Checked)
			{
				vip_level = 2;
				amount = 3600;
				beans = 300000;
				vip_name = "年(专业筛选)旺铺";
			}
			if (this.VipLevel3.Checked)
			{
				vip_level = 3;
				amount = 2600;
				beans = 100000;
				vip_name = "月专业版会员";
			}
			if (this.VipLevel4.Checked)
			{
				vip_level = 4;
				amount = 4199;
				beans = 200000;
				vip_name = "月专业版会员";
			}
			if (this.VipLevel5.Checked)
			{
				vip_level = 5;
				amount = 5280;
				beans = 300000;
				vip_name = "月旗舰版会员";
			}
			if (this.VipLevel6.Checked)
			{
				vip_level = 6;
				amount = 6660;
				beans = 300000;
				vip_name = "年旗舰版会员";
			}
			if (this.VipLevel7.Checked)
			{
				vip_level = 7;
				amount = 16800;
				beans = 1000000;
				vip_name = "年旗舰版会员+筛选";
			}
			// pay_type stays 0 if neither button is checked, so the QR path is the default.
			if (this.PayType1.Checked)
			{
				pay_type = 0;
			}
			if (this.PayType2.Checked)
			{
				pay_type = 1;
			}
			StringBuilder stringBuilder = new StringBuilder();
			Recharge_HDModel recharge_HDModel = new Recharge_HDModel
			{
				mid = Program.vMember.id,
				beans = beans,
				amount = amount,
				pay_type = pay_type,
				vip_level = vip_level,
				vip_name = vip_name,
				user_name = Program.vMember.username
			};
			if (pay_type == 0)
			{
				WebService webService = new WebService();
				// VipOpen must return an order before WeiXinPay runs, since recharge_no comes from
				// it. A null result shows a message and leaves the button enabled for another try.
				user_recharge user_recharge = webService.VipOpen(recharge_HDModel);
				if (user_recharge != null)
				{
					user_recharge.body = "团队会员开通";
					string weixinUrl = webService.WeiXinPay(user_recharge);
					this.GenByZXingNet(weixinUrl);
					this.HandleMember.Enabled = false;
					this.HandleMember.Text = "等待支付...";
					ParameterizedThreadStart start = new ParameterizedThreadStart(this.LoopQuery);
					this.myThread = new Thread(start);
					this.myThread.IsBackground = true;
					// The poll uses the server-issued recharge_no rather than a locally built
					// number.
					this.myThread.Start(user_recharge.recharge_no);
					return;
				}
				MessageBox.Show("开通订单设置失败", "提示");
				return;
			}
			else
			{
				// Here the order number is built locally and stored on the model before
				// serialisation, so the number polled matches the one sent in the URL.
				string order_no = "VIP" + Utils.GetOrderNumber();
				recharge_HDModel.order_no = order_no;
				stringBuilder.AppendFormat("abc://bbb/x?param={0}", Encrypt.DES(ToJson.FToJson(recharge_HDModel), 1, "", ""));
				// Process.Start hands the URL to whatever handler is registered for its scheme.
				Process.Start(stringBuilder.ToString());
				this.HandleMember.Enabled = false;
				this.HandleMember.Text = "等待支付...";
				ParameterizedThreadStart start = new ParameterizedThreadStart(this.LoopQuery);
				this.myThread = new Thread(start);
				this.myThread.IsBackground = true;
				this.myThread.Start(order_no);
				return;
			}
		}

		/// <summary>
		/// Encodes msg as a 200x200 QR code with UTF-8, high error correction and no margin. The
		/// bitmap is shown in CodeUrl; the caller ignores the return value.
		/// </summary>
		private Bitmap GenByZXingNet(string msg)
		{
			BarcodeWriter barcodeWriter = new BarcodeWriter();
			barcodeWriter.Format = ZXing.BarcodeFormat.QR_CODE;
			barcodeWriter.Options.Hints.Add(EncodeHintType.CHARACTER_SET, "UTF-8");
			barcodeWriter.Options.Hints.Add(EncodeHintType.ERROR_CORRECTION, ZXing.QrCode.Internal.ErrorCorrectionLevel.H);
			barcodeWriter.Options.Height = (barcodeWriter.Options.Width = 200);
			barcodeWriter.Options.Margin = 0;
			ZXing.Common.BitMatrix bm = barcodeWriter.Encode(msg);
			Bitmap bitmap = barcodeWriter.Write(bm);
			this.CodeUrl.Image = bitmap;
			return bitmap;
		}

		/// <summary>
		/// Runs on myThread. It sleeps 10 seconds before each of up to 10 checks, so it gives up
		/// silently after about 100 seconds and leaves the button disabled. A status of 1 shows the
		/// success message and closes the form.
		/// </summary>
		public void LoopQuery(object order_no)
		{
			OrderStatusModel orderStatusModel = new OrderStatusModel();
			orderStatusModel.order_no = order_no.ToString();
			int loop = 10;
			int millisecondsTimeout = 10000;
			for (int i = 1; i <= loop; i++)
			{
				Thread.Sleep(millisecondsTimeout);
				WebService webService = new WebService();
				if (webService.GetOrderByOrderNo(orderStatusModel) == 1)
				{
					MessageBox.Show("支付成功!", "提示");
					Thread.Sleep(100);
					base.Close();
					this.myThread.Abort();
					break;
				}
			}
		}

		/// <summary>
		/// Stops a still-running poll when the user closes the form before payment is confirmed.
		/// </summary>
		private void MemberVipForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.myThread != null && this.myThread.IsAlive)
			{
				this.myThread.Abort();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemberVipForm));
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.VipLevel4 = new System.Windows.Forms.RadioButton();
			this.VipLevel2 = new System.Windows.Forms.RadioButton();
			this.VipLevel5 = new System.Windows.Forms.RadioButton();
			this.VipLevel7 = new System.Windows.Forms.RadioButton();
			this.VipLevel1 = new System.Windows.Forms.RadioButton();
			this.VipLevel3 = new System.Windows.Forms.RadioButton();
			this.VipLevel6 = new System.Windows.Forms.RadioButton();
			this.CodeUrl = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.PayType1 = new System.Windows.Forms.RadioButton();
			this.PayType2 = new System.Windows.Forms.RadioButton();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.Description = new System.Windows.Forms.Label();
			this.HandleMember = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.CodeUrl)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// HandleMember
			// 
			this.HandleMember.Location = new System.Drawing.Point(230, 436);
			this.HandleMember.Name = "HandleMember";
			this.HandleMember.Size = new System.Drawing.Size(75, 23);
			this.HandleMember.TabIndex = 10;
			this.HandleMember.Text = "立即开通";
			this.HandleMember.UseVisualStyleBackColor = true;
			this.HandleMember.Click += new System.EventHandler(this.HandleMember_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(18, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(524, 80);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "会员信息";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.VipLevel4);
			this.groupBox2.Controls.Add(this.VipLevel2);
			this.groupBox2.Controls.Add(this.VipLevel5);
			this.groupBox2.Controls.Add(this.VipLevel7);
			this.groupBox2.Controls.Add(this.VipLevel1);
			this.groupBox2.Controls.Add(this.VipLevel3);
			this.groupBox2.Controls.Add(this.VipLevel6);
			this.groupBox2.Location = new System.Drawing.Point(17, 98);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(251, 250);
			this.groupBox2.TabIndex = 11;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "开通会员";
			// 
			// VipLevel4
			// 
			this.VipLevel4.AutoSize = true;
			this.VipLevel4.ForeColor = System.Drawing.Color.Black;
			this.VipLevel4.Location = new System.Drawing.Point(24, 127);
			this.VipLevel4.Name = "VipLevel4";
			this.VipLevel4.Size = new System.Drawing.Size(191, 16);
			this.VipLevel4.TabIndex = 11;
			this.VipLevel4.Text = "4.年专业版会员 (￥3399/年)";
			this.VipLevel4.UseVisualStyleBackColor = true;
			// 
			// VipLevel2
			// 
			this.VipLevel2.AutoSize = true;
			this.VipLevel2.ForeColor = System.Drawing.Color.Black;
			this.VipLevel2.Location = new System.Drawing.Point(24, 53);
			this.VipLevel2.Name = "VipLevel2";
			this.VipLevel2.Size = new System.Drawing.Size(197, 16);
			this.VipLevel2.TabIndex = 7;
			this.VipLevel2.Text = "2.年专业版店铺(￥1998.00/年)";
			this.VipLevel2.UseVisualStyleBackColor = true;
			// 
			// VipLevel5
			// 
			this.VipLevel5.AutoSize = true;
			this.VipLevel5.ForeColor = System.Drawing.Color.Black;
			this.VipLevel5.Location = new System.Drawing.Point(24, 163);
			this.VipLevel5.Name = "VipLevel5";
			this.VipLevel5.Size = new System.Drawing.Size(197, 16);
			this.VipLevel5.TabIndex = 9;
			this.VipLevel5.Text = "5.月旗舰版会员 (￥4499/月)";
			this.VipLevel5.UseVisualStyleBackColor = true;
			// 
			// VipLevel7
			// 
			this.VipLevel7.AutoSize = true;
			this.VipLevel7.ForeColor = System.Drawing.Color.Black;
			this.VipLevel7.Location = new System.Drawing.Point(26, 228);
			this.VipLevel7.Name = "VipLevel7";
			this.VipLevel7.Size = new System.Drawing.Size(209, 16);
			this.VipLevel7.TabIndex = 8;
			this.VipLevel7.Text = "7.年旗舰版会员+筛选(￥14999/年)";
			this.VipLevel7.UseVisualStyleBackColor = true;
			// 
			// VipLevel1
			// 
			this.VipLevel1.AutoSize = true;
			this.VipLevel1.Checked = true;
			this.VipLevel1.ForeColor = System.Drawing.Color.Black;
			this.VipLevel1.Location = new System.Drawing.Point(24, 21);
			this.VipLevel1.Name = "VipLevel1";
			this.VipLevel1.Size = new System.Drawing.Size(191, 16);
			this.VipLevel1.TabIndex = 1;
			this.VipLevel1.TabStop = true;
			this.VipLevel1.Text = "1.月专业版会员 (￥1599/月)";
			this.VipLevel1.UseVisualStyleBackColor = true;
			// 
			// VipLevel3
			// 
			this.VipLevel3.AutoSize = true;
			this.VipLevel3.ForeColor = System.Drawing.Color.Black;
			this.VipLevel3.Location = new System.Drawing.Point(24, 89);
			this.VipLevel3.Name = "VipLevel3";
			this.VipLevel3.Size = new System.Drawing.Size(191, 16);
			this.VipLevel3.TabIndex = 6;
			this.VipLevel3.Text = "3.月专业版店铺(￥1000.00/月)";
			this.VipLevel3.UseVisualStyleBackColor = true;
			// 
			// VipLevel6
			// 
			this.VipLevel6.AutoSize = true;
			this.VipLevel6.ForeColor = System.Drawing.Color.Black;
			this.VipLevel6.Location = new System.Drawing.Point(24, 196);
			this.VipLevel6.Name = "VipLevel6";
			this.VipLevel6.Size = new System.Drawing.Size(191, 16);
			this.VipLevel6.TabIndex = 5;
			this.VipLevel6.Text = "6.年旗舰版会员 (￥35999/年)";
			this.VipLevel6.UseVisualStyleBackColor = true;
			// 
			// CodeUrl
			// 
			this.CodeUrl.BackColor = System.Drawing.Color.White;
			this.CodeUrl.Location = new System.Drawing.Point(22, 33);
			this.CodeUrl.Name = "CodeUrl";
			this.CodeUrl.Size = new System.Drawing.Size(200, 200);
			this.CodeUrl.TabIndex = 0;
			this.CodeUrl.TabStop = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(26, 36);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(101, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = " 支付方式: 微信支付";
			// 
			// PayType1
			// 
			this.PayType1.AutoSize = true;
			this.PayType1.Checked = true;
			this.PayType1.Location = new System.Drawing.Point(135, 36);
			this.PayType1.Name = "PayType1";
			this.PayType1.Size = new System.Drawing.Size(71, 16);
			this.PayType1.TabIndex = 1;
			this.PayType1.TabStop = true;
			this.PayType1.Text = "微信支付";
			this.PayType1.UseVisualStyleBackColor = true;
			// 
			// PayType2
			// 
			this.PayType2.AutoSize = true;
			this.PayType2.Location = new System.Drawing.Point(251, 36);
			this.PayType2.Name = "PayType2";
			this.PayType2.Size = new System.Drawing.Size(59, 16);
			this.PayType2.TabIndex = 2;
			this.PayType2.Text = "支付宝";
			this.PayType2.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.PayType2);
			this.groupBox3.Controls.Add(this.label1);
			this.groupBox3.Controls.Add(this.PayType1);
			this.groupBox3.Location = new System.Drawing.Point(17, 356);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(525, 56);
			this.groupBox3.TabIndex = 12;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "支付方式";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.CodeUrl);
			this.groupBox4.Location = new System.Drawing.Point(298, 98);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(244, 250);
			this.groupBox4.TabIndex = 13;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "支付二维码";
			// 
			// Description
			// 
			this.Description.BackColor = System.Drawing.Color.White;
			this.Description.Font = new System.Drawing.Font("微软雅黑", 10F);
			this.Description.ForeColor = System.Drawing.Color.Red;
			this.Description.Location = new System.Drawing.Point(25, 30);
			this.Description.Name = "Description";
			this.Description.Padding = new System.Windows.Forms.Padding(8, 10, 0, 0);
			this.Description.Size = new System.Drawing.Size(511, 52);
			this.Description.TabIndex = 0;
			this.Description.Text = "月专业版会员每人每月可免费筛选30家企业，若不够用，可使用此账号充值，企业会员充值保证使用主账号";
			// 
			// MemberVipForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(563, 479);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.Description);
			this.Controls.Add(this.HandleMember);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox3);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MemberVipForm";
			this.Text = "开通会员";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MemberVipForm_FormClosing);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.CodeUrl)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Set by either click path; the button is disabled right after, so the form starts no
		/// second poll.
		/// </summary>
		private Thread myThread;

		private IContainer components;

		private Button HandleMember;

		private GroupBox groupBox1;

		private GroupBox groupBox2;

		private Label label1;

		private RadioButton PayType1;

		private RadioButton PayType2;

		private GroupBox groupBox3;

		private PictureBox CodeUrl;

		private GroupBox groupBox4;

		private RadioButton VipLevel1;

		private RadioButton VipLevel3;

		private RadioButton VipLevel6;

		private Label Description;

		private RadioButton VipLevel2;

		private RadioButton VipLevel5;

		private RadioButton VipLevel7;

		private RadioButton VipLevel4;
	}
}
