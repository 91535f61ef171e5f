/*
 * Tests the updater's UpdateForm end to end. Each test writes UpdateSet.xml naming a feed on a
 * local HTTP server and a current version, runs the form through Run on Ui's single UI thread,
 * then checks the labels it showed, the files it wrote and whether the settings file changed. The
 * constructor deletes the two downloaded files so that no test sees another's output, and Dispose
 * kills any SyroRex.exe the updater started. Run gives Ui.Run a single step, so a test ends when
 * the form closes itself or its label reaches the expected text, after which Ui closes what is
 * still open.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Sylavel.Update;
using Xunit;

namespace Tests
{
    /// <summary>update.exe's job, as its Main runs UpdateForm, against the stand-in feed.</summary>
    public class UpdaterTests : IDisposable
    {
        static readonly string Feed = "http://127.0.0.1:8085/update/";
        readonly string setFile = Path.Combine(Ui.Dir, "UpdateSet.xml");

        public UpdaterTests()
        {
            Environment.CurrentDirectory = Ui.Dir;
            foreach (string f in new[] { "whatsnew.txt", "changes.txt" })
                File.Delete(Path.Combine(Ui.Dir, f));
        }

        public void Dispose()
        {
            Ui.Processes("SyroRex.exe", true);
        }

        void WriteSet(string feed, string version)
        {
            File.WriteAllText(setFile, "<UpdateSet><UpdateURL>" + Feed + feed + "</UpdateURL><Version>" + version +
                "</Version><AppName>SyroRex</AppName><TempFile>tempFile\\</TempFile></UpdateSet>");
        }

        /// <summary>Runs UpdateForm until final holds for it and its label; returns every label it showed.</summary>
        static string Run(Func<Form, string, bool> final)
        {
            string shown = "";
            UpdateForm form = null;
            Ui.Run(() =>
            {
                form = new UpdateForm();
                Label label = Ui.Get<Label>(form, "labUpdateFile");
                // Each label text is appended with a trailing newline, in order, so EndsWith can
                // check the last one shown.
                label.TextChanged += (s, e) => shown += label.Text + "\n";
                Application.Run(form);
            }, null, () => final(form, form.IsDisposed ? "" : Ui.Get<Label>(form, "labUpdateFile").Text));
            return shown;
        }

        [Fact]
        public void NewVersionIsDownloadedReplacedRecordedAndTheClientStarted()
        {
            WriteSet("update.xml", "1.0.0.0");
            // As under a debugger on Windows: a window touched from another thread throws.
            Control.CheckForIllegalCrossThreadCalls = true;
            string shown;
            // The flag is restored in finally, because the UI thread and this static setting are
            // shared by later tests.
            try { shown = Run((f, t) => f.IsDisposed); }
            finally { Control.CheckForIllegalCrossThreadCalls = false; }
            Assert.Contains("正在更新第1个文件：whatsnew.txt", shown);
            Assert.Contains("正在更新第2个文件：changes.txt", shown);
            Assert.EndsWith("更新完成\n", shown);
            Assert.StartsWith("Version 1.0.1.0", File.ReadAllText(Path.Combine(Ui.Dir, "whatsnew.txt")));
            Assert.True(File.Exists(Path.Combine(Ui.Dir, "changes.txt")));
            Assert.Contains("<Version>1.0.1.0</Version>", File.ReadAllText(setFile));
            // Gives the started client time to appear in /proc before it is looked up and killed.
            Thread.Sleep(1000);
            Assert.NotEmpty(Ui.Processes("SyroRex.exe", true));
        }

        [Fact]
        public void SameVersionNeedsNoUpdateAndChangesNothing()
        {
            WriteSet("update.xml", "1.0.1.0");
            string before = File.ReadAllText(setFile);
            string shown = Run((f, t) => t == "现在的版本已是最新版本，无需更新");
            Assert.DoesNotContain("正在更新", shown);
            Assert.False(File.Exists(Path.Combine(Ui.Dir, "whatsnew.txt")));
            Assert.Equal(before, File.ReadAllText(setFile));
        }

        [Fact]
        public void MissingOrBrokenSettingsShowTheInitError()
        {
            string error = "初始化主程序信息失败,请查看UpdateSet.xml文件是否正确配置";
            File.Delete(setFile);
            Run((f, t) => t == error);
            // A settings file with a URL but no Version or AppName must fail the same way as a
            // missing one.
            File.WriteAllText(setFile, "<UpdateSet><UpdateURL>" + Feed + "update.xml</UpdateURL></UpdateSet>");
            Run((f, t) => t == error);
        }

        [Fact]
        public void AFeedThatCannotBeFetchedShowsTheErrorAndChangesNothing()
        {
            WriteSet("missing.xml", "1.0.0.0");
            string before = File.ReadAllText(setFile);
            Run((f, t) => t == "抱歉,更新发生错误");
            Assert.Equal(before, File.ReadAllText(setFile));
        }

        [Fact]
        public void AFeedEntryThatLeavesTheFolderIsRefusedAndNothingReplaced()
        {
            WriteSet("bad.xml", "1.0.0.0");
            string shown = Run((f, t) => t == "抱歉,更新发生错误");
            // The label shows the second entry, so the first was reached, yet whatsnew.txt is
            // absent and the version is unchanged.
            Assert.Contains("正在更新第2个文件：..\\x", shown);
            Assert.False(File.Exists(Path.Combine(Ui.Dir, "whatsnew.txt")));
            Assert.Contains("<Version>1.0.0.0</Version>", File.ReadAllText(setFile));
        }
    }
}
