/*
 * Builds a batch of posting entries from the template typed into txtZh and passes them to a
 * GyZhForm window, along with the price, category and shipping fields. The template's {1} to {4}
 * placeholders are filled from the regions checked in the area tree and from the lines of the
 * three multiline boxes. The mode box picks how: pairwise (直接生成), every combination in random
 * order (随机生成), or a random sample of a given size (自生成). The area tree is built from the table
 * returned by Utils.SelectArea, and AreaCmbx sets how deep it goes and which parent names and
 * codes each node's text shows. Before generating, a web service call checks the day's count for
 * the chosen platform, and the list goes to a new GyZhForm only when no such window is already
 * open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SyroRex.Common;
using System.IO;
using System.Linq;
using System.IO.IsolatedStorage;
using System.Security.Cryptography;
using System.Text;
using System.Net;
using System.Windows.Forms;
using System.Text.RegularExpressions;
namespace SyroRex.Release
{
    public partial class AddGYForm : Form
    {
        /// <summary>
        /// Path of Config.ini next to the executable; Load reads its LoadImg key.
        /// </summary>
        string vConfigIni;
        //数据保存路径
        string vxxl;
        DataTable vDt = new DataTable();
        /// <summary>
        /// When set to true before the form loads, Load creates a folder for the logged-in member
        /// under 任务进行数.
        /// </summary>
        public bool sfjx = false;
        /// <summary>
        /// Handed on unchanged to each GyZhForm this form opens.
        /// </summary>
        public GetMainStatusDelegate vMainStatus;
        /// <summary>
        /// The three builders are recreated on every Btn_AddTitle click and filled by
        /// TraverseNodes. nodesTag and AreaNameTag both collect the Names of checked nodes, and
        /// Areastag collects their display Texts, each comma-separated.
        /// </summary>
        StringBuilder nodesTag;
        /// <summary>
        /// Marker value "true", set in the constructor, placed in a node's Tag when the user checks
        /// it, or when every child under a parent is checked.
        /// </summary>
        string tag;
        StringBuilder Areastag;
        StringBuilder AreaNameTag;

        /// <summary>
        /// Area rows loaded in Load; TreeFirst and AddTree query them by ClassLevel, ParentID and
        /// ClassCode.
        /// </summary>
        DataTable dtArea;
        public AddGYForm()
        {
            InitializeComponent();
            vConfigIni = Application.StartupPath + "\\Config.ini";
            // Per-user .fra path built from the software folder and the member's username.
            vxxl = Program.vSoftPath + "\\任务进行数\\" + Program.vMember.username + ".fra";

            tag = "true";
            // This is a static setting: it turns off, for every control in the process, the check
            // that throws when a control is used from a thread other than the one that created it.
            Control.CheckForIllegalCrossThreadCalls = false;
        }

        private void AddGYForm_Load(object sender, EventArgs e)
        {

            if (sfjx)
            {
                TXTHelper.AddFolder(Program.vSoftPath + "\\任务进行数\\" + Program.vMember.username);
            }
            // dtArea must be loaded before AreaCmbx gets an index below, because that selection
            // fires AreaCmbx_SelectedIndexChanged, which builds the tree from this table.
            dtArea = SyroRex.Common.Utils.SelectArea();
            string b = SyroRex.Common.ini.Read(vConfigIni, "LoadImg");
            SyroRex.Common.Utils.LoadCate2(comboBox1);
            SyroRex.Common.Utils.LoadCate(CBox_Cate);
            // Index 0 gives the first-level regions and their direct children, because AddTree
            // does not recurse further at index 0.
            AreaCmbx.SelectedIndex = 0;
            // Raises cboxMo_SelectedIndexChanged, which hides the count box because this mode is
            // not 自生成.
            cboxMo.SelectedIndex = cboxMo.Items.IndexOf("直接生成");
            cbxDW.SelectedIndex = cbxDW.Items.IndexOf("元");
            // This default text contains neither '+' nor 次, so it fails the checks in Btn_AddTitle
            // until it is edited.
            txtZh.Text = "的废纸";
        }
        private void btnclear_Click(object sender, EventArgs e)
        {
        }
        //遍历选中的父节点下的子节点
        void TraverseNodes(TreeNode parent)
        {
            // Preorder walk that goes to the first child and then the next sibling, so calling it
            // on the root visits every node in the tree. The root built by TreeFirst has an empty
            // Name, so it is never collected even when checked.
            TreeNode curNode = parent;
            if (curNode != null)
            {
                if (curNode.Checked)
                {
                    if (curNode.Name != "" && curNode.Name != "加载中。。。。")
                    {
                        // Only the first item skips the leading comma. The three builders stay in
                        // step because they are always appended together.
                        if (string.IsNullOrEmpty(nodesTag.ToString()))
                        {
                            nodesTag.Append(curNode.Name);
                            Areastag.Append(curNode.Text);
                            AreaNameTag.Append(curNode.Name);
                        }
                        else
                        {
                            nodesTag.Append("," + curNode.Name);
                            Areastag.Append("," + curNode.Text);
                            AreaNameTag.Append("," + curNode.Name);
                        }
                    }
                }
                if (curNode.FirstNode != null)
                {
                    TraverseNodes(curNode.FirstNode);
                }
                if (curNode.NextNode != null)
                {
                    TraverseNodes(curNode.NextNode);
                }
            }
        }
        //随机生成词组
        void arrrandom(ref string[] arr)
        {

            Random rnd = new Random();
            int r = 0;
            string temp = "";
            for (int i = 0; i < arr.Length; i++)
            {
                r = rnd.Next(0, 20);
                if (r != i)
                {
                    temp = arr[i];
                    arr[i] = arr[r];
                    arr[r] = temp;
                }
            }
        }
        /// <summary>
        /// 去掉list里的重复项
        /// </summary>
        /// <param name="myList"></param>
        /// <returns></returns>
        public List<string> GetNewList(List<string> myList)
        {
            // Keeps the first occurrence of each item in the original order, e.g. {a,b,a,c}
            // becomes {a,b,c}. Contains scans tempList each time, so the cost grows with the
            // square of the count.
            List<string> tempList = new List<string>();
            foreach (var item in myList)
            {
                if (!tempList.Contains(item))
                {
                    tempList.Add(item);
                }
            }
            return tempList;
        }

        private void Btn_AddTitle_Click(object sender, EventArgs e)
        {
            //清除
            nodesTag = new StringBuilder();
            // Clearing all three builders on each click keeps regions from an earlier click out of
            // this batch.
            Areastag = new StringBuilder();
            AreaNameTag = new StringBuilder();
            // Nodes[0] is the 全部区域 root, so the tree must already be built by TreeFirst; that
            // happens on the group box's first paint or on an area selection.
            TraverseNodes(treeView1.Nodes[0]);



            string[] arry1;
            List<string> list;
            string thc;
            bool isvalidate;
            string xh;
            //验证
            if (txtZh.Text.Trim() != "")
            {
                // The template needs at least one '+': "a+b" splits into two parts, while "ab"
                // gives one and stops here.
                string[] arry = txtZh.Text.Trim().Split('+');
                if (arry.Length < 2)
                {
                    MessageBox.Show("中字并非是使用的+号", "提示");
                    return;
                }
                if (txtZh.Text.IndexOf("次") < 0)
                {
                    MessageBox.Show("没有使用【次】作为符号", "提示");
                    return;
                }
            }
            else
            {
                MessageBox.Show("标题不能为空", "提示");
                return;
            }
            // A template without 次 has already returned above, so this test reduces to requiring
            // at least one checked region.
            if ((string.IsNullOrEmpty(nodesTag.ToString()) || string.IsNullOrEmpty(Areastag.ToString()))
                 && txtZh.Text.IndexOf("次") >= 0
                )
            {
                MessageBox.Show("请选择发布地区", "提示");
                return;
            }

            // Each bracket label in the template requires its matching box to be non-empty. A box
            // holding only spaces still passes, because the text is not trimmed here.
            if (txtZh.Text.IndexOf("[标题]") >= 0)
            {
                if (string.IsNullOrEmpty(txtTitle.Text))
                {
                    MessageBox.Show("请填写需要替换的标题", "提示");
                    return;
                }
            }

            if (txtZh.Text.IndexOf("[簧片]") >= 0)
            {
                if (string.IsNullOrEmpty(txtHz.Text))
                {
                    MessageBox.Show("请填写需要替换的簧片", "提示");
                    return;
                }
            }

            if (txtZh.Text.IndexOf("[图片]") >= 0)
            {
                if (string.IsNullOrEmpty(txtZh2.Text))
                {
                    MessageBox.Show("请填写需要替换的图片", "提示");
                    return;
                }
            }
            list = new List<string>();
            // thc is the trimmed template with every 次 removed. The placeholders {1} to {4} and
            // the bracket labels stay in it.
            thc = this.txtZh.Text.Trim().Replace("次", "");

            // With no selection in comboBox1 the 中字不能为空 message shows; with none in CBox_Cate the
            // 没有可做词条 message shows.
            if (comboBox1.SelectedValue != null)
            {
                if (CBox_Cate.SelectedValue != null)
                {
                    isvalidate = false;
                    // xh is the platform id; it is parsed as an int for both service calls.
                    xh = comboBox1.SelectedValue.ToString();
                    if (this.txtTitle.Text.Trim() != "" || this.txtZh.Text.Trim() != "")
                    {
                        SyroRex.newsoft.WebService MyService = new SyroRex.newsoft.WebService();
                        // The count is for this member and platform; only a value below 30 allows
                        // generation.
                        int count = MyService.GetContextCount(Program.vMember.id, int.Parse(xh));
                        if (count < 30)
                        {
                            isvalidate = true;
                        }

                        SyroRex.newsoft.article_class vmodelKind = MyService.GetModelKid(int.Parse(xh));
                        // A missing class record, or one with isimgtrue of 0, ends here with the
                        // same message as a missing category.
                        if (vmodelKind == null || vmodelKind.isimgtrue == 0)
                        {
                            MessageBox.Show("该平台暂时没有可做词条！", "提醒");
                        }
                        else
                        {
                            // Generation and the posting window run only while the day's count is
                            // below 30 (isvalidate). Otherwise the daily-limit message is shown.
                            if (isvalidate)
                            {

                                // arry2 and areaNames come from builders that TraverseNodes always
                                // appends to together, so index i refers to the same checked node
                                // in both.
                                string[] arry2 = Areastag.ToString().Split(',');
                                string[] areaNames = AreaNameTag.ToString().Split(',');
                                // Each box is split on CRLF and empty lines are dropped. Title
                                // lines fill {2}, txtHz lines fill {3} and txtZh2 lines fill {4}.
                                arry1 = this.txtTitle.Text.Split(new string[] { "\r\n" }, StringSplitOptions.None).Where(s => !string.IsNullOrEmpty(s)).ToArray();
                                string[] arry3 = this.txtHz.Text.Split(new string[] { "\r\n" }, StringSplitOptions.None).Where(s => !string.IsNullOrEmpty(s)).ToArray();
                                string[] arry4 = this.txtZh2.Text.Split(new string[] { "\r\n" }, StringSplitOptions.None).Where(s => !string.IsNullOrEmpty(s)).ToArray();
                                // Each placeholder missing from the template, or whose box is
                                // empty, has its list replaced by a single "" entry. That entry
                                // still counts as one value, so each loop and combination below
                                // runs once for that slot instead of zero times.
                                if (!thc.Contains("{1}"))
                                {
                                    arry2 = new string[] { "" };
                                    areaNames = new string[] { "" };
                                }
                                if (!thc.Contains("{2}") || arry1.Length == 0)
                                {
                                    arry1 = new string[] { "" };
                                }
                                if (!thc.Contains("{3}") || arry3.Length == 0)
                                {
                                    arry3 = new string[] { "" };
                                }
                                if (!thc.Contains("{4}") || arry4.Length == 0)
                                {
                                    arry4 = new string[] { "" };
                                }

                                // Pairs the i-th region with the current line of each list,
                                // wrapping each index back to 0 after its list's end. Example:
                                // regions {A,B,C} and titles {x,y} give A-x, B-y, C-x. This mode
                                // yields at most one entry per region.
                                if (this.cboxMo.SelectedItem.ToString() == "直接生成")
                                {
                                    int n = 0;
                                    int m = 0;
                                    int lengg = 0;
                                    for (int i = 0; i < arry2.Length; i++)
                                    {

                                        if (n >= arry3.Length)
                                        {
                                            n = 0;
                                        }

                                        if (m >= arry1.Length)
                                        {
                                            m = 0;
                                        }

                                        if (lengg >= arry4.Length)
                                        {
                                            lengg = 0;
                                        }

                                        // An entry needs a non-empty region and a non-empty value
                                        // in at least one of the three lists at the current
                                        // positions. arry2 is {""} when the template has no {1},
                                        // so such a template yields no entries in this mode.
                                        if (!(string.IsNullOrEmpty(arry2[i]) || string.IsNullOrEmpty(arry1[m])) || !(string.IsNullOrEmpty(arry2[i]) || string.IsNullOrEmpty(arry3[n])) || !(string.IsNullOrEmpty(arry2[i]) || string.IsNullOrEmpty(arry4[lengg])))
                                        {
                                            // Each entry is the filled template with the bracketed
                                            // labels removed, then "※" and the node Name of the
                                            // region. The posting window receives entries in this
                                            // "text※area" form.
                                            list.Add(thc.Replace("{1}", arry2[i]).Replace("{2}", arry1[m]).Replace("{3}", arry3[n]).Replace("{4}", arry4[lengg]).Replace("[标题]", "").Replace("[簧片]", "").Replace("[图片]", "").Replace("[长度]", "").Replace("[地区]", "").Replace("[地市]", "").Replace("[数字]", "") + "※" + areaNames[i]);
                                        }
                                        n = n + 1;
                                        m = m + 1;
                                        lengg = lengg + 1;
                                    }
                                    // Drops repeated entries, keeping the first of each.
                                    list = GetNewList(list);
                                }
                                else if (this.cboxMo.SelectedItem.ToString() == "随机生成")
                                {
                                    // Row order matters: ForeachArray fills {1} from row 0, {2}
                                    // from row 1, {3} from row 2 and {4} from row 3. areaNames
                                    // must line up with row 0.
                                    string[][] jaggedArrays = { arry2, arry1, arry3, arry4 };
                                    list = Reshuffle(ForeachArray(jaggedArrays, thc, areaNames));
                                }
                                else
                                {
                                    // VldInt accepts any string Convert.ToInt32 can parse,
                                    // including negative numbers.
                                    if (!VldInt(this.txtSl.Text))
                                    {
                                        MessageBox.Show("自生成数量必须为数字", "提示");
                                        return;
                                    }

                                    string[][] jaggedArrays = { arry2, arry1, arry3, arry4 };

                                    list = Reshuffle(ForeachArray(jaggedArrays, thc, areaNames));
                                    // The combinations are shuffled again, then RandomSortList
                                    // keeps the first txtSl of them, each inserted at a random
                                    // position.
                                    list = RandomSortList(Reshuffle(list), Int32.Parse(this.txtSl.Text));
                                }

                                // Only one GyZhForm is opened at a time. A click while it is open
                                // only brings it forward, and the list just built is not used.
                                Form form = System.Windows.Forms.Application.OpenForms["GyZhForm"];
                                if (form == null || form.IsDisposed)
                                {
                                    // The new window becomes an MDI child of whichever form is
                                    // active at that moment.
                                    GyZhForm gyzh = new GyZhForm();
                                    System.Windows.Forms.Form[] MyChildren = this.MdiChildren;
                                    //进度框是子窗体
                                    gyzh.MdiParent = System.Windows.Forms.Form.ActiveForm;
                                    gyzh.list = list;
                                    gyzh.vMainStatus = vMainStatus;
                                    // Price is passed as plain text for 元, or as "price,unit" for
                                    // any other unit.
                                    if (cbxDW.SelectedItem.ToString() == "元")
                                    {
                                        gyzh.price = txtPrice.Text;
                                    }
                                    else
                                    {
                                        gyzh.price = txtPrice.Text + "," + cbxDW.SelectedItem.ToString();
                                    }
                                    gyzh.cid = CBox_Cate.SelectedValue.ToString();
                                    gyzh.kid = comboBox1.SelectedValue.ToString();


                                    //马蜂窝价格
                                    gyzh.deadline_remark = this.deadlineTxt.Text;
                                    gyzh.supply_total = this.supplyTxt.Text;
                                    gyzh.carriage_fee = this.carigeTxt.Text;
                                    gyzh.Show();

                                    // Re-enables the button, which the KeyUp checks below may have
                                    // disabled.
                                    Btn_AddTitle.Enabled = true;
                                }
                                else
                                {
                                    form.Activate();
                                    form.WindowState = FormWindowState.Normal;
                                }

                            }
                            else
                            {
                                MessageBox.Show("您已达到当前平台该日发帖上最大值，明天请继续", "提醒");
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("该平台暂时没有可做词条！", "提醒");
                }
            }
            else
            {
                MessageBox.Show("中字不能为空", "提示");
            }
        }

        string[] removeempty(string[] aa)
        {
            // Returns a new array with null and empty items dropped, keeping their order; items
            // holding only whitespace stay.
            List<string> LstValues = new List<string>();
            foreach (string str in aa)
                if (!string.IsNullOrEmpty(str))
                    LstValues.Add(str);

            aa = LstValues.ToArray();

            return aa;

        }



        /// <summary>
        /// 根据"{1}"来把二维数组拼接成List
        /// </summary>
        /// <param name="array">二维数组，每一行是一个单元</param>
        /// <returns></returns>
        public List<string> ForeachArray(string[][] array, string thc, string[] dq)
        {
            // Enumerates every combination of one item from each row like an odometer: index holds
            // the current position in each row, and the last row changes fastest. Rows
            // {A,B},{x,y},{""},{""} run A-x, A-y, B-x, B-y. Every row must hold at least one item,
            // which Btn_AddTitle ensures by putting "" in empty rows.
            List<string> result = new List<string>();
            int len = array.Length;
            int[] index = new int[len];
            for (int i = 0; i < index.Length; i++)
            {
                index[i] = 0;
            }
            // t counts how far left of the last row the carry search has moved; it goes back to 0
            // after a successful carry.
            int t = 0; //进位位
            bool flag = true;
            while (flag)
            {
                // flag stays false only when every index is on its row's last item, so the loop
                // ends right after that final combination is processed.
                flag = false;
                StringBuilder str = new StringBuilder();
                // "$mmm" marks the separator position. It becomes "※" and the region's area name
                // when the entry is added, the "text※area" form the posting window reads.
                string myStr = thc + "$mmm";
                for (int i = 0; i < index.Length; i++)
                {
                    if (index[i] != array[i].Length - 1)
                    {
                        flag = true;
                    }
                    if (i == 0)
                    {
                        if (!string.IsNullOrEmpty(array[i][index[i]]))
                        {
                            // Row 0 also fills "[地区]" with the area name at the same position, so
                            // dq must be at least as long as row 0.
                            myStr = myStr.Replace("{1}", array[i][index[i]]).Replace("[地区]", dq[index[i]]);
                        }


                    }
                    else if (i == 1)
                    {
                        if (!string.IsNullOrEmpty(array[i][index[i]]))
                        {
                            myStr = myStr.Replace("{2}", array[i][index[i]]);
                        }

                    }
                    else if (i == 2)
                    {
                        if (!string.IsNullOrEmpty(array[i][index[i]]))
                        {
                            myStr = myStr.Replace("{3}", array[i][index[i]]);
                        }
                    }
                    else if (i == 3)
                    {
                        if (!string.IsNullOrEmpty(array[i][index[i]]))
                        {
                            myStr = myStr.Replace("{4}", array[i][index[i]]);
                        }
                    }

                }

                // An entry is kept only when {2}, {3} and {4} are all filled; a placeholder whose
                // row item is "" stays in the text and drops the entry.
                if (!myStr.Contains("{2}") && !myStr.Contains("{3}") && !myStr.Contains("{4}"))
                {
                    try
                    {
                        // If building the entry throws, for example when dq is shorter than row 0,
                        // the entries gathered so far are returned at once.
                        result.Add((myStr.Replace("$mmm", "※" + dq[index[0]]).Replace("{1}", "").Replace("{2}", "").Replace("{3}", "")));

                    }
                    catch (Exception)
                    {
                        return result;

                    }
                }


                int k = array.Length - 1 - t;
                // If the current row can move on, it advances. Otherwise the search moves left to
                // the first row that can, advances it and resets every row to its right to 0. For
                // lengths {2,1,1,1}, (0,0,0,0) carries to (1,0,0,0).
                if (index[k] < array[k].Length - 1)//k是数组最高位的索引
                {
                    index[k]++; //让最高位循环
                }
                else
                {
                    while (k > 0) //爆一次表，进一位
                    {
                        t++;
                        k = array.Length - 1 - t;
                        if (index[k] < array[k].Length - 1)
                        {
                            index[k]++;
                            for (int i = k + 1; i < array.Length; i++)
                            {
                                index[i] = 0;
                            }
                            t = 0;
                            break;
                        }
                    }
                }

            }

            return result;
        }

        /// <summary>
        /// 判断输入的字符串是否是数字
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public static bool VldInt(string num)
        {
            try
            {
                // Convert.ToInt32 on a string accepts surrounding whitespace and a sign; any
                // format or overflow exception gives false.
                Convert.ToInt32(num);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 取出list中的前count个数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ListT">list</param>
        /// <param name="count">取值数</param>
        /// <returns></returns>
        public List<T> RandomSortList<T>(List<T> ListT, int count)
        {
            // Walks ListT in order, inserting each item at a random position of the new list, and
            // stops after count items. The check runs after the insert, so a count of 0 or less
            // still gives one item from a non-empty list. A count larger than the list returns
            // every item in shuffled order.
            Random random = new Random();
            List<T> newList = new List<T>();
            int i = 1;
            foreach (T item in ListT)
            {
                newList.Insert(random.Next(newList.Count + 1), item);
                i = i + 1;
                if (i > count)
                {
                    break;
                }
            }
            return newList;
        }
        /// <summary>
        /// 将集合顺序打乱
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="listtemp"></param>
        /// <returns></returns>
        public List<T> Reshuffle<T>(List<T> listtemp)
        {
            // In-place shuffle: step i swaps slot Count-1-i with a random slot from 0 up to that
            // position. Returns the same list object it was given.
            Random random = new Random();
            int low;
            T tempr;
            for (int i = 0; i < listtemp.Count; i++)
            {
                low = random.Next(0, listtemp.Count - i);
                tempr = listtemp[low];
                listtemp[low] = listtemp[listtemp.Count - 1 - i];
                listtemp[listtemp.Count - 1 - i] = tempr;
            }
            return listtemp;
        }
        /// <summary>
        /// 判断远程网络图片是否存在
        /// </summary>
        /// <param name="fileUrl"></param>
        /// <returns></returns>
        private bool RemoteFileExists(string fileUrl)
        {
            bool result = false;      //下载结果
            WebResponse response = null;
            try
            {
                // Any response counts as existing. A request that throws gives false, and
                // WebRequest throws for HTTP error statuses such as 404.
                WebRequest req = WebRequest.Create(fileUrl);
                response = req.GetResponse();
                result = response == null ? false : true;
            }
            catch (Exception)
            {
                result = false;
            }
            finally
            {
                if (response != null)
                {
                    response.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// 头节点
        /// </summary>
        public void TreeFirst()
        {
            bool xianshi = false;
            // Clearing the tree drops every check made so far, each time this method runs.
            this.treeView1.Nodes.Clear();     //首先清空一级节点    
            TreeNode Root = new TreeNode();
            Root.Text = "全部区域";
            // The empty Name keeps the root out of what TraverseNodes collects.
            Root.Name = "";
            DataRow[] dr = dtArea.Select("ClassLevel='0'");

            foreach (DataRow drRow in dr)   //循环取出数据表里一级节点数据    

            {
                // Every row here has ClassLevel 0, so this test always passes and xianshi depends
                // only on the AreaCmbx index; once true, it stays true for the rest of the loop.
                if (int.Parse(drRow["ClassLevel"].ToString()) != 1)
                {
                    if (AreaCmbx.SelectedIndex == 1 || AreaCmbx.SelectedIndex == 4 || AreaCmbx.SelectedIndex == 6 || AreaCmbx.SelectedIndex == 7 || AreaCmbx.SelectedIndex == 8 || AreaCmbx.SelectedIndex == 9 || AreaCmbx.SelectedIndex == 14 || AreaCmbx.SelectedIndex == 15 || AreaCmbx.SelectedIndex == 2)
                    {
                        xianshi = true;
                    }
                }

                TreeNode treenode = new TreeNode();//声明一个一级树节点对象    

                // With xianshi, the ClassCode is appended directly after the name in the displayed
                // text; Name always holds the bare name.
                treenode.Text = drRow["AreaName"].ToString().Trim() + (xianshi ? drRow["ClassCode"].ToString() : "");//取出节点的Text属性    
                treenode.Name = drRow["AreaName"].ToString().Trim();//取出节点的Name属性    
                // Tag holds ClassLevel, which AddTree uses as the ParentID when looking up
                // children.
                treenode.Tag = drRow["ClassLevel"].ToString().Trim();//取出节点的Tag属性    

                Root.Nodes.Add(treenode);//treenode作为rootnode的子节点。    
                // Index 1 shows the first-level regions only.
                if (AreaCmbx.SelectedIndex != 1)
                {
                    AddTree(treenode.Tag.ToString(), treenode);//把一级节点的值传出去    
                }
            }
            this.treeView1.Nodes.Add(Root);
            Root.Expand();//设置节点展开
        }

        /// <summary>
        /// 下级节点
        /// </summary>
        /// <param name="ParentID">一级节点值</param>
        /// <param name="tnode">树节点</param>
        public void AddTree(string ParentID, TreeNode tnode)
        {
            bool xianshi = false;
            // Children are the rows whose ParentID equals the given value, the parent node's Tag.
            DataRow[] dr = dtArea.Select("ParentID='" + ParentID + "'"); //取出一级节点所有的下级数据    
            foreach (DataRow drRow in dr)
            {
                // ClassLevelStr is read as a comma-separated chain of ClassCodes. A two- or
                // three-code length decides which ancestor names form the prefix Qx.
                string[] arry = drRow["ClassLevelStr"].ToString().Split(',');

                int len = arry.Length;
                string Qx = "";
                // A prefix from the chain's first code is added when that code is not "1" and
                // either the chain has two codes with index 2 to 5, or three codes with index 6 to
                // 17. A row with that ClassCode must exist, since the lookup takes element [0].
                if (arry[0] != "1" && (len == 2 && (AreaCmbx.SelectedIndex == 2 || AreaCmbx.SelectedIndex == 3 || AreaCmbx.SelectedIndex == 4 || AreaCmbx.SelectedIndex == 5) || (len == 3 && (AreaCmbx.SelectedIndex == 6 || AreaCmbx.SelectedIndex == 7 || AreaCmbx.SelectedIndex == 8 || AreaCmbx.SelectedIndex == 9 || AreaCmbx.SelectedIndex == 10 || AreaCmbx.SelectedIndex == 11 || AreaCmbx.SelectedIndex == 12 || AreaCmbx.SelectedIndex == 13 || AreaCmbx.SelectedIndex == 14 || AreaCmbx.SelectedIndex == 15 || AreaCmbx.SelectedIndex == 16 || AreaCmbx.SelectedIndex == 17))))
                {
                    if (AreaCmbx.SelectedIndex == 2 || AreaCmbx.SelectedIndex == 4 || AreaCmbx.SelectedIndex == 6 || AreaCmbx.SelectedIndex == 7 || AreaCmbx.SelectedIndex == 8 || AreaCmbx.SelectedIndex == 9 || AreaCmbx.SelectedIndex == 14 || AreaCmbx.SelectedIndex == 15)
                    {
                        xianshi = true;
                    }
                    else
                    {
                        xianshi = false;
                    }
                    //帮助去找上级
                    DataRow dr2 = dtArea.Select("ClassCode='" + arry[0] + "'")[0];
                    Qx = dr2["AreaName"].ToString().Trim() + (xianshi ? dr2["ClassCode"].ToString() : "");

                }
                // For three-code chains at these indices, the second code's name is appended to
                // the prefix as well, with its code when xianshi is set; that row must also exist.
                if (len == 3 && (AreaCmbx.SelectedIndex == 6 || AreaCmbx.SelectedIndex == 7 || AreaCmbx.SelectedIndex == 8 || AreaCmbx.SelectedIndex == 9 || AreaCmbx.SelectedIndex == 10 || AreaCmbx.SelectedIndex == 11 || AreaCmbx.SelectedIndex == 12 || AreaCmbx.SelectedIndex == 13 || AreaCmbx.SelectedIndex == 18 || AreaCmbx.SelectedIndex == 19 || AreaCmbx.SelectedIndex == 20 || AreaCmbx.SelectedIndex == 21))
                {
                    if (AreaCmbx.SelectedIndex == 6 || AreaCmbx.SelectedIndex == 7 || AreaCmbx.SelectedIndex == 11 || AreaCmbx.SelectedIndex == 12 || AreaCmbx.SelectedIndex == 18 || AreaCmbx.SelectedIndex == 21)
                    {
                        xianshi = true;
                    }
                    else
                    {
                        xianshi = false;
                    }

                    //帮助去找上级
                    DataRow dr2 = dtArea.Select("ClassCode='" + arry[1] + "'")[0];
                    Qx += dr2["AreaName"].ToString().Trim() + (xianshi ? dr2["ClassCode"].ToString() : "");

                }

                //图片显示省级
                if (len == 2 && arry[1] == drRow["ClassCode"].ToString())
                {
                    // Decides whether the row's own ClassCode follows its name when the row ends a
                    // two-code chain.
                    if (AreaCmbx.SelectedIndex == 2 || AreaCmbx.SelectedIndex == 5 || AreaCmbx.SelectedIndex == 22
                        || AreaCmbx.SelectedIndex == 6 || AreaCmbx.SelectedIndex == 7 || AreaCmbx.SelectedIndex == 11
                        || AreaCmbx.SelectedIndex == 12 || AreaCmbx.SelectedIndex == 18)
                    {
                        xianshi = true;
                    }
                    else
                    {
                        xianshi = false;
                    }
                }
                //图片显示市级
                else if (len == 3 && arry[2] == drRow["ClassCode"].ToString())
                {
                    // Same decision for a row that ends a three-code chain.
                    if (
                        AreaCmbx.SelectedIndex == 23 ||
                        AreaCmbx.SelectedIndex == 19 ||
                        AreaCmbx.SelectedIndex == 18 ||
                        AreaCmbx.SelectedIndex == 17 ||
                        AreaCmbx.SelectedIndex == 14 ||
                        AreaCmbx.SelectedIndex == 13 ||
                        AreaCmbx.SelectedIndex == 12 ||
                        AreaCmbx.SelectedIndex == 9 ||
                        AreaCmbx.SelectedIndex == 6
                        )
                    {
                        xianshi = true;
                    }
                    else
                    {
                        xianshi = false;
                    }
                }

                TreeNode treenode = new TreeNode();//声明一个二级树节点对象    

                // Text is prefix + name + optional code. For prefix "P" and name "C" with xianshi,
                // Text is "PC" followed by C's ClassCode, while Name stays "C". TraverseNodes puts
                // Text into {1} and Name after "※".
                treenode.Text = Qx + drRow["AreaName"].ToString().Trim() + (xianshi ? drRow["ClassCode"].ToString() : "");//取出节点的Text属性    
                treenode.Name = drRow["AreaName"].ToString().Trim();//取出节点的Name属性    
                treenode.Tag = drRow["ClassLevel"].ToString().Trim();//取出节点的Tag属性    

                tnode.Nodes.Add(treenode);
                // Recursion stops below this level at indices 0, 2, 3, 4, 5 and 22.
                if (AreaCmbx.SelectedIndex != 5 && AreaCmbx.SelectedIndex != 4 && AreaCmbx.SelectedIndex != 2 && AreaCmbx.SelectedIndex != 3 && AreaCmbx.SelectedIndex != 22 && AreaCmbx.SelectedIndex != 0)
                {
                    AddTree(treenode.Tag.ToString(), treenode);//把二级节点的值传出去    
                }
            }
        }

        /// <summary>
        /// The tree is built on a repaint of its group box while it is still empty; a later
        /// repaint keeps it and the regions checked in it.
        /// </summary>
        private void groupBox3_Paint(object sender, PaintEventArgs e)
        {
            if (treeView1.Nodes.Count == 0)
                TreeFirst();
        }

        private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {
            // Sets every descendant to the parent's state and puts the marker in each descendant's
            // Tag, checked or not. These Checked changes raise AfterCheck with Action Unknown,
            // which the handler ignores.
            foreach (TreeNode node in treeNode.Nodes)
            {
                node.Checked = nodeChecked;
                node.Tag = tag;
                if (node.Nodes.Count > 0)
                {
                    // If the current node has child nodes, call the CheckAllChildsNodes method recursively.
                    this.CheckAllChildNodes(node, nodeChecked);
                }
            }
        }
        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Only changes made by the user are handled; this also keeps the child updates below
            // from re-entering this handler.
            if (e.Action != TreeViewAction.Unknown)
            {
                TreeNode tn = e.Node;
                // The clicked node's Tag toggles between the marker and null rather than following
                // Checked.
                if (tn.Tag == null)
                    tn.Tag = tag;
                else
                    tn.Tag = null;
                if (e.Node.Nodes.Count > 0)
                {
                    /* Calls the CheckAllChildNodes method, passing in the current 
            Checked value of the TreeNode whose checked state changed. */
                    this.CheckAllChildNodes(e.Node, e.Node.Checked);
                }
                //用来控制父节点Tag的值
                bool isCheck = true;
                // The parent gets the marker only when every child under it, the clicked node
                // included, is checked; the parent's own Checked state is left as it is.
                if (e.Node.Parent != null)
                {
                    for (int i = 0; i < e.Node.Parent.Nodes.Count; i++)
                    {
                        if (!e.Node.Parent.Nodes[i].Checked)
                            isCheck = false;

                    }
                    if (isCheck)
                    {
                        e.Node.Parent.Tag = tag;
                    }
                    else
                    {
                        e.Node.Parent.Tag = null;
                    }
                }
            }
        }

        /// <summary>
        /// Appends {1}, the region placeholder, to the trimmed template.
        /// </summary>
        private void lbeldm_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtZh.Text))
            {
                txtZh.Text = "{1}";
            }
            else
            {
                txtZh.Text = txtZh.Text.Trim() + "{1}";
            }
        }

        /// <summary>
        /// Appends {2}, filled from the title lines.
        /// </summary>
        private void lbel1_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtZh.Text))
            {
                txtZh.Text = "{2}";
            }
            else
            {
                txtZh.Text = txtZh.Text.Trim() + "{2}";
            }
        }

        /// <summary>
        /// Appends {3}, filled from the txtHz lines.
        /// </summary>
        private void lbel2_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtZh.Text))
            {
                txtZh.Text = "{3}";
            }
            else
            {
                txtZh.Text = txtZh.Text.Trim() + "{3}";
            }

        }

        /// <summary>
        /// Appends {4}, filled from the txtZh2 lines.
        /// </summary>
        private void label12_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtZh.Text))
            {
                txtZh.Text = "{4}";
            }
            else
            {
                txtZh.Text = txtZh.Text.Trim() + "{4}";
            }
        }

        private void btnBqqk_Click(object sender, EventArgs e)
        {
            txtZh.Text = "";
        }

        private void cboxMo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The count box is shown only for 自生成, the only mode that reads it.
            if (this.cboxMo.SelectedItem.ToString() != "自生成")
            {
                label8.Visible = false;
                txtSl.Visible = false;
            }
            else
            {
                label8.Visible = true;
                txtSl.Visible = true;
            }
        }

        private void cbxQx_CheckedChanged(object sender, EventArgs e)
        {
            // Rebuilds the tree, dropping any checked regions.
            TreeFirst();
        }

        private void DeadLine_KeyUp(object sender, KeyEventArgs e)
        {
            string inValue = this.deadlineTxt.Text;
            // Reduces the input to digits, ASCII letters and CJK ideographs. The tests below run
            // on this reduced copy while the box keeps what was typed.
            inValue = Regex.Replace(inValue, @"[^0-9a-zA-Z\u4e00-\u9fa5]+", "");
            if (Regex.IsMatch(inValue, @"<[^>]*>") || Regex.IsMatch(inValue, @"^[\s　]+$") || Regex.IsMatch(inValue, @"url\s*(href)?=\s*([\'\""])((?!\<a\>).)*?\2"))
            {
                // On a match, the button is disabled and the box cleared. A later KeyUp without a
                // match in any of the four boxes enables the button again.
                Btn_AddTitle.Enabled = false;
                MessageBox.Show("输入的赠送时间含有htm标记，不得超过20个字符！", "警告");
                deadlineTxt.Text = "";
                return;
            }
            else
            {
                Btn_AddTitle.Enabled = true;
            }
        }

        private void CarigeTxt_KeyUp(object sender, KeyEventArgs e)
        {
            string inValue = this.carigeTxt.Text;
            // Same filter and tests as DeadLine_KeyUp, applied to the shipping-fee box.
            inValue = Regex.Replace(inValue, @"[^0-9a-zA-Z\u4e00-\u9fa5]+", "");
            if (Regex.IsMatch(inValue, @"<[^>]*>") || Regex.IsMatch(inValue, @"^[\s　]+$") || Regex.IsMatch(inValue, @"url\s*(href)?=\s*([\'\""])((?!\<a\>).)*?\2"))
            {
                Btn_AddTitle.Enabled = false;
                MessageBox.Show("输入的快递费信息含有htm标记，不得超过20个字符！", "警告");
                carigeTxt.Text = "";
                return;
            }
            else
            {
                Btn_AddTitle.Enabled = true;
            }
        }

        private void SupplyTxt_KeyUp(object sender, KeyEventArgs e)
        {
            string inValue = this.supplyTxt.Text;
            // Same filter and tests as DeadLine_KeyUp, applied to the supply box.
            inValue = Regex.Replace(inValue, @"[^0-9a-zA-Z\u4e00-\u9fa5]+", "");
            if (Regex.IsMatch(inValue, @"<[^>]*>") || Regex.IsMatch(inValue, @"^[\s　]+$") || Regex.IsMatch(inValue, @"url\s*(href)?=\s*([\'\""])((?!\<a\>).)*?\2"))
            {
                Btn_AddTitle.Enabled = false;
                MessageBox.Show("输入的剩余信息含有htm标记，不得超过20个字符！", "警告");
                supplyTxt.Text = "";
                return;
            }
            else
            {
                Btn_AddTitle.Enabled = true;
            }
        }

        private void TxtPrice_KeyUp(object sender, KeyEventArgs e)
        {
            // Same filter and tests as DeadLine_KeyUp, applied to the price box.
            string inputValue = this.txtPrice.Text;
            /**@desc 将输入值过滤汉字、字母、数字 */
            inputValue = Regex.Replace(inputValue, @"[^0-9a-zA-Z\u4e00-\u9fa5]+", "");

            /**＠desc 用户的输入值中如果含有hmtl标记，那么提示错误，不允许提交! */
            if (Regex.IsMatch(inputValue, @"<[^>]*>") || Regex.IsMatch(inputValue, @"^[\s　]+$") || Regex.IsMatch(inputValue, @"url\s*(href)?=\s*([\'\""])((?!\<a\>).)*?\2"))
            {
                Btn_AddTitle.Enabled = false;
                MessageBox.Show("输入的价格信息含有htm标记，不得超过20个字符！", "警告");
                txtPrice.Text = "";
                return;
            }
            else
            {
                Btn_AddTitle.Enabled = true;
            }
        }

        private void AreaCmbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the tree for the new display mode, dropping any checked regions.
            TreeFirst();
        }
    }
}
