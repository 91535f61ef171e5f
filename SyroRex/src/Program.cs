using System;
using System.Windows.Forms;
using Sylavel.Json;
using System.Threading;
using SyroRex.newsoft;
using System.Reflection;
using System.Runtime;
 
namespace SyroRex
{
    /// <summary>
    /// Entry point plus process-wide settings; other forms read and write these static fields, so
    /// they act as shared global state.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// 图片存储目录
        /// </summary>
        public static string API_ImageUrl = System.Configuration.ConfigurationManager.AppSettings["API_ImageUrl"];
        /// <summary>
        /// Logo images ({0} member id, {1} file name) and video covers ({0} member id, {1} category,
        /// {2} slot); all three addresses come from the exe's config.
        /// </summary>
        public static string User_ImageUrl = System.Configuration.ConfigurationManager.AppSettings["User_ImageUrl"];
        public static string API_VideoUrl = System.Configuration.ConfigurationManager.AppSettings["API_VideoUrl"];
        /// <summary>
        /// 主程序
        /// </summary>
        [STAThread]
        static void Main()
        {
            Assembly entryAssembly = Assembly.GetExecutingAssembly();  //获取执行程序
            var productAttribute = (AssemblyProductAttribute)Attribute.GetCustomAttribute(entryAssembly, typeof(AssemblyProductAttribute));
            // The product attribute overrides the default program name, and that name also becomes
            // the mutex name below.
            vProgramName = productAttribute.Product;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            bool createdNew; 
            // The named mutex is owned by this process while it runs; createdNew is false when
            // another instance already holds that name, but the result is not checked here.
            Mutex instance = new Mutex(true, Program.vProgramName, out createdNew);
            
            LoginForm LoginPanel = new LoginForm();
            DialogResult result = LoginPanel.ShowDialog();
            if (result == DialogResult.OK)
            {
                // IsUpdate is read only after the login dialog closes, so the login form is what
                // sets it; when true, the updater starts and the main window never opens.
                if (Program.IsUpdate)
                {
                    // The relative path resolves against the current working directory, which need
                    // not be vSoftPath.
                    System.Diagnostics.Process.Start("update.exe");
                }
                else
                {
                    Application.Run(new MainForm());
                }
            }
        }
        /// <summary>
        /// 设置延时时间
        /// </summary>
        public static int vZtTime = 60000;
        /// <summary>
        /// 是否需更新
        /// </summary>
        public static bool IsUpdate = false; 
        /// <summary>
        /// 是否锁定区域
        /// </summary>
        public static bool IsLockArea = false;
        /// <summary>
        /// 脚本运行目录
        /// </summary>
        public static string vSoftPath = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// 程序名字
        /// </summary>
        public static string vProgramName = "云推广系统";
        /// <summary>
        /// 用户对象
        /// </summary>
        public static UserModel vMember;
    }
}
