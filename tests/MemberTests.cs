/*
 * Tests the member windows' payment flow end to end. A window shows a QR code for an order, and
 * the test decodes it with ZXing to get the order number. The test then checks that the code is
 * really visible on screen, asks the local test server to mark the order paid, and waits for the
 * window to close. PayAndMarkPaid packs this sequence as steps that work for any form type, so the
 * top-up, VIP and upgrade tests differ only in the options they choose first. The remaining tests
 * cover the recharge log, editing member details and two helper windows.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using SyroRex;
using SyroRex.newsoft;
using SyroRex.Release;
using Xunit;
using ZXing;

namespace Tests
{
    /// <summary>Member centre: top-up, VIP, upgrade, recharge log, member info and the two picture windows.</summary>
    public class MemberTests
    {
        /// <summary>The order number in the pay code that the window's QR code shows.</summary>
        static string Order(Form form)
        {
            Image code = Ui.Get<PictureBox>(form, "CodeUrl").Image;
            // Returns null while the window has no code yet, which lets a condition step wait on
            // it.
            if (code == null) return null;
            string text = new BarcodeReader().Decode((Bitmap)code).Text;
            Assert.StartsWith("wxpay://R", text);
            return text.Substring("wxpay://".Length, text.IndexOf('?') - "wxpay://".Length);
        }

        /// <summary>Whether the screen shows the window's QR code where its picture box is.</summary>
        static bool Shown(Form form)
        {
            PictureBox box = Ui.Get<PictureBox>(form, "CodeUrl");
            using (Bitmap shot = new Bitmap(box.Width, box.Height))
            {
                // Copies the screen pixels under the box, so the check fails if another window
                // covers the box or it has not been painted yet.
                using (Graphics g = Graphics.FromImage(shot)) g.CopyFromScreen(box.PointToScreen(Point.Empty), Point.Empty, box.Size);
                Result seen = new BarcodeReader().Decode(shot);
                // Comparing with the text decoded from the box's own Image makes sure the screen
                // shows this order's code and not an older one.
                return seen != null && seen.Text == new BarcodeReader().Decode((Bitmap)box.Image).Text;
            }
        }

        /// <summary>The test's own request to the stand-in that marks an order paid.</summary>
        static HttpStatusCode MarkPaid(string order)
        {
            try
            {
                using (HttpWebResponse r = (HttpWebResponse)WebRequest.Create("http://127.0.0.1:8085/test/paid?order=" + order).GetResponse())
                    return r.StatusCode;
            }
            catch (WebException e)
            {
                // An error status arrives as a WebException, and its status code is returned so a
                // test can assert NotFound.
                return ((HttpWebResponse)e.Response).StatusCode;
            }
        }

        /// <summary>Clicks the pay button of window T, then marks the order that its QR code shows paid.</summary>
        static Func<bool>[] PayAndMarkPaid<T>(Action<T> choose) where T : Form
        {
            // The order of steps matters. Click pay, wait for the code, wait until it is visible,
            // mark the order paid, then wait for the window to close by itself.
            return new Func<bool>[]
            {
                () => { T form = Ui.Open<T>(); choose(form); Ui.Click(Ui.Get<Button>(form, "HandleMember")); return true; },
                () => Order(Ui.Open<T>()) != null,
                () => Shown(Ui.Open<T>()),
                () => { Assert.Equal(HttpStatusCode.OK, MarkPaid(Order(Ui.Open<T>()))); return true; },
                () => Ui.Open<T>() == null,
            };
        }

        [Fact]
        public void TopUpShowsTheOrdersQrCodeAndSucceedsOnceTheOrderIsPaid()
        {
            var seen = ClientStartTests.Open<SylavelDouForm>("demo", "ToolStripMenuItemHYDCZ", null, PayAndMarkPaid<SylavelDouForm>(f => { }));
            Assert.Contains("提示|充值成功!", seen);
        }

        [Fact]
        public void AnUnpaidOrderKeepsTheWindowWaiting()
        {
            string order = null;
            // The time is set when the pay button is clicked, and the step that waits on it runs
            // after that click step.
            DateTime asked = DateTime.MaxValue;
            var seen = ClientStartTests.Open<SylavelDouForm>("demo", "ToolStripMenuItemHYDCZ", null,
                () => { Ui.Click(Ui.Get<Button>(Ui.Open<SylavelDouForm>(), "HandleMember")); asked = DateTime.Now; return true; },
                () => (order = Order(Ui.Open<SylavelDouForm>())) != null,
                () => DateTime.Now > asked.AddSeconds(12),
                () => Ui.Get<Button>(Ui.Open<SylavelDouForm>(), "HandleMember").Text == "等待支付...");
            Assert.DoesNotContain("提示|充值成功!", seen);
            // An unknown order number gets NotFound, so the paid endpoint does not accept just any
            // order.
            Assert.Equal(HttpStatusCode.NotFound, MarkPaid("R-no-such-order"));
        }

        [Fact]
        public void OpeningVipShowsTheOrdersQrCodeAndSucceedsOnceTheOrderIsPaid()
        {
            var seen = ClientStartTests.Open<MemberVipForm>("demo", "ToolStripMenuItemHYBL", null,
                PayAndMarkPaid<MemberVipForm>(f => { Ui.Get<RadioButton>(f, "VipLevel3").Checked = true; Ui.Get<RadioButton>(f, "PayType1").Checked = true; }));
            Assert.Contains("提示|支付成功!", seen);
        }

        [Fact]
        public void TheUpgradeShowsTheCurrentLevelAndSucceedsOnceTheOrderIsPaid()
        {
            string level = null;
            var seen = ClientStartTests.Open<MainForm>("demo", null, null, new Func<bool>[]
            {
                () =>
                {
                    // The upgrade menu item is disabled for this member, so the form is created
                    // and shown directly, with MainForm as its MDI parent.
                    Assert.False(((ToolStripMenuItem)Ui.Field(Ui.Open<MainForm>(), "ToolStripMenuItemHYSJ")).Enabled);
                    MemberVipUpgradeForm form = new MemberVipUpgradeForm { MdiParent = Ui.Open<MainForm>() };
                    form.Show();
                    level = Ui.Get<Label>(form, "MemberVipLevel").Text;
                    return true;
                },
            }.Concat(PayAndMarkPaid<MemberVipUpgradeForm>(f => Ui.Get<RadioButton>(f, "PayType1").Checked = true)).ToArray());
            Assert.Equal("当前会员级别：U10", level);
            Assert.Contains("消息提示|恭喜您，U享充值支付成功！", seen);
        }

        [Fact]
        public void TheRechargeLogListsTheMembersOrders()
        {
            string[] row = null;
            Environment.CurrentDirectory = Ui.Dir;
            // Creates an order for member 3 (user fresh) directly through the service, with amount
            // 321 and beans 32100. The log window is expected to show it as its last row.
            user_recharge order = new WebService().Recharge(new Recharge_HDModel { mid = 3, amount = 321, beans = 32100, user_name = "fresh" });
            ClientStartTests.Open<RechargerLogForm>("fresh", "ToolStripMenuItemCZJL", null, () =>
            {
                row = Ui.Get<ListView>(Ui.Open<RechargerLogForm>(), "LoglistView").Items.Cast<ListViewItem>()
                    .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).Last();
                return true;
            });
            Assert.StartsWith("R", order.recharge_no);
            Assert.Equal("充值", row[2]);
            // StartsWith allows for any formatting after the number, such as decimals.
            Assert.StartsWith("321", row[3]);
            Assert.StartsWith("32100", row[4]);
            Assert.Equal("invest", row[5]);
        }

        [Fact]
        public void MemberInfoShowsTheMemberAndSavesAnEditButNotWithAnEmptyRequiredField()
        {
            // A random six-digit QQ number shows that the saved value came from this run and not
            // from earlier data.
            string qq = new Random().Next(100000, 999999).ToString();
            string company = null;
            var seen = ClientStartTests.Open<AddZLForm>("demo", "MemberInfoToolStripMenuItem", null, () =>
            {
                AddZLForm form = Ui.Open<AddZLForm>();
                company = Ui.Get<TextBox>(form, "txtCompany").Text;
                // An empty phone number must be refused with its message. The next step fills it
                // in and saves again.
                Ui.Get<TextBox>(form, "txtTel").Text = "";
                Ui.Click(Ui.Get<Button>(form, "btnSeave"));
                return true;
            }, () =>
            {
                AddZLForm form = Ui.Open<AddZLForm>();
                Ui.Get<TextBox>(form, "txtTel").Text = "010-7654321";
                Ui.Get<TextBox>(form, "txtQQ").Text = qq;
                Ui.Click(Ui.Get<Button>(form, "btnSeave"));
                return true;
            }, () => true);
            Assert.Equal("Demo Company", company);
            // Only messages with this caption prefix are compared, in order: the refusal first,
            // then the success.
            Assert.Equal(new[] { "提示|请输入公司固话", "提示|恭喜，企业资料编辑成功！" }, seen.Where(m => m.StartsWith("提示|")));
            Assert.Equal(qq, new WebService().GetLogin("demo", "demo123").qq);
        }

        [Fact]
        public void TheWeChatAndQrHelperWindowsOpen()
        {
            ClientStartTests.Open<WxCodeForm>("demo", "AttentionToolStripMenuItem", null,
                () => Ui.Get<PictureBox>(Ui.Open<WxCodeForm>(), "pictureBox1").Image != null);
            ClientStartTests.Open<QrCodeForm>("demo", "QrcodeToolStripMenuItem", null, () => true);
        }
    }
}
