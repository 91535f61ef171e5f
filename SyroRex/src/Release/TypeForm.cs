/*
 * Lists the member's categories by id and name. The user types a name to add a category or to
 * rename the selected one through WebService, and the list reloads after each success. Selecting a
 * row copies its name into the text box, which both buttons read; the id for a rename is parsed
 * from the first column.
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
    /// 分类上传：列出会员的分类，添加分类（AddType），修改所选分类的名称（updateClass）
    /// </summary>
    public class TypeForm : Form
    {
        private ListView listViewType;
        private ColumnHeader columnId;
        private ColumnHeader columnName;
        private Label label1;
        private TextBox txtName;
        private Button btnAdd;
        private Button btnRename;

        public TypeForm()
        {
            InitializeComponent();
        }

        private void TypeForm_Load(object sender, EventArgs e)
        {
            BindData();
        }

        /// <summary>
        /// 分类列表：与各分类选择框相同的 GetClass
        /// </summary>
        public void BindData()
        {
            listViewType.Items.Clear();
            // The returned table must have "id" and "tag" columns; "tag" is shown as the category
            // name.
            DataTable dt = Utils.SelectCateType2(Program.vMember.id.ToString());
            foreach (DataRow dr in dt.Rows)
            {
                listViewType.Items.Add(new ListViewItem(new string[] { dr["id"].ToString(), dr["tag"].ToString() }));
            }
        }

        private void listViewType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so there is at most one selected row. Deselecting leaves the
            // text box unchanged.
            if (listViewType.SelectedItems.Count > 0)
            {
                txtName.Text = listViewType.SelectedItems[0].SubItems[1].Text;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            if (name == "")
            {
                MessageBox.Show("请输入分类名称", "提示");
                return;
            }
            WebService w = new WebService();
            // A result above zero counts as success; zero or less is reported as a failure.
            if (w.AddType(new article_class { title = name, uid = Program.vMember.id }) > 0)
            {
                MessageBox.Show("分类添加成功！", "提示");
                // The box is cleared only after an add, so after a rename the new name stays in
                // the box.
                txtName.Text = "";
                BindData();
            }
            else
            {
                MessageBox.Show("分类添加失败！", "提示");
            }
        }

        private void btnRename_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            // The name is trimmed before the checks, so whitespace alone counts as empty. The
            // selection is checked before the name.
            if (listViewType.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择要修改的分类", "提示");
                return;
            }
            if (name == "")
            {
                MessageBox.Show("请输入分类名称", "提示");
                return;
            }
            WebService w = new WebService();
            // The id text comes from the id column filled by BindData, so int.Parse expects it to
            // be numeric.
            if (w.updateClass(int.Parse(listViewType.SelectedItems[0].SubItems[0].Text), name) > 0)
            {
                MessageBox.Show("分类修改成功！", "提示");
                // Reloading clears the items, which also removes the current selection.
                BindData();
            }
            else
            {
                MessageBox.Show("分类修改失败！", "提示");
            }
        }

        private void InitializeComponent()
        {
            this.listViewType = new ListView();
            this.columnId = new ColumnHeader();
            this.columnName = new ColumnHeader();
            this.label1 = new Label();
            this.txtName = new TextBox();
            this.btnAdd = new Button();
            this.btnRename = new Button();
            this.SuspendLayout();
            // 
            // listViewType
            // 
            this.listViewType.Columns.AddRange(new ColumnHeader[] { this.columnId, this.columnName });
            this.listViewType.FullRowSelect = true;
            this.listViewType.GridLines = true;
            this.listViewType.HideSelection = false;
            this.listViewType.Location = new Point(12, 12);
            this.listViewType.MultiSelect = false;
            this.listViewType.Name = "listViewType";
            this.listViewType.Size = new Size(360, 300);
            this.listViewType.View = View.Details;
            this.listViewType.SelectedIndexChanged += new EventHandler(this.listViewType_SelectedIndexChanged);
            this.columnId.Text = "编号";
            this.columnId.Width = 60;
            this.columnName.Text = "分类名称";
            this.columnName.Width = 280;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 327);
            this.label1.Name = "label1";
            this.label1.Text = "分类名称：";
            // 
            // txtName
            // 
            this.txtName.Location = new Point(80, 323);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(130, 21);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new Point(218, 321);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(75, 25);
            this.btnAdd.Text = "添加分类";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnRename
            // 
            this.btnRename.Location = new Point(297, 321);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new Size(75, 25);
            this.btnRename.Text = "修改名称";
            this.btnRename.Click += new EventHandler(this.btnRename_Click);
            // 
            // TypeForm
            // 
            this.ClientSize = new Size(384, 360);
            this.Controls.Add(this.listViewType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnRename);
            this.Name = "TypeForm";
            this.Text = "分类上传";
            this.Load += new EventHandler(this.TypeForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
