/*
 * Sets up Windows Forms rendering for the updater, then runs the UpdateForm message loop until
 * that form closes.
 */
using System;
using System.Windows.Forms;

namespace Sylavel.Update
{
    static class Program
    {
        /// <summary>
        /// 更新程序入口
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new UpdateForm());
        }
    }
}
