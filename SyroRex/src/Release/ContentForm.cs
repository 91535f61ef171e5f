/*
 * Lists a member's saved articles for one category in a list view filled from web service calls,
 * and lets the member add, edit or bulk-import articles. The category combo drives Bind, which
 * reloads rows from GetContext only when the id differs from CateId, while Bind1 reloads every
 * time. Add and double-click store "name|id" in Tag and open an EditorForm owned by this form, and
 * GetContent writes text back into a row or appends one. Import switches the list to a five-column
 * result view, which the other handlers undo by removing header1 and header2.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using SyroRex.newsoft;
using SyroRex.Common;

namespace SyroRex.Release
{
    public partial class ContentForm : Form
    {
        /// <summary>
        /// Id of the category Bind last loaded; it starts as "0", so a later Bind with "0" leaves
        /// the list as it is.
        /// </summary>
        private string CateId;
        /// <summary>
        /// Extra columns that only the import view adds, after the three designer columns.
        /// </summary>
        public ColumnHeader header1 = new ColumnHeader();
        public ColumnHeader header2 = new ColumnHeader();

        /// <summary>
        /// One service client shared by Bind, Bind1, the double-click handler, XSDJC and the
        /// import.
        /// </summary>
        WebService w = new WebService();
        /// <summary>
        /// Kept across imports; FileName is cleared before each dialog.
        /// </summary>
        private OpenFileDialog vOpenFile = new OpenFileDialog();


        public ContentForm()
        {
            InitializeComponent();

            CateId = "0";
        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            if (this.listViewContent.Columns.Count > 2)
            {

                this.listViewContent.Columns.Remove(header1);
                this.listViewContent.Columns.Remove(header2);
            }
            if (CBox_Cate.SelectedValue != null)
            {

                // Tag holds "name|id", and XSDJC and the import take the id from index 1 after
                // splitting on '|'.
                Tag = CBox_Cate.Text + "|" + CBox_Cate.SelectedValue.ToString(); ;

                EditorForm _form = new EditorForm();
                _form.Owner = this;
                // An empty _ETid is passed here, whereas the double-click path passes the row's
                // context_id.
                _form._ETid = "";
                _form.ShowDialog();

            }
            else
            {
                // Reached when the combo has no selected value, as when no category has been
                // loaded.
                MessageBox.Show("你还没有添加分类", "提示");
            }


        }

        /// <summary>
        /// 将写好的内容更新到ListView框
        /// </summary>
        /// <param name="vContent">内容</param>
        /// <param name="vCate">分类</param>
        public void GetContent(string vContent, string vCate, string vSid)
        {
            // A non-empty vSid is parsed as a row index, the value that the double-click handler
            // passes as _Sid; for example "2" updates the content cell of the third row.
            if (vSid != "")
            {

                listViewContent.Items[Convert.ToInt32(vSid)].SubItems[2].Text = vContent;
            }
            else
            {
                // Empty text with an empty vSid adds nothing.
                if (vContent != "")
                {

                    // Cells as Bind lays them out: first cell, context_id (not known yet), content.
                    listViewContent.Items.Add(new ListViewItem(new string[] { vCate, "", vContent }));
                    // The new row is scrolled into view and selected so it can be seen at once.
                    listViewContent.EnsureVisible(listViewContent.Items.Count - 1);
                    listViewContent.Items[listViewContent.Items.Count - 1].Selected = true;


                }
            }
        }

        private void CBox_Cate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 and -1 both take the else branch, which reloads the category list before
            // binding.
            if (CBox_Cate.SelectedIndex > 0)
            {

                Bind(CBox_Cate.SelectedValue.ToString());
            }
            else
            {
                // Rebinding the list selects its first item again, which raises this event anew
                // on some platforms; the reload itself is not handled a second time.
                CBox_Cate.SelectedIndexChanged -= CBox_Cate_SelectedIndexChanged;
                Utils.LoadCate2(CBox_Cate);
                CBox_Cate.SelectedIndexChanged += CBox_Cate_SelectedIndexChanged;
                Bind(CBox_Cate.SelectedValue.ToString());
            }
        }

        /// <summary>
        /// 绑定内容 如果内容改变则更新
        /// </summary>
        /// <param name="vCateId">分类编号</param>
        public void Bind(string vCateId)
        {
            // These removals put the list back to its three designer columns after an import view.
            if (this.listViewContent.Columns.Count > 2)
            {

                this.listViewContent.Columns.Remove(header1);
                this.listViewContent.Columns.Remove(header2);
            }
            if (CBox_Cate.Items.Count != 0)
            {
                // The cache check: choosing category "5" twice in a row queries the service once.
                if (CateId != vCateId)
                {

                    listViewContent.Items.Clear();
                    DataTable _dt = Utils.ConvertXMLToDataTable(w.GetContext(Program.vMember.id, int.Parse(vCateId)));
                    foreach (DataRow dr in _dt.Rows)
                    {

                        // The first cell is a 1-based row number (row index 0 shows "1"), the
                        // second holds the context_id that the double-click handler parses, and
                        // the third holds the content.
                        listViewContent.Items.Add(new ListViewItem(new string[] { ((_dt.Rows.IndexOf(dr)) + 1) + "", dr["context_id"].ToString(), dr["content"].ToString() }));
                    }


                    // Recorded only after the rows are loaded, so a throwing service call leaves
                    // CateId unchanged and the next Bind retries.
                    CateId = vCateId;
                }
            }

        }

        /// <summary>
        /// Same load as Bind but without the CateId check, so the list is always refetched; CateId
        /// is not updated.
        /// </summary>
        public void Bind1(string vCateId)
        {
            if (this.listViewContent.Columns.Count > 2)
            {

                this.listViewContent.Columns.Remove(header1);
                this.listViewContent.Columns.Remove(header2);
            }
            if (CBox_Cate.Items.Count != 0)
            {
                listViewContent.Items.Clear();
                DataTable _dt = Utils.ConvertXMLToDataTable(w.GetContext(Program.vMember.id, int.Parse(vCateId)));
                foreach (DataRow dr in _dt.Rows)
                {

                    listViewContent.Items.Add(new ListViewItem(new string[] { ((_dt.Rows.IndexOf(dr)) + 1) + "", dr["context_id"].ToString(), dr["content"].ToString() }));
                }
            }

        }

        /// <summary>
        /// 双击修改文章
        /// </summary>
        private void listViewContent_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only rows that carry a context_id in column 1 open: an import row holds its text there.
            int contextId;
            if (listViewContent.SelectedItems.Count == 0 || !int.TryParse(listViewContent.SelectedItems[0].SubItems[1].Text, out contextId)) return;

            Tag = CBox_Cate.Text + "|" + CBox_Cate.SelectedValue.ToString(); ;
            EditorForm _form = new EditorForm();
            if (listViewContent.SelectedItems[0].SubItems[1].Text.Contains("yun_"))
            {

                // Passed to the editor for ids that contain "yun_".
                _form.vHideRelease = true;

            }
            // Column 1 holds the context_id, which fetches the full text.
            dt_article_content _adt = w.GetContextById(contextId);
            _form._ETid = listViewContent.SelectedItems[0].SubItems[1].Text;
            _form._Editor = _adt.content;
            // The row index as text, which GetContent later parses to update this same row.
            _form._Sid = listViewContent.SelectedItems[0].Index + "";
            _form.Owner = this;
            _form.ShowDialog();
        }

        private void ContentForm_Load(object sender, EventArgs e)
        {

            Utils.LoadCate2(CBox_Cate);

            // Members whose bean count is zero or less cannot add articles; editing and import
            // stay enabled.
            if (Program.vMember.bean <= 0)
            {

                BtnAdd.Enabled = false;
            }

        }
        private void Btnupdate_Click(object sender, EventArgs e)
        {
            // Restores the content column width, which the import narrows to 250.
            listViewContent.Columns[2].Width = 300;
            // With no category there is nothing to list.
            if (CBox_Cate.SelectedValue != null)
                Bind1(CBox_Cate.SelectedValue.ToString());

        }

        /// <summary>
        /// Walks every stored article in the category taken from Tag, fetching each one's full
        /// text, and returns true at the first one whose StringCompute rate against yscontent
        /// reaches the threshold; otherwise false.
        /// </summary>
        private bool XSDJC(string yscontent)
        {
            bool vboo = false;
            DataTable _dt = Utils.ConvertXMLToDataTable(w.GetContext(Program.vMember.id, int.Parse(this.Tag.ToString().Split('|')[1])));

            foreach (DataRow dr in _dt.Rows)
            {


                string _ycontext = dr["context_id"].ToString();
                dt_article_content _adt = w.GetContextById(int.Parse(dr["context_id"].ToString()));

                Common.StringCompute _usc = new Common.StringCompute();
                _usc.SpeedyCompute(yscontent, _adt.content);
                decimal _ss = _usc.ComputeResult.Rate;
                if (_ss >= decimal.Parse(" "))
                {

                    vboo = true;
                    break;

                }



            }
            return vboo;
        }
        /// <summary>
        /// 快捷导入文章
        /// </summary>
        private void ImportBtn_Click(object sender, EventArgs e)
        {
            // Removing first keeps a repeated import from adding these two headers a second time.
            listViewContent.Columns.Remove(header1);
            listViewContent.Columns.Remove(header2);
            listViewContent.FullRowSelect = true;
            if (CBox_Cate.SelectedValue != null)
            {

                Tag = CBox_Cate.Text + "|" + CBox_Cate.SelectedValue.ToString();
                vOpenFile.Filter = "文本文件(*.txt)|*.txt";
                vOpenFile.FileName = "";
                vOpenFile.Multiselect = true;
                if (vOpenFile.ShowDialog() == DialogResult.OK)
                {
                    groupBox2.Text = "成功导入的文章列表";
                    header1.Text = "快捷标题";
                    header2.Text = "快捷编号";
                    listViewContent.Items.Clear();
                    listViewContent.Columns[2].Width = 250;
                    listViewContent.Columns.Add(header1);
                    listViewContent.Columns.Add(header2);
                    // Counts every chosen file, rejected ones included, so "文章3" is always the
                    // third file picked.
                    int vintcounfile = 0;
                    foreach (string filename in vOpenFile.FileNames)
                    {
                        vintcounfile++;
                        // Files are decoded as GBK whatever their real encoding.
                        StreamReader sr = new StreamReader(filename, System.Text.Encoding.GetEncoding("GBK"));
                        string strfilecontent = sr.ReadToEnd();
                        sr.Close();
                        // The limit is in characters after decoding: a 250-character file is
                        // rejected and listed as failed, and the loop moves to the next file.
                        if (strfilecontent.Length < 300 || strfilecontent.Length > 3000)
                        {

                            MessageBox.Show(filename + "文件太大，文章大于3000位或过短，少于300位，此文件已被中止并剔除，是否继续？", "提示");
                            listViewContent.Items.Add(new ListViewItem(new string[] { "文章" + vintcounfile, "原因(过短或过长)", filename, "导入失败" }));
                            continue;

                        }
                        // Removes newlines and the tags <p>, </p>, <br/>, <br> and <o:p></o:p>,
                        // and turns each double quote into two single quotes, so say "hi" becomes
                        // say ''hi''.
                        string yscontent = strfilecontent.Replace(System.Environment.NewLine, "").Replace("<p>", "").Replace("</p>", "").Replace("<br/>", "").Replace("<br>", "").Replace("<o:p></o:p>", "").Replace("\"", "''");
                        dt_article_content vadt = new dt_article_content();
                        vadt.cid = Convert.ToInt32(this.Tag.ToString().Split('|')[1]);
                        vadt.uid = Program.vMember.id;
                        vadt.content = strfilecontent.Replace(System.Environment.NewLine, "").Replace("<p>", "").Replace("</p>", "").Replace("<br/>", "").Replace("<br>", "").Replace("<o:p></o:p>", "").Replace("\"", "''");

                        // A result above zero counts as success; zero or less is reported and
                        // listed as failed.
                        int vint = w.AddContext(vadt);
                        if (vint > 0)
                        {

                            // Import rows are laid out as title, original uncleaned text, file
                            // path and status, under the five import-view columns.
                            listViewContent.Items.Add(new ListViewItem(new string[] { "文章" + vintcounfile, strfilecontent, filename, "导入成功" }));

                        }
                        else
                        {
                            MessageBox.Show(filename + "文件未导入,是否选择继续？");
                            listViewContent.Items.Add(new ListViewItem(new string[] { "文章" + vintcounfile, strfilecontent, filename, "导入失败" }));
                        }



                    }

                }
            }
            else
            {
                MessageBox.Show("你还没有添加分类", "提示");
            }
        }




    }
}
