/*
 * Runs a one-shot updater on a background thread, driven by the window being shown. Init reads the
 * local config for the update URL, current version, app name and optional temp folder.
 * IsNeedUpdate downloads the remote manifest, compares versions and lists the files.
 * DownloadUpdateFile fetches each file into a temp folder. ReplaceFile kills the running main app,
 * moves the files over the originals and records the new version. The form then closes and
 * relaunches the app. The steps share the fields below, so they must run in this order, and every
 * UI change goes through BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Net;
using System.Xml;
using System.IO;
using System.Diagnostics;
using Sylavel.Update.Enum;


namespace Sylavel.Update
{
    public partial class UpdateForm : Form
    {
        /// <summary>
        /// Config file in the base directory; it is read by Init and rewritten by SaveLocalXml.
        /// </summary>
        private string _localXmlName = "UpdateSet.xml";
        /// <summary>
        /// From AppName; matched case-insensitively against running process names and launched with
        /// ".exe" appended.
        /// </summary>
        private string _mainAppName = null;

        /// <summary>
        /// The manifest's sourcepath attribute; each file name is appended directly, so it must end
        /// with a separator.
        /// </summary>
        private string _downLoadUrl = "";
        private string _downLoadSaveTempPath = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Default temp folder name, replaced by a non-empty TempFile value from the config; it is
        /// concatenated with file names, so it must end with a separator.
        /// </summary>
        private string _downLoadSaveFileName = @"tempFile\";

        private string _updateXmlPath = null;
        private string _newVersion = null;
        /// <summary>
        /// Versions are compared as plain strings, so any difference from the remote version
        /// triggers an update, not only a higher one.
        /// </summary>
        private string _nowVersion = null;
        private string _description = null;
        protected System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();
        private List<string> _updateFileList = null;

        /// <summary>
        /// Holds the local config after Init, then the remote manifest after IsNeedUpdate;
        /// SaveLocalXml reloads the config from disk for that reason.
        /// </summary>
        private XmlDocument _xmlDoc = null;

        public UpdateForm()
        {
            InitializeComponent();
            Thread t = new Thread(UpdateToNewest);
            // The worker sets the window's controls, so it starts once the window is shown and its
            // handle exists (under Mono, Load comes before the handle).
            this.Shown += delegate { t.Start(); };
        }


        /// <summary>
        /// Each failing stage shows an error state and stops, so later stages never see partly
        /// filled fields.
        /// </summary>
        private void UpdateToNewest()
        {
            InitResult initResult = Init();

            if (initResult == InitResult.incomplete || initResult == InitResult.error)
            {
                SetUpdateLab(string.Format("初始化主程序信息失败,请查看{0}文件是否正确配置",_localXmlName), UpdateState.error);
                return;
            }
            string msg = null;
            bool needUpdate;
            try
            {
                // Throws on network failure or a missing manifest node; both end here as a generic
                // error.
                needUpdate = IsNeedUpdate(out msg);
            }
            catch (Exception)
            {
                SetUpdateLab("抱歉,更新发生错误", UpdateState.error);
                return;
            }
            if (!needUpdate)
            {
                SetUpdateLab(msg, UpdateState.noupdate);
                return;
            }

            if (DownloadUpdateFile())
            {
                SetUpdateLab("下载文件完成", UpdateState.replacing);

                System.Threading.Thread.Sleep(200);
                ReplaceFile();
            }
            else
            {
                SetUpdateLab("抱歉,更新发生错误", UpdateState.error);
            }
            
        }

        /// <summary>
        /// 用于初始化更新文件列表
        /// </summary>
        private InitResult Init()
        {
            InitResult result = InitResult.error;
            SetUpdateLab("正在读取当前程序信息",UpdateState.initializing);
            _xmlDoc = new XmlDataDocument();
            try
            {
                _xmlDoc.Load(AppDomain.CurrentDomain.BaseDirectory + _localXmlName);
                XmlElement xmlELe = _xmlDoc.DocumentElement;

                // A missing node makes SelectSingleNode return null and InnerText throw, which
                // yields InitResult.error; UpdateURL, Version and AppName are required, and
                // TempFile is optional.
                _updateXmlPath = xmlELe.SelectSingleNode("UpdateURL").InnerText;
                _nowVersion = xmlELe.SelectSingleNode("Version").InnerText;
                _mainAppName = xmlELe.SelectSingleNode("AppName").InnerText;
                XmlNode tempFile = xmlELe.SelectSingleNode("TempFile");
                _downLoadSaveFileName = tempFile == null || string.IsNullOrEmpty(tempFile.InnerText) ? _downLoadSaveFileName : tempFile.InnerText;

                result = InitResult.success;
            }
            catch (Exception)
            {
                result = InitResult.error;
            }
            System.Threading.Thread.Sleep(100);
            return result;
        }

        private bool IsNeedUpdate(out string msg)
        {
            msg = "";
            _xmlDoc = new XmlDocument();
            // External references such as DTDs in the downloaded manifest are not resolved.
            _xmlDoc.XmlResolver = null;

            using (WebClient webClient = new WebClient())
            {
                _xmlDoc.LoadXml(webClient.DownloadString(_updateXmlPath));
            }

            XmlElement rootElement = _xmlDoc.DocumentElement;

            // The remote manifest uses lowercase "version", while the local config uses "Version".
            _newVersion = rootElement.SelectSingleNode("version").InnerText;
            if (_newVersion.Equals(_nowVersion))
            {
                msg = "现在的版本已是最新版本，无需更新";
                return false;
            }


            System.Xml.XmlNode root = rootElement.SelectSingleNode("filelist");
            int fileCount = 0;
            string fileCountStr = root.Attributes["count"].Value;
            // A non-numeric count leaves fileCount at 0, which is reported as already up to date.
            Int32.TryParse(fileCountStr, out fileCount);
            if (fileCount <= 0)
            {
                msg = "现在的版本已是最新版本，无需更新";
                return false;
            }

            _downLoadUrl = root.Attributes["sourcepath"].Value;
            _updateFileList = new List<string>();

            // Reads the first count child nodes of filelist and ignores any later ones; fewer
            // children than count makes ChildNodes[i] null, and the exception reaches
            // UpdateToNewest.
            for (int i = 0; i < fileCount; i++)
            {
                XmlNode node = root.ChildNodes[i];
                string fileName = node.Attributes["name"].Value;
                _updateFileList.Add(fileName);
            }
            return true;
        }

        private bool DownloadUpdateFile()
        {
            // Appends the folder to the base directory, for example base + "tempFile\"; this only
            // works once per run.
            _downLoadSaveTempPath += _downLoadSaveFileName;
            if (!Directory.Exists(_downLoadSaveTempPath))
            {
                Directory.CreateDirectory(_downLoadSaveTempPath);
            }

            int fileCount = _updateFileList.Count;

            // Each file is worth 100 units. With 3 files the maximum is 300, and the bar moves
            // through 100, 200 and 300 as files finish.
            SetUpdateProBar((fileCount > 0 ? fileCount : 1) * 100,true);
            for(int i=0;i<fileCount;i++)
            {
                SetUpdateLab(string.Format("正在更新第{0}个文件：{1}",(i+1).ToString(),_updateFileList[i]), UpdateState.downloading);
                // A name that is empty, rooted, contains a colon or climbs with ".." aborts the
                // whole download; files already fetched stay in the temp folder.
                if (!IsRelativeFileName(_updateFileList[i]))
                {
                    return false;
                }
                using (WebClient webClient = new WebClient())
                {
                    try
                    {
                        webClient.DownloadFile(_downLoadUrl + _updateFileList[i], _downLoadSaveTempPath + _updateFileList[i]);
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
                
                SetUpdateProBar(100,false);
                System.Threading.Thread.Sleep(100);
            }
            return true;
        }

        /// <summary>
        /// 用于替换文件
        /// </summary>
        private void ReplaceFile()
        {
            // The main app is killed first so its files are not locked, then the one-second wait
            // gives the processes time to exit.
            SetUpdateLab("正在重启程序", UpdateState.closeingmain);

            OperateMainForm(true);
            System.Threading.Thread.Sleep(1000);
            SetUpdateLab("开始替换文件",UpdateState.replacing);
            try
            {
                foreach (string Item in _updateFileList)
                {
                    string oldFile = AppDomain.CurrentDomain.BaseDirectory + Item;
                    // Deletes first because File.Move throws when the destination exists.
                    if (File.Exists(oldFile))
                        File.Delete(oldFile);
                    // If this throws partway, earlier files are already replaced and the later
                    // ones stay in the temp folder.
                    File.Move(_downLoadSaveTempPath + Item, oldFile);
                }
            }
            catch (Exception ex)
            {
                SetUpdateLab(string.Format("替换文件时出错：{0}",ex.ToString()),UpdateState.error);
                return;
            }
            // The version is written only after every move succeeds, so a failed replace keeps the
            // old version and the next run downloads again.
            if (!SaveLocalXml())
            {
                SetUpdateLab(string.Format("保存{0}时出错", _localXmlName), UpdateState.error);
                return;
            }
            System.Threading.Thread.Sleep(500);
            SetUpdateLab("正在重启程序", UpdateState.startmain);
            SetUpdateLab("更新完成", UpdateState.success);
            System.Threading.Thread.Sleep(500);
            OperateMainForm(false);
        }

        private bool SaveLocalXml()
        {
            // Reloads from disk because _xmlDoc currently holds the remote manifest.
            _xmlDoc = new XmlDataDocument();

            try
            {
                _xmlDoc.Load(AppDomain.CurrentDomain.BaseDirectory + _localXmlName);
                XmlElement rootElement = _xmlDoc.DocumentElement;
                rootElement.SelectSingleNode("Version").InnerText = _newVersion;
                _xmlDoc.Save(AppDomain.CurrentDomain.BaseDirectory + _localXmlName);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        #region 辅助方法

        private static bool IsRelativeFileName(string name)
        {
            // "sub\a.dll" passes, while "..\a.dll", "C:\a.dll" and "\a.dll" fail; both slash
            // styles are checked for "..".
            if (string.IsNullOrEmpty(name) || name.IndexOfAny(Path.GetInvalidPathChars()) >= 0 || name.IndexOf(':') >= 0 || Path.IsPathRooted(name))
                return false;
            foreach (string part in name.Split('\\', '/'))
            {
                if (part == "..")
                    return false;
            }
            return true;
        }

        private delegate void SetUpdateLabDelegate(string str, UpdateState state);
        /// <summary>
        /// From the worker thread this posts itself to the UI thread without waiting, so the worker
        /// keeps running while the label changes.
        /// </summary>
        private void SetUpdateLab(string str, UpdateState state)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new SetUpdateLabDelegate(SetUpdateLab), new object[] { str, state });
            }
            else
            {
                labUpdateFile.Text = str;
                string resName = null;
                // End and initial states use the shorter 106 form height; the working states use
                // 158, which leaves room for the progress bar.
                int height = 158;
                switch (state)
                {
                    case UpdateState.success:
                    case UpdateState.noupdate:
                        resName = @"Sylavel.Update.Res.form.success.gif";
                        height = 106;
                        break;
                    case UpdateState.error:
                        resName = @"Sylavel.Update.Res.form.error.gif";
                        height = 106;
                        break;
                    case UpdateState.initializing:
                        resName = @"Sylavel.Update.Res.form.loading.gif";
                        height = 106;
                        break;
                    case UpdateState.downloading:
                    case UpdateState.replacing:
                    case UpdateState.closeingmain:
                    case UpdateState.startmain:
                    default: 
                        resName = @"Sylavel.Update.Res.form.loading.gif";
                        height = 158;
                        break;
                }
                this.Height = height;
                if (!string.IsNullOrEmpty(resName))
                {
                    Image oldImage = picBoxState.Image;
                    // The resource must be embedded under this exact name; otherwise the stream is
                    // null and FromStream throws.
                    picBoxState.Image = Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(resName));
                    if (oldImage != null)
                        oldImage.Dispose();
                }
            }
        }


        private delegate void SetUpdateProBarDelegate(int value,bool isMaxValue);
        private void SetUpdateProBar(int val,bool isMax)
        {
            
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new SetUpdateProBarDelegate(SetUpdateProBar), new object[] { val,isMax });
            }else{
                // The bar is made visible the first time progress is set.
                if (!updateProBar.Visible)
                    updateProBar.Visible = true;

                if (!isMax)
                {
                    // Adds one file's share. ProgressBar throws if Value exceeds Maximum, but one
                    // +100 per file ends exactly at count*100.
                    updateProBar.Value += val;
                }else
                {
                    // Setting the maximum also resets the bar to zero, so calls after this are
                    // increments.
                    updateProBar.Maximum = val;
                    updateProBar.Value = 0;
                }
            }
          
             
        }

        private delegate void OperateMainFormDelegate(bool IsClose);
        /// <summary>
        /// 操作主程序
        /// </summary>
        private void OperateMainForm(bool IsClose)
        {
            // The kill path runs directly on the calling worker thread because it touches no
            // controls.
            if (IsClose)
            {
                Process[] processList = Process.GetProcesses();

                foreach (Process process in processList)
                {
                    // Process names carry no ".exe", which matches AppName as used here; every
                    // matching process is killed.
                    if (process.ProcessName.ToUpper() == _mainAppName.ToUpper())
                    {
                        process.Kill();
                    }
                    process.Dispose();
                }
            }
            else if (this.InvokeRequired)
            {
                this.BeginInvoke(new OperateMainFormDelegate(OperateMainForm), new object[] { IsClose });
            }
            else
            {
                this.Close();
                // Relaunches the main app after the updater form closes.
                Process.Start(_mainAppName + ".exe");
            }
        }



        #endregion
        
    }
}
