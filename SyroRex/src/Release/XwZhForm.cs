/*
 * Takes a batch of "title※area" entries, shows them in a list view and stores them per member in a
 * SQLite table. It then posts each row to a web service on a background thread, writing each row's
 * progress into its status column. When sfjx is false the entries come from the public list field
 * and are inserted in one transaction. When it is true the rows and the kid/cid/price settings are
 * read back from the table and posting starts at once. The caller must set list, kid, cid and the
 * price fields before the form loads. The first column of each row is the record id that AddInfo
 * later deletes by.
 */
namespace SyroRex.Release
{
    using SyroRex;
    using SyroRex.Common;
    using SyroRex.newsoft;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SQLite;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public class XwZhForm : Form
    {
        private string vTxtTitlePath;
        /// <summary>
        /// Per-user settings file that GetBasicIni writes cid and fbms into.
        /// </summary>
        private string vTxtBasicPath;
        /// <summary>
        /// Invoked on the window thread once per row with the row's title, the total row count and
        /// the 1-based row index.
        /// </summary>
        public GetMainStatusDelegate vMainStatus;
        private bool IsStart;
        /// <summary>
        /// StartThread launches a worker only while this is false.
        /// </summary>
        private bool IsAbort;
        /// <summary>
        /// The single worker running AddInfo; StopThread compares the calling thread against it to
        /// tell whether the worker itself is calling.
        /// </summary>
        private Thread vThread;
        /// <summary>
        /// Each entry is split on '※' into title and area, so an entry without '※' throws
        /// IndexOutOfRangeException when it is read.
        /// </summary>
        public List<string> list;
        public string kid;
        public string cid;
        public string fbms;
        /// <summary>
        /// Selects the load path: false stores a new batch from list, true resumes from rows
        /// already stored.
        /// </summary>
        public bool sfjx;
        public string price;
        public string deadline_remark;
        public string carriage_fee;
        public string supply_total;
        private SyroRex.newsoft.WebService w;
        private IContainer components;
        private Button btnDl;
        private ListView listViewTitle;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private Button Btn_Stop;
        private Button Btn_Add;
        private Panel panel1;
        private ContextMenuStrip ContextMenuTitle;

        public XwZhForm()
        {
            Protection.RuntimeGuard.Initialize();
            this.vTxtTitlePath = Program.vSoftPath + Protection.StringTable.Get(0x10e6) + Program.vMember.username + Protection.StringTable.Get(0x113a);
            this.vTxtBasicPath = Program.vSoftPath + Protection.StringTable.Get(0x10e6) + Program.vMember.username + Protection.StringTable.Get(0x645c);
            this.IsStart = false;
            this.IsAbort = false;
            this.list = new List<string>();
            this.sfjx = false;
            // One client shared by every AddTitle call the worker makes.
            this.w = new SyroRex.newsoft.WebService();
            this.components = null;
            // Timeout is in milliseconds: each web call may block the worker for up to two
            // minutes.
            this.w.Timeout = 120000;
            this.InitializeComponent();
            // The worker thread updates the list view directly, which works only because
            // cross-thread checks are turned off here.
            Control.CheckForIllegalCrossThreadCalls = false;
        }

        /// <summary>
        /// Rebuilds the view from this.list and gives every row the initial status again, so all
        /// rows can be posted on the next run.
        /// </summary>
        private void btnDl_Click(object sender, EventArgs e)
        {
            this.listViewTitle.Items.Clear();
            List<int> list = new List<int>();
            // Only the displayed order is shuffled. this.list keeps its order, and each row keeps
            // in its first column the record id its entry is stored under.
            list = this.RandomSortList<int>(Enumerable.Range(1, this.list.Count).ToList());
            if (this.list.Count > 0)
            {
                // Example with three entries: the shuffled ids might be [2,3,1], so row 1 shows id
                // 2 with this.list[1], row 2 shows id 3 with this.list[2], and row 3 shows id 1
                // with this.list[0].
                for (int i = 1; i <= list.Count; i++)
                {
                    string[] items = new string[] { list[i - 1].ToString(), Protection.StringTable.Get(0x2d2), null, null };
                    items[2] = this.list[list[i - 1] - 1].Trim().Split(new char[] { '※' })[0];
                    items[3] = this.list[list[i - 1] - 1].Trim().Split(new char[] { '※' })[1];
                    this.listViewTitle.Items.Add(new ListViewItem(items));
                }
            }
        }

        /// <summary>
        /// Posting starts only when the view has rows; any exception from StartThread is shown to
        /// the user rather than thrown.
        /// </summary>
        private void Btn_Add_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.listViewTitle.Items.Count > 0)
                {
                    this.StartThread();
                }
                else
                {
                    MessageBox.Show(Protection.StringTable.Get(0x37ae), Protection.StringTable.Get(0xda4));
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(string.Format(Protection.StringTable.Get(0x37c4), exception.ToString()));
            }
        }

        private void Btn_Stop_Click(object sender, EventArgs e)
        {
            this.StopThread();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A failed write is logged and swallowed, so callers get no sign that the file was not
        /// updated.
        /// </summary>
        public void GetBasicIni()
        {
            try
            {
                ini.Write(this.vTxtBasicPath, Protection.StringTable.Get(0x36e6), this.cid);
                ini.Write(this.vTxtBasicPath, Protection.StringTable.Get(0x36f6), this.fbms);
            }
            catch (Exception exception)
            {
                SyroRex.Common.Utils.AddLog(Protection.StringTable.Get(0x3708), Protection.StringTable.Get(0x6618) + exception.ToString());
            }
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(XwZhForm));
            this.listViewTitle = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.Btn_Stop = new Button();
            this.Btn_Add = new Button();
            this.panel1 = new Panel();
            this.ContextMenuTitle = new ContextMenuStrip(this.components);
            this.btnDl = new Button();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.listViewTitle.BorderStyle = BorderStyle.FixedSingle;
            this.listViewTitle.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2, this.columnHeader3 });
            this.listViewTitle.FullRowSelect = true;
            this.listViewTitle.Location = new System.Drawing.Point(8, 8);
            this.listViewTitle.MultiSelect = false;
            this.listViewTitle.Name = Protection.StringTable.Get(0x37d8);
            this.listViewTitle.Size = new System.Drawing.Size(333, 407);
            this.listViewTitle.TabIndex = 12;
            this.listViewTitle.UseCompatibleStateImageBehavior = false;
            this.listViewTitle.View = View.Details;
            this.columnHeader1.Text = Protection.StringTable.Get(0x349a);
            this.columnHeader1.Width = 40;
            this.columnHeader2.Text = Protection.StringTable.Get(0x3202);
            this.columnHeader3.Text = Protection.StringTable.Get(0x37f6);
            this.columnHeader3.Width = 200;
            this.Btn_Stop.Location = new System.Drawing.Point(233, 451);
            this.Btn_Stop.Name = Protection.StringTable.Get(0x37fe);
            this.Btn_Stop.Size = new System.Drawing.Size(82, 30);
            this.Btn_Stop.TabIndex = 31;
            this.Btn_Stop.Text = Protection.StringTable.Get(0x3812);
            this.Btn_Stop.UseVisualStyleBackColor = false;
            this.Btn_Stop.Click += new EventHandler(this.Btn_Stop_Click);
            this.Btn_Add.Location = new System.Drawing.Point(130, 451);
            this.Btn_Add.Name = Protection.StringTable.Get(0x381e);
            this.Btn_Add.Size = new System.Drawing.Size(82, 30);
            this.Btn_Add.TabIndex = 30;
            this.Btn_Add.Text = Protection.StringTable.Get(0x3830);
            this.Btn_Add.UseVisualStyleBackColor = false;
            this.Btn_Add.Click += new EventHandler(this.Btn_Add_Click);
            this.panel1.Controls.Add(this.listViewTitle);
            this.panel1.Location = new System.Drawing.Point(2, 21);
            this.panel1.Name = Protection.StringTable.Get(0xfa0);
            this.panel1.Size = new System.Drawing.Size(350, 418);
            this.panel1.TabIndex = 29;
            this.ContextMenuTitle.Name = Protection.StringTable.Get(0x383c);
            this.ContextMenuTitle.Size = new System.Drawing.Size(61, 4);
            this.btnDl.Location = new System.Drawing.Point(31, 451);
            this.btnDl.Name = Protection.StringTable.Get(0x3860);
            this.btnDl.Size = new System.Drawing.Size(82, 30);
            this.btnDl.TabIndex = 32;
            this.btnDl.Text = Protection.StringTable.Get(0x386e);
            this.btnDl.UseVisualStyleBackColor = false;
            this.btnDl.Click += new EventHandler(this.btnDl_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(355, 502);
            base.Controls.Add(this.Btn_Stop);
            base.Controls.Add(this.Btn_Add);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.btnDl);
            base.Icon = (Icon)resources.GetObject(Protection.StringTable.Get(0x10c0));
            base.MaximumSize = new System.Drawing.Size(371, 540);
            base.Name = Protection.StringTable.Get(0x1356);
            this.Text = Protection.StringTable.Get(0x663a);
            base.Load += new EventHandler(this.XwZhForm_Load);
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        public void Init(bool IsEnabled)
        {
        }

        /// <summary>
        /// Runs on the worker thread and walks the rows in view order, so a shuffled view is posted
        /// in its shuffled order.
        /// </summary>
        public void AddInfo()
        {
            try
            {
                DataTable userDB = SyroRex.Common.Utils.GetUserDB(Program.vMember.id);
                string fbday = DateTime.Now.ToString(Protection.StringTable.Get(0x3738));
                string lastfbday = userDB.Rows[0][Protection.StringTable.Get(0x374c)].ToString();
                // The member record's stored date is rewritten only when it is empty or differs
                // from today's date in the looked-up format.
                if (string.IsNullOrEmpty(lastfbday) || !fbday.Equals(lastfbday))
                {
                    SyroRex.Common.Utils.UpdateUserUpdateTimeDB(Program.vMember.id, fbday);
                }
                userDB = SyroRex.Common.Utils.GetUserDB(Program.vMember.id);
                // fbnum is fixed at 2 and sets the pause after each successful post.
                int fbnum = 0;
                if (fbnum == 0)
                {
                    fbnum = 2;
                }
                for (int i = 1; i <= this.listViewTitle.Items.Count; i++)
                {
                    // Only rows still in the initial or in-progress status are posted. Rows marked
                    // done or rejected are skipped on a later run. A row left in progress by a
                    // stopped run is tried again.
                    if ((this.listViewTitle.Items[i - 1].SubItems[1].Text == Protection.StringTable.Get(0x2d2)) || (this.listViewTitle.Items[i - 1].SubItems[1].Text == Protection.StringTable.Get(0x3766)))
                    {
                        this.listViewTitle.Items[i - 1].SubItems[1].Text = Protection.StringTable.Get(0x3766);
                        this.listViewTitle.EnsureVisible(i - 1);
                        this.listViewTitle.Items[i - 1].Selected = true;
                        // kid and cid go through int.Parse, so a non-numeric value throws here;
                        // the outer catch then ends the whole run rather than just this row.
                        dt_channel_article article = new dt_channel_article {
                            title = this.listViewTitle.Items[i - 1].SubItems[2].Text.Trim(),
                            kid = int.Parse(this.kid),
                            cid = int.Parse(this.cid),
                            datatype = 3,
                            state = 0,
                            uid = Program.vMember.id,
                            area_name = this.listViewTitle.Items[i - 1].SubItems[3].Text.Trim(),
                            price = this.price,
                            deadline_remark = this.deadline_remark,
                            carriage_fee = this.carriage_fee,
                            supply_total = this.supply_total
                        };
                        // Keeping -1 when AddTitle throws sends the row to the final else branch,
                        // so a failed call puts the row back in the initial status for a later
                        // run.
                        int result = -1;
                        try
                        {
                            result = this.w.AddTitle(article);
                        }
                        catch (Exception exception)
                        {
                            SyroRex.Common.Utils.AddLog("发布信息失败！原因：", exception.ToString());
                        }
                        // A positive result counts toward the member's daily total and deletes the
                        // stored record whose id sits in column 0, so the row is not resumed
                        // again.
                        if (result > 0)
                        {
                            this.listViewTitle.Items[i - 1].SubItems[1].Text = Protection.StringTable.Get(0x3772);
                            SyroRex.Common.Utils.UpdateUserDayNum(Program.vMember.id);
                            userDB = SyroRex.Common.Utils.GetUserDB(Program.vMember.id);
                            SyroRex.Common.Utils.DeleteTitleDB(Protection.StringTable.Get(0x130a), int.Parse(this.listViewTitle.Items[i - 1].SubItems[0].Text), Program.vMember.id);
                            // fbnum is always 2 at this point, so the pause is 2 * 1000 = 2000 ms.
                            Thread.Sleep(fbnum * 1000);
                        }
                        else if (result == -2)
                        {
                            this.listViewTitle.Items[i - 1].SubItems[1].Text = Protection.StringTable.Get(0x377e);
                            SyroRex.Common.Utils.DeleteTitleDB(Protection.StringTable.Get(0x130a), int.Parse(this.listViewTitle.Items[i - 1].SubItems[0].Text), Program.vMember.id);
                        }
                        else
                        {
                            this.listViewTitle.Items[i - 1].SubItems[1].Text = Protection.StringTable.Get(0x2d2);
                        }
                    }
                    // MainForm reloads the credits when the last row is reached.
                    if (this.vMainStatus != null) this.Invoke(this.vMainStatus, this.listViewTitle.Items[i - 1].SubItems[2].Text, this.listViewTitle.Items.Count, i);
                }
            }
            catch (Exception exception)
            {
                SyroRex.Common.Utils.AddLog(Protection.StringTable.Get(0x6632), exception.ToString());
            }
            finally
            {
                // Reached on success and on error alike, so the buttons are reset whenever the
                // worker finishes.
                this.StopThread();
            }
        }

        /// <summary>
        /// Builds the shuffle by inserting each item at a random index from 0 to the current count.
        /// For a, b, c: a gives [a], then b at index 0 gives [b,a], then c at index 1 gives
        /// [b,c,a]. The input list is left unchanged.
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

        public void StartThread()
        {
            try
            {
                if (!this.IsAbort)
                {
                    // The lambda reads the vThread field, which is assigned before Start runs.
                    // IsBackground is set from inside the worker once it starts.
                    this.vThread = new Thread(() => {
                        this.vThread.IsBackground = true;
                        this.AddInfo();
                    });
                    this.vThread.Start();
                    // While a run is active, only Stop stays enabled, so neither a second start
                    // nor a reshuffle can change the rows under the worker.
                    this.Btn_Add.Enabled = false;
                    this.Btn_Stop.Enabled = true;
                    this.btnDl.Enabled = false;
                    this.Init(false);
                }
                else
                {
                    MessageBox.Show(Protection.StringTable.Get(0x3792), Protection.StringTable.Get(0xda4));
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(string.Format(Protection.StringTable.Get(0x3160), exception.ToString()));
            }
        }

        public void StopThread()
        {
            try
            {
                // The worker calls this as its last step: the buttons are reset on the window's
                // own thread (which may be waiting in Join below), and the worker just ends.
                if (Thread.CurrentThread == this.vThread)
                {
                    this.BeginInvoke(new MethodInvoker(this.StopThread));
                    return;
                }
                // Abort is followed by Join, so the buttons below are re-enabled only after the
                // worker has ended.
                if ((this.vThread != null) && this.vThread.IsAlive)
                {
                    this.vThread.Abort();
                    this.vThread.Join();
                    Thread.Sleep(1000);
                }
                this.Btn_Add.Enabled = true;
                this.Btn_Stop.Enabled = false;
                this.btnDl.Enabled = true;
                this.Init(true);
            }
            catch (Exception exception)
            {
                if (!exception.ToString().Contains(Protection.StringTable.Get(0x3174)))
                {
                    this.Btn_Add.Enabled = true;
                    this.Btn_Stop.Enabled = false;
                    this.btnDl.Enabled = true;
                }
                this.Btn_Add.Enabled = true;
                this.Init(true);
            }
        }

        /// <summary>
        /// On the store path, a batch that saves is not started automatically. The user starts it
        /// with Btn_Add.
        /// </summary>
        private void XwZhForm_Load(object sender, EventArgs e)
        {
            if (!this.sfjx)
            {
                if (this.list.Count > 0)
                {
                    List<string> list = this.list;
                    using (SQLiteConnection conn = new SQLiteConnection(Protection.StringTable.Get(0x4f4) + SyroRex.Common.Utils.db + Protection.StringTable.Get(0x510)))
                    {
                        conn.Open();
                        SQLiteCommand command = conn.CreateCommand();
                        // The member's earlier stored batch is removed first, so the table holds
                        // only the batch being loaded now.
                        SyroRex.Common.Utils.DeletePubDB(Protection.StringTable.Get(0x130a), Program.vMember.id);
                        // Presence of a single column decides whether four columns are added
                        // together. The other column is checked on its own.
                        if (SyroRex.Common.Utils.ExistNameField(Protection.StringTable.Get(0x130a), Protection.StringTable.Get(0x70a)) == 0)
                        {
                            SyroRex.Common.Utils.AddFieldToTable(Protection.StringTable.Get(0x130a), Protection.StringTable.Get(0x70a));
                            SyroRex.Common.Utils.AddFieldToTable(Protection.StringTable.Get(0x130a), Protection.StringTable.Get(0x72c));
                            SyroRex.Common.Utils.AddFieldToTable(Protection.StringTable.Get(0x130a), Protection.StringTable.Get(0x748));
                            SyroRex.Common.Utils.AddFieldToTable(Protection.StringTable.Get(0x130a), Protection.StringTable.Get(0x634));
                        }
                        if (SyroRex.Common.Utils.ExistNameField(Protection.StringTable.Get(0x130a), Protection.StringTable.Get(0x622)) == 0)
                        {
                            SyroRex.Common.Utils.AddFieldToTable(Protection.StringTable.Get(0x130a), Protection.StringTable.Get(0x622));
                        }
                        // All rows are written in one transaction, so a failure leaves none of the
                        // batch saved and the list view may show rows the table lacks; the error
                        // is logged and shown.
                        SQLiteTransaction transaction = conn.BeginTransaction();
                        try
                        {
                            // Ids run from 1 to Count in list order, the same mapping btnDl_Click
                            // uses when it reorders the view.
                            for (int i = 1; i <= list.Count; i++)
                            {
                                this.listViewTitle.Items.Add(new ListViewItem(new string[] { i.ToString(), Protection.StringTable.Get(0x2d2), list[i - 1].Trim().Split(new char[] { '※' })[0], list[i - 1].Trim().Split(new char[] { '※' })[1] }));
                                command.CommandText = Protection.StringTable.Get(0x647a);
                                command.Parameters.Add(new SQLiteParameter(Protection.StringTable.Get(0x44a), i));
                                command.Parameters.Add(new SQLiteParameter(Protection.StringTable.Get(0x5fa), list[i - 1].Trim().Split(new char[] { '※' })[0]));
                                command.Parameters.Add(new SQLiteParameter(Protection.StringTable.Get(0x608), list[i - 1].Trim().Split(new char[] { '※' })[1]));
                                command.Parameters.Add(new SQLiteParameter(Protection.StringTable.Get(0x614), Protection.StringTable.Get(0x2d2)));
                                command.Parameters.Add(new SQLiteParameter(Protection.StringTable.Get(0x622), this.kid));
                                command.Parameters.Add(new SQLiteParameter(Protection.StringTable.Get(0x62a), this.cid));
                                command.Parameters.Add(new SQLiteParameter(Protection.StringTable.Get(0x634), this.price));
                                command.Parameters.Add(new SQLiteParameter(Protection.StringTable.Get(0x642), Program.vMember.id));
                                command.Parameters.Add(new SQLiteParameter(Protection.StringTable.Get(0x70a), this.deadline_remark));
                                command.Parameters.Add(new SQLiteParameter(Protection.StringTable.Get(0x72c), this.carriage_fee));
                                command.Parameters.Add(new SQLiteParameter(Protection.StringTable.Get(0x748), this.supply_total));
                                command.ExecuteNonQuery();
                            }
                            // Leaves Load right after a successful commit.
                            transaction.Commit();
                            return;
                        }
                        catch (Exception exception)
                        {
                            transaction.Rollback();
                            SyroRex.Common.Utils.AddLog("保存发布列表失败！原因：", exception.ToString());
                            MessageBox.Show(string.Format("保存发布列表失败，本批次不能续发，失败原因：{0}", exception.Message), "提示");
                        }
                        finally
                        {
                            conn.Close();
                        }
                    }
                    return;
                }
            }
            else
            {
                // GetTitlesDB fills the view from the table and returns the batch settings joined
                // by '※'. Index 0 holds cid and index 1 holds kid; fewer than six parts throws
                // IndexOutOfRangeException.
                string tempContent = new SyroRex.Common.Utils().GetTitlesDB(this.listViewTitle, Protection.StringTable.Get(0x130a), Program.vMember.id);
                string[] strArray = tempContent.Split(new char[] { '※' });
                this.kid = strArray[1];
                this.cid = strArray[0];
                this.price = strArray[2];
                this.deadline_remark = strArray[3];
                this.carriage_fee = strArray[4];
                this.supply_total = strArray[5];
                // The shuffle button is disabled before the resumed run starts, so the restored
                // rows stay in stored order.
                this.btnDl.Enabled = false;
                this.StartThread();
            }
        }
    }
}
