/*
 * Shows a member's recharge history in a details-mode list. On load, BindData clears the list,
 * asks the web service for the current member's log as XML, converts it to a DataTable and adds
 * one row per record. The load handler then shades the rows in alternating colours. BindData is
 * public and clears the list first, so calling it again refreshes the data without duplicating
 * rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SyroRex.Release
{
    public class RechargerLogForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView LoglistView;
        private System.Windows.Forms.ColumnHeader Num;
        private System.Windows.Forms.ColumnHeader Create_time;
        private System.Windows.Forms.ColumnHeader Remark;
        private System.Windows.Forms.ColumnHeader Amount;
        private System.Windows.Forms.ColumnHeader Beans;
        private System.Windows.Forms.ColumnHeader Type;

        public RechargerLogForm()
        {
            InitializeComponent();
            ImageList imageList = new ImageList();
            //使listview行的高度可以改变
            imageList.ImageSize = new Size(1, 25);
            this.LoglistView.SmallImageList = imageList;
        }

        private void RechargerLogForm_Load(object sender, EventArgs e)
        {
            BindData();
            // Shading runs after BindData so it covers the rows just added. Calling BindData again
            // later leaves the new rows unshaded.
            for (int i = 0; i < this.LoglistView.Items.Count; i++)
            {
                // For example, i = 0 (shown as No. 1) gets White and i = 1 (No. 2) gets
                // WhiteSmoke.
                if (i % 2 == 0)//偶数行 
                {
                    for (int j = 0; j < this.LoglistView.Items[i].SubItems.Count; j++)
                        this.LoglistView.Items[i].SubItems[j].BackColor = Color.White;
                }
                else//奇数行 
                {
                    for (int j = 0; j < this.LoglistView.Items[i].SubItems.Count; j++)
                        this.LoglistView.Items[i].SubItems[j].BackColor = Color.WhiteSmoke;
                }
                this.LoglistView.Items[i].UseItemStyleForSubItems = true;
            }
        }

        public void BindData()
        {
            //将原来的数据清空
            LoglistView.Items.Clear();
            SyroRex.newsoft.WebService webservice = new SyroRex.newsoft.WebService();

            DataTable dt = SyroRex.Common.Utils.ConvertXMLToDataTable(webservice.RechargeLog(Program.vMember.id));
            // With no records the list stays empty, and GridLines and Scrollable keep their
            // designer values.
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // int.Parse throws FormatException on an empty or non-numeric value, which
                    // stops binding partway through.
                    int memberType = int.Parse(dr["tradesource"].ToString());
                    string remark = dr["remark"].ToString();
                    int flag = int.Parse(dr["flag"].ToString());
                    // Any flag other than 0, 1 or 2 leaves the Type cell empty.
                    string flag_path = "";
                    if (flag == 0)
                    {
                        flag_path = "invest";
                    }
                    else if (flag == 1)
                    {
                        flag_path = "notpass";
                    }
                    else if (flag == 2)
                    {
                        flag_path = "unpass";
                    }
                    // Cells must stay in the column order No., Time, Remark, Amount, Beans, Type.
                    // IndexOf returns 0 for the first row, so it is shown as 1.
                    this.LoglistView.Items.Add(new ListViewItem(new string[] {(dt.Rows.IndexOf(dr) + 1).ToString(),dr["create_time"].ToString(),
                        remark,dr["amount"].ToString()+"0m<e.[8#5",dr["beans"].ToString()+"X15\\",(flag_path)}));
                }
                this.LoglistView.GridLines = true;//为子项之间添加网格，这和设置表格线的道理是一样的，不过这个是就整体而言的。
                this.LoglistView.Scrollable = true;//设置是否滚动。这也是就整体而言的。
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so only the base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RechargerLogForm));
            this.LoglistView = new System.Windows.Forms.ListView();
            this.Num = new System.Windows.Forms.ColumnHeader();
            this.Create_time = new System.Windows.Forms.ColumnHeader();
            this.Remark = new System.Windows.Forms.ColumnHeader();
            this.Amount = new System.Windows.Forms.ColumnHeader();
            this.Beans = new System.Windows.Forms.ColumnHeader();
            this.Type = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // LoglistView
            // 
            this.LoglistView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LoglistView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Num,
            this.Create_time,
            this.Remark,
            this.Amount,
            this.Beans,
            this.Type});
            this.LoglistView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LoglistView.FullRowSelect = true;
            this.LoglistView.Location = new System.Drawing.Point(0, 0);
            this.LoglistView.MultiSelect = false;
            this.LoglistView.Name = "LoglistView";
            this.LoglistView.Size = new System.Drawing.Size(948, 487);
            this.LoglistView.TabIndex = 0;
            this.LoglistView.UseCompatibleStateImageBehavior = false;
            this.LoglistView.View = System.Windows.Forms.View.Details;
            // 
            // Num
            // 
            this.Num.Text = "No.";
            this.Num.Width = 40;
            // 
            // Create_time
            // 
            this.Create_time.Text = "Time";
            this.Create_time.Width = 125;
            // 
            // Remark
            // 
            this.Remark.Text = "Remark";
            this.Remark.Width = 500;
            // 
            // Amount
            // 
            this.Amount.Text = "Amount";
            this.Amount.Width = 90;
            // 
            // Beans
            // 
            this.Beans.Text = "Beans";
            this.Beans.Width = 100;
            // 
            // Type
            // 
            this.Type.Text = "Type";
            this.Type.Width = 80;
            // 
            // RechargerLogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(948, 487);
            this.Controls.Add(this.LoglistView);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RechargerLogForm";
            this.Text = "Recharge Log";
            this.Load += new System.EventHandler(this.RechargerLogForm_Load);
            this.ResumeLayout(false);
        }
    }
}
