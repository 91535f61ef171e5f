/*
 * Queues up to 40 images in a list and uploads them one by one on a worker thread into a category
 * folder on the image service. Btn_Choice_Click adds rows holding a number, a path and a status.
 * Btn_Upload_Click calls StartThread, which disables the buttons and runs AddInfo. AddInfo touches
 * the list only through OnWindow and uploads each row not marked 已上传. It ends by calling
 * StopThread, which enables the buttons again on the window thread. Uploading does nothing while
 * vCateId is "0".
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using SyroRex;

namespace Sylavel.Cloud.Release {
    public partial class BatchForm : Form {

        /// <summary>
        /// This is the category id used in the server path and parsed with int.Parse for the web
        /// service call; the value "0" blocks uploading.
        /// </summary>
        public string vCateId = "0";
        Thread vThread;
        public GetMainStatusDelegate vMainStatus;
        SyroRex.newsoft.WebService w = new SyroRex.newsoft.WebService();
        SyroRex.huaerimg.Service ws = new SyroRex.huaerimg.Service();
        public BatchForm() {
            // Both service clients wait up to 120000 ms, which is two minutes, per call.
            w.Timeout = 120000;
            ws.Timeout = 120000;
            InitializeComponent();
            // This setting is static, so it turns off the cross-thread check for every control in
            // the process.
            Control.CheckForIllegalCrossThreadCalls = false;
        }
        /// <summary>
        /// 选择图片
        /// </summary>
        private void Btn_Choice_Click(object sender, EventArgs e) {
            OpenFileDialog vOpenFile = new OpenFileDialog();
            vOpenFile.Filter = "PNG图片(*.png)|*.png|JPG图片(*.jpg)|*.jpg|BMP图片(*.bmp)|*.bmp";
            vOpenFile.FileName = "";
            vOpenFile.Multiselect = true;
            if (vOpenFile.ShowDialog() == DialogResult.OK) {
                // The message only warns; the loop below still adds files in order until the list
                // holds 40 rows.
                if (vOpenFile.FileNames.Length > 40 || vOpenFile.FileNames.Length + listViewImage.Items.Count > 40)
                    MessageBox.Show("每个栏目最多只允许加入40张图片！", "提示"); ;
                for (int i = 0; i < vOpenFile.FileNames.Length; i++) {
                    FileInfo vFile = new FileInfo(vOpenFile.FileNames[i]);
                    int vFileSize = Convert.ToInt32(Math.Round(Convert.ToDecimal(vFile.Length) / 1024, 2));
                    // Same KB rounding as BannerForm: AddInfo uploads only below 1024.
                    if (vFileSize >= 1024)
                        MessageBox.Show("第" + vOpenFile.FileNames[i] + "文件大小大于10M，请重新选择！", "提示");
                    else if (listViewImage.Items.Count < 40) {
                        // The row number is the count before adding, plus one, so numbering starts
                        // again at 1 after Btn_Clear_Click. AddInfo also uses this number to name
                        // the file on the server.
                        listViewImage.Items.Add(new ListViewItem(new string[] { (listViewImage.Items.Count + 1).ToString(), vOpenFile.FileNames[i], "未上传" }));
                    }
                }
            }
        }
        /// <summary>
        /// 清空
        /// </summary>
        private void Btn_Clear_Click(object sender, EventArgs e) {
            listViewImage.Items.Clear();
        }
        /// <summary>
        /// 打开上传进度条
        /// </summary>
        private void Btn_Upload_Click(object sender, EventArgs e) {
            // The else belongs to the inner if, so while vCateId is "0" the click does nothing and
            // shows no message.
            if (vCateId != "0")
                if (listViewImage.Items.Count != 0) {
                    StartThread();

                } else {
                    MessageBox.Show("请先选择图片再上传,最多只可上传40张图片！");
                }
        }

        public void StartThread() {
            try {
                vThread = new Thread(new ThreadStart(
                    () => {
                        vThread.IsBackground = true;
                        AddInfo();
                    }));
                vThread.Start();
                // The buttons stay disabled until StopThread calls Init(true).
                Init(false);
            } catch (Exception ex) {
                MessageBox.Show(string.Format("线程启动失败{0}", ex.ToString()));
            }
        }

        public void StopThread() {
            // AddInfo calls this from the worker as its last step: the buttons are enabled on the
            // window's own thread.
            if (Thread.CurrentThread == vThread) {
                BeginInvoke(new MethodInvoker(() => Init(true)));
                return;
            }
            try {
                // Waits until the worker has started before aborting it; Join then blocks until
                // the worker has ended.
                while (!vThread.IsAlive)
                    Thread.Sleep(100);
                vThread.Abort();
                vThread.Join();
                Thread.Sleep(1000);
                Init(true);
            } catch (Exception ex) {
                if (!ex.ToString().Contains("已中止的线程")) {
                    Init(true);
                }
                Init(true);
            }
        }

        /// <summary>
        /// 初始化窗体的状态
        /// </summary>
        public void Init(bool IsEnabled) {
            Btn_Choice.Enabled = IsEnabled;
            Btn_Clear.Enabled = IsEnabled;
            Btn_Upload.Enabled = IsEnabled;
        }
        /// <summary>
        /// Runs on the window's own thread and returns what it read there (the worker's view of the controls).
        /// </summary>
        T OnWindow<T>(Func<T> read) {
            // Invoke blocks the worker until the delegate has run on the window thread, so a
            // lambda that reads the loop variable i sees the current row.
            return (T)Invoke(read);
        }

        /// <summary>
        /// 更新进度条
        /// </summary>
        public void AddInfo() {
            try {

                // The count is read again on each pass, through the window thread.
                for (int i = 0; i < OnWindow(() => listViewImage.Items.Count); i++) {
                    // A row is sent unless its status is 已上传, so rows marked 未上传 or 上传失败 are both
                    // tried.
                    if (OnWindow(() => listViewImage.Items[i].SubItems[2].Text) != "已上传") {
                        // Scrolling, selection, the progress label and reading the path all happen
                        // in one call to the window thread.
                        string vFilePath = OnWindow(() => {
                            listViewImage.EnsureVisible(i);
                            listViewImage.Items[i].Selected = true;
                            lblLoad.Text = "正在上传第" + (i + 1).ToString() + "/" + listViewImage.Items.Count;
                            return listViewImage.Items[i].SubItems[1].Text;
                        });
                        Thread.Sleep(1000);
                        FileInfo vFile = new FileInfo(vFilePath);
                        int vFileSize = Convert.ToInt32(Math.Round(Convert.ToDecimal(vFile.Length) / 1024, 2));
                        // Files of 1024 KB or more are passed over without a message and keep
                        // their status.
                        if (vFileSize < 1024) {
                            // The server name follows the row position, not the source file name:
                            // row 3 in category 7 becomes Upload/Images/{member id}/7/3.png.
                            string vServerFilePath = "Upload/Images/" + Program.vMember.id + "/" + vCateId + "/"
                                  + (i + 1) + ".png";
                            FileStream vToServer = new FileStream(vFilePath, FileMode.Open, FileAccess.Read);
                            try {
                                byte[] vByteArray = new byte[vToServer.Length];
                                int vReadLength = vToServer.Read(vByteArray, 0, vByteArray.Length);
                                string ret = ws.FileUploadImage(vByteArray, vServerFilePath);
                                vToServer.Close();
                                // Only the reply "OK" counts as success; updateClassByIsImage is
                                // then called with the category and the row number before the row
                                // is marked.
                                if (ret == "OK") {
                                    int retCount = w.updateClassByIsImage(int.Parse(vCateId), (i + 1).ToString());
                                    OnWindow(() => listViewImage.Items[i].SubItems[2].Text = "已上传");
                                } else {
                                    OnWindow(() => listViewImage.Items[i].SubItems[2].Text = "上传失败");
                                }
                            } finally {
                                if (vToServer != null)
                                    vToServer.Dispose();
                            }

                        }
                    }
                }

            } catch (Exception ex) {
                // An error (the service unreachable, a file gone) ends the pass and is shown; rows
                // already marked 已上传 are skipped when the user uploads again.
                OnWindow(() => MessageBox.Show(string.Format("上传失败，原因：{0}", ex.Message), "提示"));
                StopThread();
                return;
            }
            // This message appears whenever the loop ends without an exception, even if some rows
            // ended as 上传失败 or were passed over for size.
            OnWindow(() => MessageBox.Show("文件全部上传成功！", "提示"));
            StopThread();
        }

    }
}
