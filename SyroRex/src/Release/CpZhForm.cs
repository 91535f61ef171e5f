/*
 * Takes a batch of "title※area" entries, queues them per member in the SQLite table tb_title, and
 * publishes each one through a web service call on a background thread, marking the outcome in the
 * list view. On load, a new batch (sfjx false) is written to the table and waits for the start
 * button. A resumed batch (sfjx true) is read back from the table together with its shared price,
 * category and freight fields, and publishing starts at once. StartThread runs AddInfo on the
 * worker, and AddInfo ends in a finally block that calls StopThread, the same method the stop
 * button uses. For a new batch the caller sets list, kid, cid, price and the other public fields
 * before the form loads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SyroRex.Common;
using SyroRex.newsoft;
using System.Net.Sockets;


namespace SyroRex.Release
{
    public partial class CpZhForm : Form
    {
        private string vTxtTitlePath;
        /// <summary>
        /// Path of the per-member Account.ini that GetBasicIni writes price, cid and fbms into.
        /// </summary>
        private string vTxtBasicPath;
        /// <summary>
        /// Called on the window's thread once per row by AddInfo, with the row's title, the row
        /// count and the 1-based row index.
        /// </summary>
        public GetMainStatusDelegate vMainStatus;
        private Boolean IsStart = false; 
        private Boolean IsAbort = false; 
        /// <summary>
        /// Worker running AddInfo; StopThread compares the current thread with it to tell a call
        /// from the worker apart from one on the window's thread.
        /// </summary>
        private Thread vThread; 
        /// <summary>
        /// Each entry is split on '※': the text before it becomes the title and the text after it
        /// the area name, and an entry without '※' throws when indexed.
        /// </summary>
        public List<string> list = new List<string>();
        WebService w = new WebService();
        /// <summary>
        /// Shared by every entry of the batch; kid and cid are parsed as integers for each publish,
        /// so a non-numeric value ends the run through AddInfo's outer catch.
        /// </summary>
        public string price;
        public string cid;
        public string kid;
        public string fbms;
        /// <summary>
        /// Selects the load path: false inserts list as a new queue, true resumes the queue already
        /// stored in tb_title.
        /// </summary>
        public bool sfjx =false;
        public string deadline_remark;  //到期备注
        public string carriage_fee;   //运费
        public string supply_total;  //货量
        public CpZhForm()
        {
            vTxtTitlePath = Program.vSoftPath + "\\Data\\" + Program.vMember.username + "\\config\\TxtTitle.txt";
            vTxtBasicPath = Program.vSoftPath + "\\Data\\" + Program.vMember.username + "\\config\\Account.ini";
            // The limit is 120 000 (2 × 60 × 1000); an exception from a call lands in AddInfo's
            // inner catch.
            w.Timeout = 2 * 60 * 1000;
            InitializeComponent();
            // The worker thread started in StartThread writes list rows directly, and this setting
            // stops WinForms from raising cross-thread errors for those writes.
            Control.CheckForIllegalCrossThreadCalls = false;
        }
        /// <summary>
        /// On the new-batch path an empty list does nothing, leaving the table untouched and the
        /// view empty.
        /// </summary>
        private void CpZhForm_Load(object sender, EventArgs e)
        {
            if (!sfjx)
            {
                if (list.Count > 0)
                {
                    List<string> listt = list;
                    // Pooling is off, so each open is a fresh connection that the using block
                    // disposes.
                    using (SQLiteConnection con = new SQLiteConnection("Data Source=" + Utils.db + ";Pooling=False;Max Pool Size=100"))  // 建立连接
                    {
                        con.Open();   // 打开连接
                        SQLiteCommand cmdtext = con.CreateCommand();     // 创建命令对象
                        Utils.DeletePubDB("tb_title", Program.vMember.id);
                        // The three freight-related columns are added together, keyed on
                        // deadline_remark alone, and price is checked on its own, so an older
                        // database file gains the columns the insert below names.
                        if (Utils.ExistNameField("tb_title", "deadline_remark") == 0)
                        {
                            Utils.AddFieldToTable("tb_title", "deadline_remark");
                            Utils.AddFieldToTable("tb_title", "carriage_fee");
                            Utils.AddFieldToTable("tb_title", "supply_total");
                        }
                        if (Utils.ExistNameField("tb_title", "price") == 0)
                        {
                            Utils.AddFieldToTable("tb_title", "price");
                        }
                        // Every row is inserted in one transaction. If any insert throws, the
                        // rollback leaves the queue empty rather than half filled, and the error
                        // is logged and shown.
                        DbTransaction ts = con.BeginTransaction();
                        try
                        {
                            // tid runs 1..n in list order, and the view's first column shows the
                            // same number, which AddInfo later uses to delete the row it
                            // published.
                            for (int i = 1; i <= listt.Count; i++)
                            {
                                // The row carries four texts for three columns, so the area name
                                // sits in a hidden fourth subitem that AddInfo reads back.
                                listViewTitle.Items.Add(new ListViewItem(new string[] { i.ToString(), "", listt[i - 1].Trim().Split('※')[0], listt[i - 1].Trim().Split('※')[1] }));
                                cmdtext.CommandText = "Insert Into tb_title(tid,title,area_name,state,kid,cid,price,uid,deadline_remark,carriage_fee,supply_total) Values(@tid,@title,@area_name,@state,@kid,@cid,@price,@uid,@deadline_remark,@carriage_fee,@supply_total)";
                                cmdtext.Parameters.Add(new SQLiteParameter("@tid", i));
                                cmdtext.Parameters.Add(new SQLiteParameter("@title", listt[i - 1].Trim().Split('※')[0]));
                                cmdtext.Parameters.Add(new SQLiteParameter("@area_name", listt[i - 1].Trim().Split('※')[1]));
                                cmdtext.Parameters.Add(new SQLiteParameter("@state", ""));
                                cmdtext.Parameters.Add(new SQLiteParameter("@kid", kid));
                                cmdtext.Parameters.Add(new SQLiteParameter("@cid", cid));
                                cmdtext.Parameters.Add(new SQLiteParameter("@price", price));
                                cmdtext.Parameters.Add(new SQLiteParameter("@uid", Program.vMember.id));
                                cmdtext.Parameters.Add(new SQLiteParameter("@deadline_remark", deadline_remark));
                                cmdtext.Parameters.Add(new SQLiteParameter("@carriage_fee", carriage_fee));
                                cmdtext.Parameters.Add(new SQLiteParameter("@supply_total", supply_total));
                                cmdtext.ExecuteNonQuery();          // 执行Sql语句
                            }
                            ts.Commit();
                        }
                        catch (Exception ex)
                        {
                            ts.Rollback();
                            Utils.AddLog("保存发布列表失败！原因：", ex.ToString());
                            MessageBox.Show(string.Format("保存发布列表失败，本批次不能续发，失败原因：{0}", ex.Message), "提示");
                        }
                        finally
                        {
                            con.Close();  // 关闭连接
                        }
                    }
                }
            }
            else
            {
                // The returned string is split on '※' and its parts read as cid, kid, price,
                // deadline_remark, carriage_fee and supply_total in that order; fewer than six
                // parts throws here.
                string ret = new Utils().GetTitlesDB(listViewTitle, "tb_title", Program.vMember.id);
                string[] arrCode = ret.Split('※');
                kid = arrCode[1];
                cid = arrCode[0];
                price = arrCode[2];
                deadline_remark = arrCode[3];
                carriage_fee = arrCode[4];
                supply_total = arrCode[5];
                btnDl.Enabled = false;
                // Publishing resumes without a click, and the loader button stays off so the
                // stored order is not replaced.
                StartThread();
            }
        }
        /// <summary>
        /// Stores price, cid and fbms in Account.ini under keys of the same names; a failure is
        /// only logged.
        /// </summary>
        public void GetBasicIni()
        {
            try
            {
                ini.Write(vTxtBasicPath, "price", price);
                ini.Write(vTxtBasicPath, "cid", cid);
                ini.Write(vTxtBasicPath, "fbms", fbms);

            }
            catch (Exception ex)
            {
                Utils.AddLog("读取账户配置文件Account.ini错误！", "失败原因：" + ex.ToString());
            }
        }
        /// <summary>
        /// Runs on the worker thread. Rows whose status is empty or the in-progress text are sent,
        /// and rows already marked as published or existing are skipped, so a run started again
        /// after a stop carries on where it left off.
        /// </summary>
        public void AddInfo()
        {
            try
            {
                DataTable vDbUser = Utils.GetUserDB(Program.vMember.id);
                // The day is kept as a formatted date string, and the stored u_update_time is
                // overwritten only when it is empty or differs from today's.
                string nowtime = System.DateTime.Now.ToString("yyyy年MM月dd日");
                string updatetime = vDbUser.Rows[0]["u_update_time"].ToString();
                if (string.IsNullOrEmpty(updatetime) || !nowtime.Equals(updatetime))
                {
                    Utils.UpdateUserUpdateTimeDB(Program.vMember.id, nowtime);
                }
                vDbUser = Utils.GetUserDB(Program.vMember.id);
                // The pause after each successful publish is fixed at 2 seconds.
                int sleeptime = 0;
                if (sleeptime == 0)
                {
                    sleeptime = 2;
                }
                for (int i = 1; i <= listViewTitle.Items.Count; i++)
                {
                    // The in-progress text is included so a row interrupted by a stop is retried.
                    if (listViewTitle.Items[i - 1].SubItems[1].Text == "" || listViewTitle.Items[i - 1].SubItems[1].Text == "发布中...")
                    {
                        listViewTitle.Items[i - 1].SubItems[1].Text = "发布中...";
                        listViewTitle.EnsureVisible(i - 1);
                        listViewTitle.Items[i - 1].Selected = true;
                        // kid and cid are parsed for every row; datatype 2 and state 0 are the
                        // same for all entries.
                        dt_channel_article model = new newsoft.dt_channel_article()
                        {
                            title = listViewTitle.Items[i - 1].SubItems[2].Text.Trim(),
                            kid = int.Parse(kid),
                            cid = int.Parse(cid),
                            datatype = 2,
                            state = 0,
                            uid = Program.vMember.id,
                            area_name = listViewTitle.Items[i - 1].SubItems[3].Text.Trim(),
                            price = price,
                            deadline_remark = deadline_remark,
                            carriage_fee = carriage_fee,
                            supply_total = supply_total
                        };
                        // -1 stays when the call throws, which falls to the last branch and clears
                        // the status so the row is tried again on the next run.
                        int ret = -1;
                        try
                        {
                            ret = w.AddTitle(model);//调用接口发布信息
                        }
                        catch (Exception ex)
                        {
                            Utils.AddLog("发布信息失败！原因：", ex.ToString());
                        }
                        // A positive result counts as published: the day count is raised, the row
                        // is removed from tb_title by the tid in column 0, and the worker pauses.
                        // Example: a successful row showing tid 4 deletes tid 4 for this member.
                        if (ret>0)
                        {
                            listViewTitle.Items[i - 1].SubItems[1].Text = "成功";
                            Utils.UpdateUserDayNum(Program.vMember.id);
                            DataTable vDbUser1 = Utils.GetUserDB(Program.vMember.id);
                            Utils.DeleteTitleDB("tb_title", int.Parse(listViewTitle.Items[i - 1].SubItems[0].Text), Program.vMember.id);
                            Thread.Sleep(sleeptime * 1000);//延时 
                        }
                        else if(ret==-2)
                        {
                            // The row is removed from the queue as after a success, but the day
                            // count and the pause are skipped.
                            listViewTitle.Items[i-1].SubItems[1].Text = "已有";
                            Utils.DeleteTitleDB("tb_title", int.Parse(listViewTitle.Items[i - 1].SubItems[0].Text), Program.vMember.id);
                        }
                        else
                        {
                            listViewTitle.Items[i - 1].SubItems[1].Text = "";
                        }
                    }
                    // MainForm reloads the credits when the last row is reached.
                    if (vMainStatus != null) Invoke(vMainStatus, listViewTitle.Items[i - 1].SubItems[2].Text, listViewTitle.Items.Count, i);
                }
            }
            catch (Exception ex)
            {
                // Any exception outside the per-call try, such as a failed int.Parse or the abort
                // from StopThread, ends the whole run here.
                Utils.AddLog("导入图文信息失败！原因：", ex.ToString());
            }
            finally
            {
                // Runs also after an abort, so the buttons are reset through the BeginInvoke path
                // in StopThread.
                StopThread();
            }
        }
        /// <summary>
        /// Called from the window's thread, since it sets the buttons directly.
        /// </summary>
        public void StartThread()
        {
            try
            {
                if (!IsAbort)
                {
                    // The lambda reads vThread only after Start, by which time the field holds
                    // this thread; as a background thread it does not keep the process alive on
                    // exit.
                    vThread = new Thread(() => { vThread.IsBackground = true; AddInfo(); });
                    vThread.Start();
                    Btn_Add.Enabled = false;
                    Btn_Stop.Enabled = true;
                    btnDl.Enabled = false;
                    Init(false);
                }
                else
                {
                    // Shown when IsAbort is set, in place of starting a run.
                    MessageBox.Show("当前任务会在本F9平台的所有任务执行完成后自动恢复执行，无需手动继续执行。", "提示");
                }
            }
            catch (Exception eo)
            {
                MessageBox.Show(string.Format("启动线程时发生错误，失败原因：{0}", eo.ToString()));
            }
        }
        public void StopThread()
        {
            try
            {
                // The worker calls this as its last step: the buttons are reset on the window's
                // own thread (which may be waiting in Join below), and the worker just ends.
                if (Thread.CurrentThread == vThread)
                {
                    BeginInvoke(new MethodInvoker(StopThread));
                    return;
                }
                if (vThread != null && vThread.IsAlive)
                {
                    // Abort raises ThreadAbortException in the worker, whose catch logs it and
                    // whose finally queues another StopThread call; Join waits for the worker to
                    // end, and the queued call later finds the thread dead and only resets the
                    // buttons.
                    vThread.Abort();
                    vThread.Join();
                    System.Threading.Thread.Sleep(1000);
                }
                Btn_Add.Enabled = true;
                Btn_Stop.Enabled = false;
                btnDl.Enabled = true;
                Init(true);
            }
            catch (Exception ex)
            {
                // When the exception text lacks the fixed message, the stop button is also
                // disabled and the loader enabled; in every case the start button is re-enabled.
                if (!ex.ToString().Contains("正常终止时抛出。"))
                {
                    Btn_Add.Enabled = true;
                    Btn_Stop.Enabled = false;
                    btnDl.Enabled = true;
                }
                Btn_Add.Enabled = true;
                Init(true);
            }
        }
        public void Init(Boolean IsEnabled)
        {
        }
        /// <summary>
        /// Builds a random permutation by inserting each item at a random index from 0 to the
        /// current count. Example: for [1,2,3], 1 goes to index 0, 2 to 0 or 1, and 3 to 0, 1 or 2,
        /// giving each of the six orders the same chance.
        /// </summary>
        public List<T> RandomSortList<T>(List<T> ListT)
        {
            // A new Random per call; the input list is left as it is.
            Random random = new Random();
            List<T> newList = new List<T>();
            foreach (T item in ListT)
            {
                newList.Insert(random.Next(newList.Count + 1), item);
            }
            return newList;
        }

        /// <summary>
        /// Rebuilds only the view from list; tb_title is not touched, and an empty list leaves the
        /// view empty.
        /// </summary>
        private void btnDl_Click(object sender, EventArgs e)
        {
            listViewTitle.Items.Clear();
            List<int> ListT = new List<int>();
            // Reloading shuffles only the list view. Each row keeps in its first column the tid
            // its entry is queued under in tb_title, so a later delete by tid matches the title
            // shown.
            ListT = RandomSortList(Enumerable.Range(1, list.Count).ToList());
            if (list.Count > 0)
            {
                // Example: with three entries and order [2,3,1], the first row shows tid 2 and the
                // text of list[1].
                for (int i = 1; i <= ListT.Count; i++)
                {
                    string entry = list[ListT[i - 1] - 1];
                    listViewTitle.Items.Add(new ListViewItem(new string[] { ListT[i - 1].ToString(), "", entry.Trim().Split('※')[0], entry.Trim().Split('※')[1] }));
                }
            }
        }
        /// <summary>
        /// Publishing needs at least one row in the view; otherwise the user is asked to load
        /// first.
        /// </summary>
        private void Btn_Add_Click(object sender, EventArgs e)
        {
            try
            {
                if (listViewTitle.Items.Count > 0)
                {
                    StartThread();
                }
                else
                {
                    MessageBox.Show("请先加载信息，再发布！", "提示");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("发布时发生错误，失败原因：{0}", ex.ToString()));
            }
        }
        /// <summary>
        /// Works whether or not a worker is running: with no live thread it only resets the
        /// buttons.
        /// </summary>
        private void Btn_Stop_Click(object sender, EventArgs e)
        {
            StopThread();
        }
    }
}
