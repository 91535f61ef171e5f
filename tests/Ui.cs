using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Drives the programs' own windows on a UI thread of the test, as a person would: a timer on
    /// that thread answers each message box and then runs the test's steps in turn.
    /// </summary>
    static class Ui
    {
        public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Every window of the tests runs on one UI thread: under Mono a second thread's modal
        /// file dialog never returns.
        /// </summary>
        static System.Collections.Concurrent.BlockingCollection<Action> Work;
        static Thread UiThread;

        static Ui()
        {
            Restart();
        }

        static void Restart()
        {
            if (UiThread != null) UiThread.Abort();
            System.Collections.Concurrent.BlockingCollection<Action> work = Work = new System.Collections.Concurrent.BlockingCollection<Action>();
            UiThread = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); });
            UiThread.IsBackground = true;
            UiThread.SetApartmentState(ApartmentState.STA);
            UiThread.Start();
        }

        /// <summary>
        /// Runs start on the UI thread. Every 100 ms a message box that is open is recorded
        /// ("caption|text") and answered with answer(text) (OK when null); else the current step
        /// runs, and once it returns true the next one does. After the last step the open windows
        /// are closed, the topmost first. Returns the message boxes seen; rethrows what the thread threw.
        /// </summary>
        public static List<string> Run(Action start, Func<string, DialogResult> answer, params Func<bool>[] steps)
        {
            List<string> seen = new List<string>();
            Exception error = null;
            int next = 0;
            ManualResetEvent done = new ManualResetEvent(false);
            Work.Add(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    try
                    {
                        Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                        if (box != null)
                        {
                            string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                            seen.Add(box.Text + "|" + text);
                            box.DialogResult = answer == null ? DialogResult.OK : answer(text);
                        }
                        else if (next < steps.Length)
                        {
                            if (steps[next]()) next++;
                        }
                        else
                        {
                            CloseTop();
                        }
                    }
                    catch (Exception ex)
                    {
                        error = error ?? ex;
                        next = steps.Length;
                    }
                };
                ThreadExceptionEventHandler thrown = (s, e) => { error = error ?? e.Exception; next = steps.Length; };
                Application.ThreadException += thrown;
                timer.Start();
                try
                {
                    start();
                    // A window may close itself: the step then waiting is checked once more.
                    if (error == null && next < steps.Length && steps[next]()) next++;
                }
                catch (Exception ex) { error = error ?? ex; }
                timer.Stop();
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList())
                    f.Dispose();
                Application.ThreadException -= thrown;
                timer.Dispose();
                done.Set();
            });
            if (!done.WaitOne(60000))
            {
                Restart();
                throw new TimeoutException("UI did not finish; step " + next + " of " + steps.Length + "; seen: " + string.Join(" / ", seen));
            }
            if (error != null) throw new Exception("UI failed at step " + next + "; seen: " + string.Join(" / ", seen), error);
            Assert(next >= steps.Length, "the window closed before step " + next + " of " + steps.Length + "; seen: " + string.Join(" / ", seen));
            return seen;
        }

        /// <summary>
        /// Closes the topmost window, one a tick, so that each modal loop ends before the window
        /// under it closes. A message box that a worker thread showed belongs to that thread.
        /// </summary>
        static void CloseTop()
        {
            Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => !f.InvokeRequired && f.Visible && !f.IsDisposed);
            if (top != null) top.Close();
        }

        static void Assert(bool ok, string message)
        {
            if (!ok) throw new Exception(message);
        }

        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().LastOrDefault(f => !f.IsDisposed && f.Visible);
        }

        /// <summary>
        /// Clicks after the current step returns: what the click opens modally (a message box)
        /// then runs in the window's own loop, where the timer still answers it.
        /// </summary>
        public static void Click(Button button)
        {
            button.BeginInvoke(new MethodInvoker(button.PerformClick));
        }

        /// <summary>A step that types the files into the open file dialog's name box and presses Open.</summary>
        public static Func<bool> PickFiles(params string[] paths)
        {
            return () =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == "DialogForm" && f.Visible && !f.IsDisposed);
                if (dialog == null) return false;
                FileDialog owner = (FileDialog)Field(dialog, "owner");
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner)).Text =
                    string.Join(" ", paths.Select(p => "\"" + p + "\""));
                MethodInfo open = typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.NonPublic | BindingFlags.Instance);
                dialog.BeginInvoke(new MethodInvoker(() => open.Invoke(owner, new object[] { dialog, EventArgs.Empty })));
                return true;
            };
        }

        /// <summary>Clicks a control that has no PerformClick (a picture box), as Click(Button) does.</summary>
        public static void Click(Control control)
        {
            MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            control.BeginInvoke(new MethodInvoker(() => onClick.Invoke(control, new object[] { EventArgs.Empty })));
        }

        public static void Click(ToolStripItem item)
        {
            item.Owner.BeginInvoke(new MethodInvoker(item.PerformClick));
        }

        public static T Get<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static object Field(object owner, string name)
        {
            Type t = owner as Type ?? owner.GetType();
            return t.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(owner is Type ? null : owner);
        }

        public static void SetField(object owner, string name, object value)
        {
            Type t = owner as Type ?? owner.GetType();
            t.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).SetValue(owner is Type ? null : owner, value);
        }

        /// <summary>Runs one SQL statement on the client's data.db beside the tests; @id is the member, @text a value.</summary>
        public static int Db(string sql, int id, string text = null)
        {
            using (System.Data.SQLite.SQLiteConnection c = new System.Data.SQLite.SQLiteConnection("data source=" + Path.Combine(Dir, "data.db")))
            {
                c.Open();
                System.Data.SQLite.SQLiteCommand cmd = c.CreateCommand();
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("@id", id);
                cmd.Parameters.AddWithValue("@text", text);
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        /// <summary>Ids of the processes whose command line names the program; kills them when asked.</summary>
        public static List<int> Processes(string program, bool kill)
        {
            List<int> ids = new List<int>();
            foreach (string dir in Directory.GetDirectories("/proc"))
            {
                int id;
                if (!int.TryParse(Path.GetFileName(dir), out id) || id == Process.GetCurrentProcess().Id) continue;
                string cmd;
                try { cmd = File.ReadAllText(Path.Combine(dir, "cmdline")); } catch (IOException) { continue; } catch (UnauthorizedAccessException) { continue; }
                if (!cmd.Split('\0').Any(a => a.EndsWith(program))) continue;
                ids.Add(id);
                if (kill) try { Process.GetProcessById(id).Kill(); } catch (Exception) { }
            }
            return ids;
        }
    }
}
