/*
 * Runs the posting windows CpZhForm and GyZhForm the way MainForm and the adding forms start them.
 * It then checks their row states, MainForm's credit label and the queue tables tb_title and
 * tb_gy_title, which Queued counts for uid 4. Add opens an adding form wired to one of MainForm's
 * status handlers through Status. Post sets the cached member's bean count to 7 before clicking
 * post, and Posted waits for the expected row states together with a credit label ending in 7.
 * ReloadPostOneAndStop and HoldsJustTheUnposted check that a stopped run leaves exactly the
 * unposted entries queued.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SyroRex;
using SyroRex.Release;
using Xunit;

namespace Tests
{
    /// <summary>The adding forms and the posting windows, opened as MainForm and AddGYForm open them.</summary>
    public class PublishTests
    {
        /// <summary>
        /// SyroRex.Program is looked up by name through reflection, so its vMember field can be
        /// reached without a compile-time reference to the type.
        /// </summary>
        static readonly Type Program = typeof(LoginForm).Assembly.GetType("SyroRex.Program");

        static GetMainStatusDelegate Status(MainForm main, string handler)
        {
            // Binds the named MainForm instance method as a GetMainStatusDelegate. CreateDelegate
            // throws if no method of that name matches the delegate's signature, so a misspelt
            // handler fails the test at once.
            return (GetMainStatusDelegate)Delegate.CreateDelegate(typeof(GetMainStatusDelegate), main, handler);
        }

        static int Queued(string table)
        {
            // The table name is joined into the SQL text; the uid is passed separately, with the
            // value 4.
            return Ui.Db("SELECT COUNT(*) FROM " + table + " WHERE uid = @id", 4);
        }

        static string[] States(Form form)
        {
            // Column 1 holds each row's state text.
            return Ui.Get<ListView>(form, "listViewTitle").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
        }

        /// <summary>Opens an adding form as MainForm does, fills it and asks it to generate.</summary>
        static Func<bool> Add<T>(string handler, params string[] titles) where T : AddCPForm, new()
        {
            return () =>
            {
                MainForm main = Ui.Open<MainForm>();
                T add = new T();
                // The delegate and the MDI parent are set before Show, so they are already in
                // place when the form loads.
                add.vMainStatus = Status(main, handler);
                add.MdiParent = main;
                add.StartPosition = FormStartPosition.CenterScreen;
                add.Show();
                // Titles are joined one per line. Passing no titles leaves the box empty, which
                // the empty-title test relies on.
                Ui.Get<TextBox>(add, "txtTitle").Text = string.Join("\r\n", titles);
                Ui.Get<TextBox>(add, "txtArea").Text = "Demo City";
                Ui.Get<TextBox>(add, "txtPrice").Text = "99";
                Ui.Get<TextBox>(add, "supplyTxt").Text = "100 t";
                Ui.Click(Ui.Get<Button>(add, "Btn_AddTitle"));
                return true;
            };
        }

        /// <summary>Starts posting in the window, with the cached credits changed so that a reload shows.</summary>
        static Func<bool> Post(Func<Form> window)
        {
            return () =>
            {
                Form form = window();
                // Returns false while the posting window has not opened yet.
                if (form == null) return false;
                ((SyroRex.newsoft.UserModel)Ui.Field(Program, "vMember")).bean = 7;
                Ui.Click(Ui.Get<Button>(form, "Btn_Add"));
                return true;
            };
        }

        static Func<bool> Posted(Func<Form> window, params string[] final)
        {
            // Both parts must hold: the rows show exactly the final states, in order, and the
            // credit label ends in 7, the value Post put in the cached member.
            return () => States(window()).SequenceEqual(final) && ((ToolStripItem)Ui.Field(Ui.Open<MainForm>(), "Tss_Golds")).Text.EndsWith("7");
        }

        /// <summary>
        /// Steps that reload (shuffle) the window's list, post until one row shows done, and stop;
        /// posted gets the titles of the rows marked done.
        /// </summary>
        static Func<bool>[] ReloadPostOneAndStop(Func<Form> window, string done, List<string> posted)
        {
            // Each click step first waits until the window exists.
            Func<string, Func<bool>> click = name => () => { if (window() == null) return false; Ui.Click(Ui.Get<Button>(window(), name)); return true; };
            // The steps reload the list, start posting, run until one row is done, press Stop, and
            // wait for the post button to be enabled again. Only then do they read the titles
            // (column 2) of the rows marked done.
            return new[]
            {
                click("btnDl"), click("Btn_Add"), () => States(window()).Contains(done), click("Btn_Stop"),
                () => Ui.Get<Button>(window(), "Btn_Add").Enabled, () =>
                {
                    posted.AddRange(Ui.Get<ListView>(window(), "listViewTitle").Items.Cast<ListViewItem>().Where(i => i.SubItems[1].Text == done).Select(i => i.SubItems[2].Text));
                    return true;
                },
            };
        }

        /// <summary>After a stop: the queue holds the entries not posted, and none of those posted.</summary>
        static void HoldsJustTheUnposted(string table, int count, List<string> posted)
        {
            // At least one entry must have been posted, or the checks below would prove nothing
            // about stopping.
            Assert.NotEmpty(posted);
            // For example, 6 entries queued and 2 posted must leave 4 rows.
            Assert.Equal(count - posted.Count, Queued(table));
            foreach (string title in posted)
                Assert.Equal(0, Ui.Db("SELECT COUNT(*) FROM " + table + " WHERE uid = @id AND title = @text", 4, title));
        }

        static string Unique(string name)
        {
            // Appends eight hex digits of a new Guid, as in Product A 1a2b3c4d, so rows left by
            // other runs never match.
            return name + " " + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        [Fact]
        public void AddCPFormOpensCpZhFormWhichPostsBothTitlesAndLeavesNoQueue()
        {
            string a = Unique("Product A"), b = Unique("Product B");
            string[] listed = null;
            int queued = -1;
            ClientStartTests.Open<MainForm>("poster", null, null, Add<AddCPForm>("GetCPMainStatus", a, b), () =>
            {
                CpZhForm cp = Ui.Open<CpZhForm>();
                if (cp == null) return false;
                // Rows are read as title|area while the queue still holds both entries.
                listed = Ui.Get<ListView>(cp, "listViewTitle").Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text + "|" + i.SubItems[3].Text).ToArray();
                queued = Queued("tb_title");
                // Price and supply must have been copied from the adding form's boxes.
                Assert.Equal("99", cp.price);
                Assert.Equal("100 t", cp.supply_total);
                return true;
            }, Post(Ui.Open<CpZhForm>), Posted(Ui.Open<CpZhForm>, "成功", "成功"));
            Assert.Equal(new[] { a + "|Demo City", b + "|Demo City" }, listed);
            Assert.Equal(2, queued);
            Assert.Equal(0, Queued("tb_title"));
        }

        [Fact]
        public void ATitleTheMemberAlreadyHasIsMarkedAsTheCodeMarksMinus2()
        {
            string a = Unique("Twice");
            ClientStartTests.Open<MainForm>("poster", null, null, Add<AddCPForm>("GetCPMainStatus", a, a),
                Post(Ui.Open<CpZhForm>), Posted(Ui.Open<CpZhForm>, "成功", "已有"));
            Assert.Equal(0, Queued("tb_title"));
        }

        [Fact]
        public void AfterAReloadAndAStopCpZhFormsQueueHoldsJustTheTitlesNotPosted()
        {
            string[] titles = Enumerable.Range(1, 6).Select(i => Unique("Reloaded " + i)).ToArray();
            List<string> posted = new List<string>();
            ClientStartTests.Open<MainForm>("poster", null, null, new[] { Add<AddCPForm>("GetCPMainStatus", titles) }
                .Concat(ReloadPostOneAndStop(Ui.Open<CpZhForm>, "成功", posted)).ToArray());
            HoldsJustTheUnposted("tb_title", titles.Length, posted);
        }

        [Fact]
        public void AfterAReloadAndAStopGyZhFormsQueueHoldsJustTheEntriesNotPosted()
        {
            // Each entry is a title and a place joined by ※.
            List<string> entries = Enumerable.Range(1, 6).Select(i => Unique("Reloaded supply " + i) + "※Demo City").ToList();
            List<string> posted = new List<string>();
            ClientStartTests.Open<MainForm>("poster", null, null, new Func<bool>[] { () =>
            {
                new GyZhForm { MdiParent = Ui.Open<MainForm>(), list = entries, price = "10", cid = "1", kid = "9" }.Show();
                return true;
            } }.Concat(ReloadPostOneAndStop(Ui.Open<GyZhForm>, "发布成功", posted)).ToArray());
            HoldsJustTheUnposted("tb_gy_title", entries.Count, posted);
        }

        [Fact]
        public void GyZhFormPostsTheEntriesAsAddGYFormBuildsThem()
        {
            string a = Unique("Supply A"), b = Unique("Supply B");
            int queued = -1;
            ClientStartTests.Open<MainForm>("poster", null, null, () =>
            {
                // A long company name makes the window title longer than a tray tip may be.
                ((SyroRex.newsoft.UserModel)Ui.Field(Program, "vMember")).company_name = new string('公', 60);
                GyZhForm gy = new GyZhForm();
                gy.MdiParent = Ui.Open<MainForm>();
                gy.list = new List<string> { a + "※Demo City", b + "※Demo Town" };
                gy.vMainStatus = Status(Ui.Open<MainForm>(), "GetGYMainStatus");
                gy.price = "10";
                gy.cid = "1";
                gy.kid = "9";
                gy.Show();
                queued = Queued("tb_gy_title");
                return true;
            }, Post(Ui.Open<GyZhForm>), Posted(Ui.Open<GyZhForm>, "发布成功", "发布成功"),
                () => ((NotifyIcon)Ui.Field(Ui.Open<MainForm>(), "NotifyIconForm")).BalloonTipText != "");
            // Two rows were queued when the form was shown, and none may remain once both are
            // posted.
            Assert.Equal(2, queued);
            Assert.Equal(0, Queued("tb_gy_title"));
        }

        [Fact]
        public void AResumedGyZhFormListsTheSavedQueueFromDataDbAndPostsIt()
        {
            string a = Unique("Saved A"), b = Unique("Saved B");
            string[] listed = null;
            // Picks the newest visible window with sfjx set, so the saved and closed first window
            // is never chosen.
            Func<GyZhForm> open = () => Application.OpenForms.OfType<GyZhForm>().LastOrDefault(f => f.Visible && f.sfjx);
            ClientStartTests.Open<MainForm>("poster", null, null, () =>
            {
                GyZhForm saved = new GyZhForm { MdiParent = Ui.Open<MainForm>(), list = new List<string> { a + "※Demo City", b + "※Demo Town" }, price = "10", cid = "1", kid = "9" };
                saved.Show();
                // Showing and then closing the first window leaves its entries saved, and the
                // resumed window with sfjx set must list them again.
                saved.Close();
                ((SyroRex.newsoft.UserModel)Ui.Field(Program, "vMember")).bean = 7;
                GyZhForm resumed = new GyZhForm { MdiParent = Ui.Open<MainForm>(), sfjx = true, vMainStatus = Status(Ui.Open<MainForm>(), "GetGYMainStatus") };
                resumed.Show();
                listed = Ui.Get<ListView>(resumed, "listViewTitle").Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text + "|" + i.SubItems[3].Text).ToArray();
                Assert.Equal("9", resumed.kid);
                return true;
            }, Posted(open, "发布成功", "发布成功"));
            // The saved entries come back in reverse order, b before a.
            Assert.Equal(new[] { b + "|Demo Town", a + "|Demo City" }, listed);
            Assert.Equal(0, Queued("tb_gy_title"));
        }

        [Fact]
        public void AddXWFormOpensXwZhFormWhichStopsAtItsHiddenConnectionString()
        {
            // The trailing false step is never meant to pass: Open is expected to throw once
            // XwZhForm loads.
            Exception stop = Assert.ThrowsAny<Exception>(() => ClientStartTests.Open<MainForm>("poster", null, null,
                Add<AddXWForm>("GetXWMainStatus", Unique("News")), () => false));
            // The inner exception must come from XwZhForm's load handler, and its message must
            // contain [hidden.
            Assert.Contains("XwZhForm.XwZhForm_Load", stop.InnerException.StackTrace);
            Assert.Contains("[hidden", stop.InnerException.Message);
        }

        [Fact]
        public void AddCPFormWithoutTitlesShowsTheMessageAndOpensNothing()
        {
            // No titles are passed, so the title box is empty when generate is clicked.
            var seen = ClientStartTests.Open<MainForm>("poster", null, null, Add<AddCPForm>("GetCPMainStatus"), () => true);
            Assert.Contains("提示|标题不能为空", seen);
            Assert.Null(Ui.Open<CpZhForm>());
        }
    }
}
