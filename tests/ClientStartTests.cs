using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyroRex;
using Xunit;

namespace Tests
{
    /// <summary>The client's start as Program.Main joins LoginForm and MainForm, against the stand-in.</summary>
    public class ClientStartTests : IDisposable
    {
        /// <summary>
        /// Program is found by name through reflection; the tests need the type itself to read and
        /// reset its static fields IsUpdate and vMember.
        /// </summary>
        static readonly Type Program = typeof(LoginForm).Assembly.GetType("SyroRex.Program");
        readonly string updateXml = Path.Combine(Ui.Dir, "Update.xml");
        readonly string remember = Path.Combine(Ui.Dir, "Remember.ini");
        /// <summary>
        /// Update.xml as it was before the test. The new-version test rewrites the file, and
        /// Dispose writes this text back.
        /// </summary>
        readonly string original;

        public ClientStartTests()
        {
            Environment.CurrentDirectory = Ui.Dir;
            original = File.ReadAllText(updateXml);
            // Deleted so that no saved sign-in from an earlier test is present; only the remember
            // test expects this file to be written again.
            File.Delete(remember);
            // Both statics belong to the test process, not to one run of Main, so they keep their
            // values from the previous test unless they are reset here.
            Ui.SetField(Program, "IsUpdate", false);
            Ui.SetField(Program, "vMember", null);
        }

        public void Dispose()
        {
            File.WriteAllText(updateXml, original);
            Ui.Processes("update.exe", true);
        }

        /// <summary>The client as Main starts it; the outside link that a prompt offers is declined.</summary>
        public static System.Collections.Generic.List<string> Start(params Func<bool>[] steps)
        {
            // Same reply rule as Open, but no caller can supply answers: every box whose text does
            // not contain the promotion phrase gets OK.
            return Ui.Run(() => typeof(LoginForm).Assembly.EntryPoint.Invoke(null, null),
                text => text.Contains("点击确定快速获取") ? DialogResult.Cancel : DialogResult.OK, steps);
        }

        /// <summary>
        /// Signs the member in (password: name + "123"), clicks MainForm's menu item (if any), waits for
        /// the window T it opens and runs the steps; message boxes get answer's reply, or OK.
        /// </summary>
        public static System.Collections.Generic.List<string> Open<T>(string member, string menuItem, Func<string, DialogResult> answer, params Func<bool>[] steps) where T : Form
        {
            // The menu step always returns true, so a null menuItem just skips the click. The two
            // wait steps return false while their form is missing, and the caller's steps are
            // appended after all four.
            Func<bool>[] open =
            {
                SignIn(member, member + "123"),
                () => Ui.Open<MainForm>() != null,
                () => { if (menuItem != null) Ui.Click((ToolStripItem)Ui.Field(Ui.Open<MainForm>(), menuItem)); return true; },
                () => Ui.Open<T>() != null,
            };
            return Ui.Run(() => typeof(LoginForm).Assembly.EntryPoint.Invoke(null, null),
                text => text.Contains("点击确定快速获取") ? DialogResult.Cancel : answer == null ? DialogResult.OK : answer(text),
                open.Concat(steps).ToArray());
        }

        /// <summary>A step that signs in on the open login window, optionally ticking "remember".</summary>
        public static Func<bool> SignIn(string name, string password, bool rememberIt = false)
        {
            return () =>
            {
                LoginForm login = Ui.Open<LoginForm>();
                // Returns false until the login form exists and is shown, so the fields are never
                // filled on a window that is not yet visible.
                if (login == null || !login.Visible) return false;
                Ui.Get<TextBox>(login, "txtLoginName").Text = name;
                Ui.Get<TextBox>(login, "txtLoginPwds").Text = password;
                // The box is set in both cases, so a remember tick restored from an earlier run is
                // cleared unless rememberIt is true.
                Ui.Get<CheckBox>(login, "Ck_Remember").Checked = rememberIt;
                Ui.Click(Ui.Get<Button>(login, "Btn_Login"));
                return true;
            };
        }

        static string Status(MainForm main, string item)
        {
            return ((ToolStripItem)Ui.Field(main, item)).Text;
        }

        [Fact]
        public void ASeededMemberSignsInAndTheMainWindowShowsNameCreditsAndVersion()
        {
            // The DELETE removes the tbl_user row for id 1 first, so the COUNT of 1 at the end
            // shows that signing in wrote the row again.
            Ui.Db("DELETE FROM tbl_user WHERE u_id = @id", 1);
            string title = null;
            MainForm main = null;
            Start(() =>
            {
                LoginForm login = Ui.Open<LoginForm>();
                if (login == null || !login.Visible) return false;
                title = login.Text;
                return true;
            }, SignIn("demo", "demo123"), () => (main = Ui.Open<MainForm>()) != null && main.Visible, () =>
            {
                Assert.Contains("demo", Status(main, "MainStatusLabelName"));
                Assert.EndsWith("100", Status(main, "Tss_Golds"));
                Assert.EndsWith("1.0.0.0", Status(main, "LblVersion"));
                Assert.Contains("Demo Company", main.Text);
                Assert.True(((ToolStripMenuItem)Ui.Field(main, "Menu_Cases")).Enabled);
                return true;
            });
            Assert.Contains("-V1.0.0.0", title);
            Assert.Equal(1, Ui.Db("SELECT COUNT(*) FROM tbl_user WHERE u_id = @id", 1));
        }

