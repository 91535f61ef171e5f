/*
 * Keeps a batch of "title※body" entries in a list window, stores them as pending rows for the
 * current member in a SQLite table, and publishes them one at a time through a web service on a
 * worker thread. On load, when sfjx is false, each entry in list becomes one row in the view and
 * one inserted record. When sfjx is true, the pending records are read back instead, together with
 * kid, cid, price and the three extra fields, and publishing starts at once. PostingThread runs
 * AddInfo, which walks the rows, updates each status and deletes stored records that are finished.
 * It ends by calling StopThread, which resets the buttons on the window's thread. Callers set
 * list, the shared field values and sfjx before the form loads.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Threading;
using System.Windows.Forms;
using System.Web;
using System.Collections.Generic;
using System.Linq;
using SyroRex.Common;
using SyroRex.newsoft;
using Sylavel.Json;
using System.Net;
using System.ComponentModel;
using System.Drawing;

namespace SyroRex.Release
{
    public class GyZhForm : Form
    {
        string vTxtTitlePath;
        string vTxtBasicPath;
        string db;
        /// <summary>
        /// AddInfo invokes this after each row with that row's title, the total row count and the
        /// 1-based row position.
        /// </summary>
        public GetMainStatusDelegate vMainStatus;
        bool IsStart;
        /// <summary>
        /// StartThread will not start a worker while this is true.
        /// </summary>
        bool IsAbort;
        /// <summary>
        /// The current worker; StopThread compares the calling thread with it to tell a call from
        /// the worker apart from a call from the window.
        /// </summary>
        Thread vThread;
        /// <summary>
        /// Each entry is split on ※: part 0 goes to the title column and part 1 to column 3. An
        /// entry without ※ makes index [1] throw.
        /// </summary>
        public List<string> list = new List<string>();
        /// <summary>
        /// One client for every call, so cookies set by one call are sent with the next.
        /// </summary>
        WebService w = new WebService();
        /// <summary>
        /// These strings are copied unchanged into every inserted record and every published
        /// article; kid and cid must parse as int in AddInfo.
        /// </summary>
        public string price;
        public string cid;
        public string kid;
        public string fbms;
        public bool sfjx = false;
        public string deadline_remark;
        public string carriage_fee;
        public string supply_total;
        private IContainer components = null;
        private ListView listViewTitle;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private Button Btn_Stop;
        private Button Btn_Add;
        private Panel panel1;
        private ContextMenuStrip ContextMenuTitle;
        private Button btnDl;

        public GyZhForm()
        {
            vTxtTitlePath = Program.vSoftPath + @"分类库\" + Program.vMember.username + @"\管易招呼915招聘分类.txt";
            vTxtBasicPath = Program.vSoftPath + @"分类库\" + Program.vMember.username + @"\管易招呼915招聘基本信息.txt";
            db = Program.vSoftPath + @"分类库\db.dll";
            IsStart = false;
            IsAbort = false;
            w.CookieContainer = new CookieContainer();
            // 120000 ms, so each web call may take up to two minutes.
            w.Timeout = 120000;
            InitializeComponent();
            // The worker thread sets list rows directly, which needs this check turned off.
            CheckForIllegalCrossThreadCalls = false;
        }

        //窗体加载事件
        void GyZhForm_Load(object sender, EventArgs e)
        {
            // False starts a new batch from list; true resumes from the records already stored for
            // this member.
            if (!sfjx)
            {
                if (list.Count > 0)
                {
                    List<string> fbright = list;//写入到分区有权限的数据

                    using (SQLiteConnection conn = new SQLiteConnection("data source=" + Utils.db + Utils.connstr))
                    {
                        conn.Open();
                        SQLiteCommand cmd = conn.CreateCommand();
                        //清空新的临时表
                        Utils.DeletePubDB(Utils.dbtableName, Program.vMember.id);
                        // Only deadline_remark is checked; when it is missing, all three extra
                        // columns are added together.
                        if (Utils.ExistNameField(Utils.dbtableName, "deadline_remark") == 0)
                        {
                            //增加字段
                            Utils.AddFieldToTable(Utils.dbtableName, "deadline_remark");
                            Utils.AddFieldToTable(Utils.dbtableName, "carriage_fee");
                            Utils.AddFieldToTable(Utils.dbtableName, "supply_total");
                        }
                        //检测表字段
                        if (Utils.ExistNameField(Utils.dbtableName, "area_name") == 0)
                        {
                            //增加字段
                            Utils.AddFieldToTable(Utils.dbtableName, "area_name");
                        }

                        // All inserts share one transaction: any failure rolls back the whole
                        // batch, while the list view keeps the rows it has already added; the
                        // error is logged and shown.
                        var tran = conn.BeginTransaction();
                        bool rolledBack = false;
                        try
                        {
                            // i runs from 1 and is used both as listid and as the ID column, so
                            // column 0 of a row names its stored record; DeleteTitleDB depends on
                            // this later.
                            for (int i = 1; i <= fbright.Count; i++)
                            {
                                // For example, the first entry "Cook※Shanghai" becomes the row {1,
                                // 未发布, Cook, Shanghai}.
                                listViewTitle.Items.Add(new ListViewItem((new string[] { i.ToString(), "未发布", fbright[i - 1].Trim().Split('※')[0], fbright[i - 1].Trim().Split('※')[1] })));

                                cmd.CommandText = @"INSERT INTO " + Utils.dbtableName + " (listid, title,body, kid, cid, money,isfb,uid,deadline_remark,carriage_fee,supply_total)" +
                                    " VALUES(@listid,@title,@body,@kid,@cid,@money,@isfb,@uid,@deadline_remark,@carriage_fee,@supply_total)";
                                cmd.Parameters.Add(new SQLiteParameter("@listid", i));
                                cmd.Parameters.Add(new SQLiteParameter("@title", fbright[i - 1].Trim().Split('※')[0]));
                                cmd.Parameters.Add(new SQLiteParameter("@body", fbright[i - 1].Trim().Split('※')[1]));
                                cmd.Parameters.Add(new SQLiteParameter("@isfb", "未发布"));
                                cmd.Parameters.Add(new SQLiteParameter("@kid", kid));
                                cmd.Parameters.Add(new SQLiteParameter("@cid", cid));
                                cmd.Parameters.Add(new SQLiteParameter("@money", price));
                                cmd.Parameters.Add(new SQLiteParameter("@uid", Program.vMember.id));
                                cmd.Parameters.Add(new SQLiteParameter("@deadline_remark", deadline_remark));
                                cmd.Parameters.Add(new SQLiteParameter("@carriage_fee", carriage_fee));
                                cmd.Parameters.Add(new SQLiteParameter("@supply_total", supply_total));
                                cmd.ExecuteNonQuery();
                            }
                        }
                        catch (Exception ex)
                        {
                            tran.Rollback();
                            rolledBack = true;
                            Utils.AddLog("保存发布列表失败！原因：", ex.ToString());
                            MessageBox.Show(string.Format("保存发布列表失败，本批次不能续发，失败原因：{0}", ex.Message), "提示");
                        }
                        finally
                        {
                            // Commits only when no insert threw; after a rollback the transaction
                            // is left alone.
                            if (!rolledBack)
                            {
                                tran.Commit();
                            }
                            conn.Close();
                        }
                    }
                }
            }
            else//将待发送数据显示在友帮云上
            {
                // GetTitlesDB fills the view and returns ※-separated fields read as cid, kid,
                // price, deadline_remark, carriage_fee and supply_total at indexes 0 to 5; fewer
                // than six parts throws here.
                string[] titleset = new SyroRex.Common.Utils().GetTitlesDB(listViewTitle, Utils.dbtableName, Program.vMember.id).Split('※');
                kid = titleset[1];
                cid = titleset[0];
                price = titleset[2];
                deadline_remark = titleset[3];
                carriage_fee = titleset[4];
                supply_total = titleset[5];
                // The refresh button stays off for a resumed batch, and publishing begins without
                // a click.
                btnDl.Enabled = false;
                StartThread();
            }
        }
        public void AddInfo()
        {
            try
            {

                DataTable dtUser = Utils.GetUserDB(Program.vMember.id);
                string fbday = DateTime.Now.ToString("yyyy-MM-dd");
                // Rows[0] requires the member to have a user record; a missing one throws and the
                // outer catch ends the run.
                string lastfbday = dtUser.Rows[0]["u_update_time"].ToString();
                // Dates are compared as yyyy-MM-dd strings; when the stored day is empty or
                // differs from today, it is set to today.
                if (string.IsNullOrEmpty(lastfbday) || !fbday.Equals(lastfbday))
                {
                    Utils.UpdateUserUpdateTimeDB(Program.vMember.id, fbday);

                }
                dtUser = Utils.GetUserDB(Program.vMember.id);
                int fbnum = 0;
                // fbnum is always 2 here, so each successful publish is followed by a 2 × 1000 =
                // 2000 ms pause.
                if (fbnum == 0)
                {
                    //没有登录都为两秒
                    fbnum = 2;
                }

                // Rows are visited in their current view order, which may be shuffled by
                // btnDl_Click.
                for (int i = 1; i <= listViewTitle.Items.Count; i++)
                {
                    // 发布中 is accepted as well, so a row left in that state by an aborted run is
                    // sent again; rows marked 发布成功 or 发布次数溢出 are skipped.
                    if ((listViewTitle.Items[i - 1].SubItems[1].Text == "未发布") || (listViewTitle.Items[i - 1].SubItems[1].Text == "发布中"))
                    {
                        listViewTitle.Items[i - 1].SubItems[1].Text = "发布中";
                        listViewTitle.EnsureVisible(i - 1);

                        listViewTitle.Items[i - 1].Selected = true;

                        // kid and cid are parsed for each row; column 3, which holds part 1 of the
                        // entry, is sent as area_name.
                        dt_channel_article article = new dt_channel_article()
                        {
                            title = listViewTitle.Items[i - 1].SubItems[2].Text.Trim(),
                            kid = int.Parse(kid),
                            cid = int.Parse(cid),
                            datatype = 1,
                            state = 0,
                            uid = Program.vMember.id,
                            area_name = listViewTitle.Items[i - 1].SubItems[3].Text.Trim(),
                            price = price,
                            deadline_remark = deadline_remark,
                            carriage_fee = carriage_fee,
                            supply_total = supply_total,
                        };
                        // Starts at -1, so a call that throws counts as an ordinary failure and
                        // the row falls back to 未发布.
                        int addtitle = -1;
                        try
                        {
                            addtitle = w.AddTitle(article);
                        }
                        catch (Exception ex)
                        {
                            Utils.AddLog("发布信息失败！原因：", ex.ToString());
                        }
                        string fname = listViewTitle.Items[i - 1].SubItems[2].Text;
                        // Any positive result is a success: the day count is updated, the stored
                        // record is deleted by the listid in column 0, and then the pause follows.
                        if (addtitle > 0)
                        {

                            listViewTitle.Items[i - 1].SubItems[1].Text = "发布成功";

                            Utils.UpdateUserDayNum(Program.vMember.id);
                            dtUser = Utils.GetUserDB(Program.vMember.id);


                            Utils.DeleteTitleDB(Utils.dbtableName, int.Parse(listViewTitle.Items[i - 1].SubItems[0].Text), Program.vMember.id);
                            Thread.Sleep(fbnum * 1000);
                        }
                        else if (addtitle == -2)
                        {
                            listViewTitle.Items[i - 1].SubItems[1].Text = "发布次数溢出";
                            Utils.DeleteTitleDB(Utils.dbtableName, int.Parse(listViewTitle.Items[i - 1].SubItems[0].Text), Program.vMember.id);
                        }
                        else
                        {
                            listViewTitle.Items[i - 1].SubItems[1].Text = "未发布";
                        }
                    }
                    // MainForm reloads the credits when the last row is reached.
                    if (vMainStatus != null) Invoke(vMainStatus, listViewTitle.Items[i - 1].SubItems[2].Text, listViewTitle.Items.Count, i);
                }
            }
            catch (Exception ex)
            {

                // Any exception here ends the whole loop, not only the current row; the rows after
                // it keep their status.
                Utils.AddLog("右键菜单中工作机会启动线程", ex.ToString());
            }
            finally
            {
                // Runs however the loop ends, so the buttons are always reset when the worker
                // finishes.
                StopThread();
            }
        }

        #region 线程处理 StartThread 启动线程
        /// <summary>
        /// 启动线程
        /// </summary>
        public void StartThread()
        {
            try
            {
                if (!IsAbort)
                {
                    // A new thread is made for each start; PostingThread marks it as a background
                    // thread.
                    vThread = new Thread(new ThreadStart(PostingThread));

                    vThread.Start();

                    // While a worker runs, only the stop button is enabled.
                    Btn_Add.Enabled = false;
                    Btn_Stop.Enabled = true;
                    btnDl.Enabled = false;
                    Init(false);
                }

                else
                {
                    MessageBox.Show("线程正在终止，请稍后...", "云推广");
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(string.Format("开始发布线程失败！\r\n错误原因：{0}", e.ToString()));
            }
        }
        #endregion

        #region 关闭线程 StopThread 关闭线程
        /// <summary>
        /// 关闭线程
        /// </summary>
        public void StopThread()
        {
            try
            {
                // The worker calls this as its last step: the buttons are reset on the window's
                // own thread (which may be waiting in Join below, or still in StartThread), and
                // the worker just ends.
                if (Thread.CurrentThread == vThread)
                {
                    BeginInvoke(new MethodInvoker(StopThread));
                    return;
                }
                // Reached from the window's thread with a live worker: Abort raises
                // ThreadAbortException in it, AddInfo's finally then posts another StopThread, and
                // Join waits for the worker to end before a one-second pause.
                if (vThread != null && vThread.IsAlive)
                {
                    vThread.Abort();
                    vThread.Join();

                    Thread.Sleep(1 * 1000);
                }

                Btn_Add.Enabled = true;
                Btn_Stop.Enabled = false;
                btnDl.Enabled = true;
                Init(true);
            }
            catch (Exception e)
            {
                // The exception text is searched for the localized message of an aborted thread;
                // in either branch the start button is re-enabled.
                if (!e.ToString().Contains("正在中止线程上执行的代码"))
                {
                    Btn_Add.Enabled = true;
                    Btn_Stop.Enabled = false;
                    btnDl.Enabled = true;
                }

                Btn_Add.Enabled = true;
                Init(true);
            }
        }
        #endregion

        #region 初始化按钮状态 Init
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="IsEnabled"></param>
        public void Init(bool IsEnabled)
        {
        }
        #endregion

        #region 随机打乱集合
        /// <summary>
        /// Inserts each item at a random index from 0 to the current count, giving a shuffled copy;
        /// the input is unchanged and an empty list gives an empty list. For example, with [1,2,3]:
        /// 1 gives [1], then 2 at index 0 gives [2,1], then 3 at index 1 gives [2,3,1].
        /// </summary>
        public List<T> RandomSortList<T>(List<T> ListT)
        {
            Random random = new Random();

            List<T> newList = new List<T>();
            foreach (T item in ListT)
            {
                newList.Insert(random.Next(newList.Count + 1), item);
            }
            return newList;
        }
        #endregion

        private void btnDl_Click(object sender, EventArgs e)
        {
            // The rows are reshuffled only in the view; each keeps in column 0 the list id its
            // stored row has.
            listViewTitle.Items.Clear();
            // The numbers 1 to list.Count are shuffled rather than the entries. For example, with
            // three entries the order [2,3,1] makes the first row show list[1] with ID 2, which is
            // its stored listid.
            List<int> fbright = this.RandomSortList<int>(Enumerable.Range(1, list.Count).ToList());//写入到分区有权限的数据：先将内容打乱，再将内容显示到窗口中

            // With an empty list the view is only cleared.
            if (list.Count > 0)
            {
                for (int i = 1; i <= fbright.Count; i++)
                {
                    string entry = list[fbright[i - 1] - 1];
                    listViewTitle.Items.Add(new ListViewItem((new string[] { fbright[i - 1].ToString(), "未发布", entry.Trim().Split('※')[0], entry.Trim().Split('※')[1] })));



                }
            }



        }

        #region Btn_Add_Click 按钮：发布工作机会
        /// <summary>
        /// 发布工作机会
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Add_Click(object sender, EventArgs e)
        {
            try
            {
                // Starting needs at least one row in the view, whether it came from the load or
                // from a refresh.
                if (listViewTitle.Items.Count > 0)
                {
                    StartThread();

                }
                else
                {
                    MessageBox.Show("请先选择标题数据源，以便于文章的发布!", "云推广");
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(string.Format("启动发布线程失败！\r\n错误原因：{0}", err.ToString()));
            }
        }
        #endregion

        #region Btn_Stop_Click 按钮：结束发布
        /// <summary>
        /// 结束发布
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Stop_Click(object sender, EventArgs e)
        {
            StopThread();
        }


        #endregion

        #region Dispose 释放资源
        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region InitializeComponent 注册控件

        /// <summary>
        /// The view has three column headers, so the fourth value of each row (part 1 of the entry)
        /// is held in the row but not shown.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GyZhForm));
            this.listViewTitle = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.Btn_Stop = new System.Windows.Forms.Button();
            this.Btn_Add = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ContextMenuTitle = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnDl = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewTitle
            // 
            this.listViewTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewTitle.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listViewTitle.FullRowSelect = true;
            this.listViewTitle.Location = new System.Drawing.Point(8, 8);
            this.listViewTitle.MultiSelect = false;
            this.listViewTitle.Name = "listViewTitle";
            this.listViewTitle.Size = new System.Drawing.Size(319, 407);
            this.listViewTitle.TabIndex = 12;
            this.listViewTitle.UseCompatibleStateImageBehavior = false;
            this.listViewTitle.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ID";
            this.columnHeader1.Width = 40;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "状态";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "工作机会";
            this.columnHeader3.Width = 200;
            // 
            // Btn_Stop
            // 
            this.Btn_Stop.Location = new System.Drawing.Point(233, 451);
            this.Btn_Stop.Name = "Btn_Stop";
            this.Btn_Stop.Size = new System.Drawing.Size(82, 30);
            this.Btn_Stop.TabIndex = 23;
            this.Btn_Stop.Text = "结束发布";
            this.Btn_Stop.UseVisualStyleBackColor = false;
            this.Btn_Stop.Click += new System.EventHandler(this.Btn_Stop_Click);
            // 
            // Btn_Add
            // 
            this.Btn_Add.Location = new System.Drawing.Point(130, 451);
            this.Btn_Add.Name = "Btn_Add";
            this.Btn_Add.Size = new System.Drawing.Size(82, 30);
            this.Btn_Add.TabIndex = 22;
            this.Btn_Add.Text = "开始发布";
            this.Btn_Add.UseVisualStyleBackColor = false;
            this.Btn_Add.Click += new System.EventHandler(this.Btn_Add_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.listViewTitle);
            this.panel1.Location = new System.Drawing.Point(2, 21);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(350, 418);
            this.panel1.TabIndex = 21;
            // 
            // ContextMenuTitle
            // 
            this.ContextMenuTitle.Name = "ContextMenuTitle";
            this.ContextMenuTitle.Size = new System.Drawing.Size(61, 4);
            // 
            // btnDl
            // 
            this.btnDl.Location = new System.Drawing.Point(31, 451);
            this.btnDl.Name = "btnDl";
            this.btnDl.Size = new System.Drawing.Size(82, 30);
            this.btnDl.TabIndex = 24;
            this.btnDl.Text = "刷新";
            this.btnDl.UseVisualStyleBackColor = false;
            this.btnDl.Click += new System.EventHandler(this.btnDl_Click);
            // 
            // GyZhForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(355, 502);
            this.Controls.Add(this.Btn_Stop);
            this.Controls.Add(this.Btn_Add);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnDl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(371, 540);
            this.MinimumSize = new System.Drawing.Size(371, 540);
            this.Name = "GyZhForm";
            this.Text = "管易招呼915招聘";
            this.Load += new System.EventHandler(this.GyZhForm_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Thread线程方法集

        /// <summary>
        /// 发布线程
        /// </summary>
        private void PostingThread()
        {
            // Set from inside the worker before any work, so a running publish does not keep the
            // process alive once the other threads have ended.
            vThread.IsBackground = true;
            AddInfo();
        }
        #endregion
    }
}
