/*
 * Pages the member's records from the server ten at a time. Load fetches the total count once, and
 * BindPage requests a 1-based inclusive row range, converts the XML reply to a DataTable and fills
 * the list. The previous and next buttons move one page and are enabled from vPage and PageCount.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SyroRex.Common;
using SyroRex.newsoft;

namespace SyroRex.Release
{
    /// <summary>
    /// 信息管理：会员已发布的标题（AddTitle 所存），getTotalCount 计数，GetListPage 分页显示
    /// </summary>
    public class TitleForm : Form
    {
        /// <summary>
        /// 服务端的标题表
        /// </summary>
        private const string TitleTable = "dt_channel_article";
        private const int PageSize = 10;
        private int vPage = 1;
        private int vTotal = 0;
        private WebService w = new WebService();
        private ListView listViewTitle;
        private ColumnHeader columnNum;
        private ColumnHeader columnTitle;
        private ColumnHeader columnArea;
        private Label lblCount;
        private Button btnPrev;
        private Button btnNext;

        public TitleForm()
        {
            InitializeComponent();
        }

        private void TitleForm_Load(object sender, EventArgs e)
        {
            vTotal = w.getTotalCount(TitleTable, Program.vMember.id);
            BindPage(1);
        }

        private int PageCount
        {
            // This is ceiling division with a minimum of 1: 0 rows gives 1 page, 10 gives 1, and
            // 11 gives 2.
            get { return Math.Max(1, (vTotal + PageSize - 1) / PageSize); }
        }

        /// <summary>
        /// 显示第 page 页：第 (page-1)*PageSize+1 到 page*PageSize 条
        /// </summary>
        public void BindPage(int page)
        {
            vPage = page;
            listViewTitle.Items.Clear();
            // Example: page 3 asks for rows 21 to 30.
            int start = (page - 1) * PageSize + 1;
            DataTable dt = Utils.ConvertXMLToDataTable(w.GetListPage(TitleTable, Program.vMember.id, start.ToString(), (start + PageSize - 1).ToString()));
            foreach (DataRow dr in dt.Rows)
            {
                // Each row is numbered as start plus its position in the returned table, so
                // numbering continues across pages.
                listViewTitle.Items.Add(new ListViewItem(new string[] { (start + dt.Rows.IndexOf(dr)).ToString(), dr["title"].ToString(), dr["area_name"].ToString() }));
            }
            // vTotal is fetched only in Load, so the count and the page limits reflect that
            // moment.
            lblCount.Text = "共 " + vTotal + " 条，第 " + vPage + "/" + PageCount + " 页";
            btnPrev.Enabled = vPage > 1;
            btnNext.Enabled = vPage < PageCount;
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            BindPage(vPage - 1);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            BindPage(vPage + 1);
        }

        private void InitializeComponent()
        {
            this.listViewTitle = new ListView();
            this.columnNum = new ColumnHeader();
            this.columnTitle = new ColumnHeader();
            this.columnArea = new ColumnHeader();
            this.lblCount = new Label();
            this.btnPrev = new Button();
            this.btnNext = new Button();
            this.SuspendLayout();
            // 
            // listViewTitle
            // 
            this.listViewTitle.Columns.AddRange(new ColumnHeader[] { this.columnNum, this.columnTitle, this.columnArea });
            this.listViewTitle.FullRowSelect = true;
            this.listViewTitle.GridLines = true;
            this.listViewTitle.Location = new Point(12, 12);
            this.listViewTitle.Name = "listViewTitle";
            this.listViewTitle.Size = new Size(560, 300);
            this.listViewTitle.View = View.Details;
            this.columnNum.Text = "编号";
            this.columnNum.Width = 60;
            this.columnTitle.Text = "标题";
            this.columnTitle.Width = 360;
            this.columnArea.Text = "地区";
            this.columnArea.Width = 120;
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new Point(12, 327);
            this.lblCount.Name = "lblCount";
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new Point(416, 321);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new Size(75, 25);
            this.btnPrev.Text = "上一页";
            this.btnPrev.Click += new EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new Point(497, 321);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(75, 25);
            this.btnNext.Text = "下一页";
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // TitleForm
            // 
            this.ClientSize = new Size(584, 360);
            this.Controls.Add(this.listViewTitle);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnNext);
            this.Name = "TitleForm";
            this.Text = "信息管理";
            this.Load += new EventHandler(this.TitleForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
