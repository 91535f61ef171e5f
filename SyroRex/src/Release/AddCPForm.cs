/*
 * Collects product posting fields. On the button click, each non-blank title line becomes
 * "title※area", and the list, category, platform and text fields go to a single CpZhForm. Load
 * fills both combo boxes through Utils; the click validates input and then calls the virtual
 * OpenPosting, which AddXWForm overrides. The layout is built in code by AddRow.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SyroRex.Common;

namespace SyroRex.Release
{
    /// <summary>
    /// 产品发布：收集标题、地区、分类(cid)、平台(kid)、价格及到期备注、运费、货量，
    /// 以 "标题※地区" 的列表打开发布窗口（如 AddGYForm 打开 GyZhForm）
    /// </summary>
    public class AddCPForm : Form
    {
        /// <summary>
        /// This is not set here; it is handed unchanged to the posting form.
        /// </summary>
        public GetMainStatusDelegate vMainStatus;
        protected TextBox txtTitle;
        protected TextBox txtArea;
        protected ComboBox CBox_Cate;
        protected ComboBox comboBox1;
        protected TextBox txtPrice;
        protected TextBox deadlineTxt;
        protected TextBox carigeTxt;
        protected TextBox supplyTxt;
        protected Button Btn_AddTitle;

        public AddCPForm()
        {
            InitializeComponent();
        }

        private void AddCPForm_Load(object sender, EventArgs e)
        {
            Utils.LoadCate2(comboBox1);
            Utils.LoadCate(CBox_Cate);
        }

        private void Btn_AddTitle_Click(object sender, EventArgs e)
        {
            // Example: "A\n\n B " with area "BJ" gives ["A※BJ", "B※BJ"]. The area is appended to
            // every title, even when it is empty.
            List<string> list = txtTitle.Text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries)
                .Where(s => s.Trim() != "").Select(s => s.Trim() + "※" + txtArea.Text.Trim()).ToList();
            if (list.Count == 0)
            {
                MessageBox.Show("标题不能为空", "提示");
                return;
            }
            // Both boxes need a value because OpenPosting calls ToString on each SelectedValue.
            if (comboBox1.SelectedValue == null || CBox_Cate.SelectedValue == null)
            {
                MessageBox.Show("该平台暂时没有可做词条！", "提醒");
                return;
            }
            OpenPosting(list);
        }

        /// <summary>
        /// 只保留一个发布窗口：已打开则激活，否则新建并交给它列表与各项设置
        /// </summary>
        protected virtual void OpenPosting(List<string> list)
        {
            // The lookup is by form Name. When a form named "CpZhForm" is already open, it is only
            // brought forward and does not receive the new list or settings.
            Form form = Application.OpenForms["CpZhForm"];
            if (form == null || form.IsDisposed)
            {
                CpZhForm cpzh = new CpZhForm();
                // The MDI parent is whichever form is active at this moment.
                cpzh.MdiParent = Form.ActiveForm;
                cpzh.list = list;
                cpzh.vMainStatus = vMainStatus;
                cpzh.cid = CBox_Cate.SelectedValue.ToString();
                cpzh.kid = comboBox1.SelectedValue.ToString();
                cpzh.price = txtPrice.Text;
                cpzh.deadline_remark = deadlineTxt.Text;
                cpzh.carriage_fee = carigeTxt.Text;
                cpzh.supply_total = supplyTxt.Text;
                cpzh.Show();
            }
            else
            {
                form.Activate();
                form.WindowState = FormWindowState.Normal;
            }
        }

        private void AddRow(string text, Control box, int row)
        {
            Label label = new Label { AutoSize = true, Location = new Point(12, 16 + row * 30), Text = text };
            // The row index times 30 sets the y position. The title box is 120 pixels high, so the
            // next row used is 4.
            box.Location = new Point(90, 12 + row * 30);
            box.Size = new Size(280, 21);
            Controls.Add(label);
            Controls.Add(box);
        }

        private void InitializeComponent()
        {
            this.txtTitle = new TextBox { Name = "txtTitle", Multiline = true, ScrollBars = ScrollBars.Vertical };
            this.txtArea = new TextBox { Name = "txtArea" };
            this.CBox_Cate = new ComboBox { Name = "CBox_Cate", DropDownStyle = ComboBoxStyle.DropDownList };
            this.comboBox1 = new ComboBox { Name = "comboBox1", DropDownStyle = ComboBoxStyle.DropDownList };
            this.txtPrice = new TextBox { Name = "txtPrice" };
            this.deadlineTxt = new TextBox { Name = "deadlineTxt" };
            this.carigeTxt = new TextBox { Name = "carigeTxt" };
            this.supplyTxt = new TextBox { Name = "supplyTxt" };
            this.Btn_AddTitle = new Button { Name = "Btn_AddTitle", Text = "生成并发布", Location = new Point(270, 372), Size = new Size(100, 28) };
            this.SuspendLayout();
            AddRow("标题(每行一个)", this.txtTitle, 0);
            this.txtTitle.Height = 120;
            AddRow("地区", this.txtArea, 4);
            AddRow("分类", this.CBox_Cate, 5);
            AddRow("平台", this.comboBox1, 6);
            AddRow("价格", this.txtPrice, 7);
            AddRow("到期备注", this.deadlineTxt, 8);
            AddRow("运费", this.carigeTxt, 9);
            AddRow("货量", this.supplyTxt, 10);
            this.Btn_AddTitle.Click += new EventHandler(this.Btn_AddTitle_Click);
            this.Controls.Add(this.Btn_AddTitle);
            this.ClientSize = new Size(384, 412);
            this.Name = "AddCPForm";
            this.Text = "产品发布";
            this.Load += new EventHandler(this.AddCPForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
