/*
 * Lets the user replace three banner images. Clicking a picture box opens the shared file dialog.
 * OpenFile reads the chosen image and sends its bytes to the image service under the member's
 * folder. The click handler then points the box at that slot's path again. The load handler, the
 * click handlers and OpenFile each build the slot path separately, so a change to the folder
 * layout must be made in all of them.
 */
using System;
using System.IO;
using System.Windows.Forms;

using SyroRex.huaerimg;

namespace SyroRex.Release {
    public partial class BannerForm : Form {
        /// <summary>
        /// One dialog is shared by all three slots; OpenFile resets its filter and clears its file
        /// name on each call.
        /// </summary>
        OpenFileDialog vOpenFile;

        public BannerForm() {
            vOpenFile = new OpenFileDialog();
            InitializeComponent();
        }

        /// <summary>
        /// 打开文件
        /// </summary>
        /// <param name="vOpenFile">文件对话框相关</param>
        /// <param name="vFileName">需要更新的文件</param>
        /// <returns>文件上传的服务器路径</returns>
        public string OpenFile(OpenFileDialog vOpenFile, string vFileName) {
            // Stays empty when the dialog is cancelled or the file is too large; otherwise it
            // holds what FileUploadImage returns.
            string vFilePath = "";
            vOpenFile.Filter = "PNG图片(*.png)|*.png|JPG图片(*.jpg)|*.jpg|BMP图片(*.bmp)|*.bmp";
            vOpenFile.FileName = "";
            if (vOpenFile.ShowDialog() == DialogResult.OK) {
                Service w = new Service();
                FileInfo vFile = new FileInfo(vOpenFile.FileName);
                // Size in KB, rounded to a whole number. For example, 1,047,552 bytes is 1023 KB
                // and is accepted, while 1,048,064 bytes (1023.5 KB) rounds to 1024 and is
                // rejected.
                int vFileSize = Convert.ToInt32(Math.Round(Convert.ToDecimal(vFile.Length) / 1024, 2));
                if (vFileSize < 1024) {
                    // The server name always ends in .png, whatever type the chosen file has.
                    string vServerFilePath = "Upload/Images/" + Program.vMember.id + "/" + vFileName + ".png";
                    FileStream vToServer = new FileStream(vOpenFile.FileName, FileMode.Open, FileAccess.Read);
                    try {
                        byte[] vByteArray = new byte[vToServer.Length];
                        vToServer.Read(vByteArray, 0, vByteArray.Length);
                        vFilePath = w.FileUploadImage(vByteArray, vServerFilePath);
                        vToServer.Close();
                    } finally {
                        if (vToServer != null)
                            vToServer.Dispose();
                    }
                } else {
                    MessageBox.Show("图片大小只能在1024KB以内！", "提示"); ;
                }
            }
            return vFilePath;
        }

        private void BannerForm_Load(object sender, EventArgs e) {
            Pb_Banner1.ImageLocation = "Upload/Images/" + Program.vMember.id + "/banner_1.png";
            Pb_Banner2.ImageLocation = "Upload/Images/" + Program.vMember.id + "/banner_2.png";
            Pb_Banner3.ImageLocation = "Upload/Images/" + Program.vMember.id + "/banner_3.png";
        }

        private void Pb_Banner1_Click(object sender, EventArgs e) {
            OpenFile(vOpenFile, "banner_1");
            // The returned path is ignored; setting the slot path again makes the box reload the
            // image.
            Pb_Banner1.ImageLocation = "Upload/Images/" + Program.vMember.id + "/banner_1.png";
        }

        private void Pb_Banner2_Click(object sender, EventArgs e) {
            OpenFile(vOpenFile, "banner_2");
            Pb_Banner2.ImageLocation = "Upload/Images/" + Program.vMember.id + "/banner_2.png";
        }

        private void Pb_Banner3_Click(object sender, EventArgs e) {
            OpenFile(vOpenFile, "banner_3");
            Pb_Banner3.ImageLocation = "Upload/Images/" + Program.vMember.id + "/banner_3.png";
        }
    }
}
