/*
 * Reuses AddCPForm's fields, loading and validation, changing only the caption, the Name and which
 * posting form OpenPosting opens or brings forward.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace SyroRex.Release
{
    /// <summary>
    /// 新闻发布：与产品发布收集相同的内容，打开 XwZhForm
    /// </summary>
    public class AddXWForm : AddCPForm
    {
        public AddXWForm()
        {
            // This runs after the base constructor's InitializeComponent, replacing the Name and
            // caption it set.
            this.Name = "AddXWForm";
            this.Text = "新闻发布";
        }

        protected override void OpenPosting(List<string> list)
        {
            // An existing form named "XwZhForm" is only activated and does not receive the new
            // list or settings.
            Form form = Application.OpenForms["XwZhForm"];
            if (form == null || form.IsDisposed)
            {
                XwZhForm xwzh = new XwZhForm();
                xwzh.MdiParent = Form.ActiveForm;
                xwzh.list = list;
                xwzh.vMainStatus = vMainStatus;
                xwzh.cid = CBox_Cate.SelectedValue.ToString();
                xwzh.kid = comboBox1.SelectedValue.ToString();
                xwzh.price = txtPrice.Text;
                xwzh.deadline_remark = deadlineTxt.Text;
                xwzh.carriage_fee = carigeTxt.Text;
                xwzh.supply_total = supplyTxt.Text;
                xwzh.Show();
            }
            else
            {
                form.Activate();
                form.WindowState = FormWindowState.Normal;
            }
        }
    }
}