        [Fact]
        public void TheTrayMenuRestoresTheMinimizedWindowAndExitsTheProgram()
        {
            MainForm main = null;
            bool restored = false;
            Start(SignIn("demo", "demo123"), () => (main = Ui.Open<MainForm>()) != null && main.Visible, () =>
            {
                // Minimizing first gives MainMenuShow something to restore; restored records
                // whether the window came back to Normal before the exit item is clicked.
                main.WindowState = FormWindowState.Minimized;
                ((ToolStripItem)Ui.Field(main, "MainMenuShow")).PerformClick();
                restored = main.WindowState == FormWindowState.Normal;
                ((ToolStripItem)Ui.Field(main, "MainMenuExit")).PerformClick();
                return true;
            }, () => !main.Visible);
            Assert.True(restored);
        }

        [Fact]
        public void AMemberWithoutCreditsHasThePublishMenusLockedAndIsTold()
        {
            MainForm main = null;
            var seen = Start(SignIn("nobean", "nobean123"), () => (main = Ui.Open<MainForm>()) != null && main.Visible, () =>
            {
                // For a member without credits, all three publishing menus must be disabled.
                foreach (string item in new[] { "Menu_Product", "Menu_Cases", "ToolStripMenuItemFW" })
                    Assert.False(((ToolStripMenuItem)Ui.Field(main, item)).Enabled);
                Assert.EndsWith("0", Status(main, "Tss_Golds"));
                return true;
            });
            // The expected message's caption and text come from the string table, which in the
            // stub returns index placeholders, so the message is matched by those indices.
            Assert.Contains("[hidden 4594]|[hidden 4564]", seen);
        }

        [Fact]
        public void AWrongPasswordOrEmptyFieldsGiveTheMessageAndNoMainWindow()
        {
            // A wrong password, two empty fields and an unknown name must each give exactly the
            // same single message.
            foreach (string[] entry in new[] { new[] { "demo", "wrong" }, new[] { "", "" }, new[] { "nobody", "demo123" } })
            {
                var seen = Start(SignIn(entry[0], entry[1]), () => true);
                Assert.Equal(new[] { "提示信息！|请输入完整的登录信息！" }, seen);
                // vMember staying null shows that no member was signed in for any of the three
                // entries.
                Assert.Null(Ui.Field(Program, "vMember"));
            }
        }

        [Fact]
        public void RememberPasswordFillsBothBoxesAtTheNextStart()
        {
            // The first run ticks remember; the file must then hold IsRemember=1 but must not
            // contain the password as plain text.
            Start(SignIn("demo", "demo123", true), () => Ui.Open<MainForm>() != null);
            Assert.Contains("IsRemember=1", File.ReadAllText(remember));
            Assert.DoesNotContain("demo123", File.ReadAllText(remember));
            string name = null, password = null;
            // The second run only reads both boxes from the new login form; its step's result is
            // whether the remember box is ticked.
            Start(() =>
            {
                LoginForm login = Ui.Open<LoginForm>();
                if (login == null || !login.Visible) return false;
                name = Ui.Get<TextBox>(login, "txtLoginName").Text;
                password = Ui.Get<TextBox>(login, "txtLoginPwds").Text;
                return Ui.Get<CheckBox>(login, "Ck_Remember").Checked;
            });
            Assert.Equal("demo", name);
            Assert.Equal("demo123", password);
        }

        [Fact]
        public void ANewVersionPromptsOkStartsTheUpdaterAndCancelLocksTheBoxes()
        {
            File.WriteAllText(updateXml, original.Replace("<Version>1.0.0.0</Version>", "<Version>0.9.0.0</Version>"));
            // With no steps, the update prompt is the only message expected, and Start answers it
            // with OK.
            var seen = Start();
            Assert.Equal(new[] { "|发现新版本(V1.0.0.0),是否立即更新？" }, seen);
            Assert.True((bool)Ui.Field(Program, "IsUpdate"));
            Assert.Null(Ui.Open<MainForm>());
            Assert.NotEmpty(Ui.Processes("update.exe", true));

            // The second half resets IsUpdate and answers every box with Cancel. After declining,
            // the login boxes must be disabled and the button must read 需要升级.
            Ui.SetField(Program, "IsUpdate", false);
            bool locked = false;
            Ui.Run(() => typeof(LoginForm).Assembly.EntryPoint.Invoke(null, null), text => DialogResult.Cancel, () =>
            {
                LoginForm login = Ui.Open<LoginForm>();
                if (login == null || !login.Visible) return false;
                locked = !Ui.Get<TextBox>(login, "txtLoginName").Enabled && !Ui.Get<TextBox>(login, "txtLoginPwds").Enabled
                    && Ui.Get<Button>(login, "Btn_Login").Text == "需要升级";
                return true;
            });
            Assert.True(locked);
            // Declining the update leaves IsUpdate false, unlike the OK answer above.
            Assert.False((bool)Ui.Field(Program, "IsUpdate"));
        }
    }
}
