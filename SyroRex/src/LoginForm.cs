/*
 * Runs a fixed-size login dialog. On load it reads the local version and update address, compares
 * that version with a downloaded remote one, restores remembered credentials and deletes leftover
 * copies of an executable. The update check runs before the user can act, and it may lock the
 * inputs or close the dialog with OK and Program.IsUpdate set. A click sends the trimmed name and
 * password to WebService.GetLogin and stores the result in Program.vMember. It then saves or
 * clears the remember flag and shows one-time hints tracked by flags in soft.ini, while
 * Remember.ini holds the name and the password encrypted for the Windows account.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SyroRex.Common;
using SyroRex.newsoft;
using System.IO;
using System.Net;
using System.Data;
using System.Xml;
using System.Security.Cryptography;
using System.Text;

namespace SyroRex
{
    public class LoginForm : Form
    {
        /// <summary>
        /// Two ini files are used: soft.ini beside the executable holds the hint flags, while
        /// Remember.ini under Program.vSoftPath holds the remembered login.
        /// </summary>
        string vSoftIni = Application.StartupPath + @"/soft.ini";
        string vRememberIni = Program.vSoftPath + @"/Remember.ini";
        string vCodeName = "UserCode";

        private IContainer components = null;
        private Panel panel1;
        private CheckBox Ck_Remember;
        private Label label2;
        private Label label1;
        private PictureBox PictureBoxLogin;
        private TextBox txtLoginPwds;
        private TextBox txtLoginName;
        private Button Btn_Login;

        public LoginForm()
        {
            InitializeComponent();
        }

        private void LoginForm_Load(object sender, EventArgs e)
        {
            TXTHelper.AddFolder(Program.vSoftPath + "/log.txt");
            // This must run before IsNeedUpdate, because it fills _updateXmlPath and _nowVersion,
            // which the remote check reads.
            IsUpDate();
            IsNeedUpdate();

            // Only the exact value "1" restores the fields, and it does so after the update check,
            // so the values are placed even in boxes that check has locked.
            if (ini.Read(vRememberIni, "IsRemember") == "1")
            {
                Ck_Remember.Checked = true;
                txtLoginName.Text = ini.Read(vRememberIni, "UserName");
                txtLoginPwds.Text = UnprotectPassword(ini.Read(vRememberIni, "UserPass"));
            }
            DeleteExe();
        }

        private static string ProtectPassword(string plain)
        {
            // The CurrentUser scope means only the same Windows account can decrypt the value. The
            // encrypted bytes are kept in the ini file as Base64.
            byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(plain ?? string.Empty), null, DataProtectionScope.CurrentUser);
            // A null input is encrypted as an empty string, so UnprotectPassword later returns an
            // empty string for it.
            return Convert.ToBase64String(data);
        }

        /// <summary>
        /// Null or empty input is returned unchanged. For example, a stored "abc" has a length that
        /// is not a multiple of four, so FromBase64String throws and "abc" comes back. A stored
        /// "abcd" decodes to three bytes that Unprotect rejects, so "abcd" also comes back.
        /// </summary>
        private static string UnprotectPassword(string stored)
        {
            if (string.IsNullOrEmpty(stored))
            {
                return stored;
            }
            try
            {
                byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.CurrentUser);
                return Encoding.UTF8.GetString(data);
            }
            catch (FormatException)
            {
                // A value that is not Base64, or cannot be decrypted, is returned as stored and
                // fills the password box as it is.
                return stored;
            }
            catch (CryptographicException)
            {
                return stored;
            }
        }

        public void DeleteExe()
        {
            // The pattern matches names that start with the given .exe name followed by an
            // underscore, in the top folder only, not in subfolders.
            string[] Files = Directory.GetFiles(Program.vSoftPath, "云推广系统.exe_*");//获取目录中指定类型的文件
            // GetLength(0) on this one-dimensional array equals its length, and an empty result
            // skips the loop.
            int FileCount = Files.GetLength(0);
            for (int i = 0; i < FileCount; i++)//循环进行删除，因为返回的是一个文件名的数组 
            {
                string FileName = Files[i];
                string fileName = Path.GetFileName(FileName);
                // Files whose names contain these DLL names are kept. Delete errors, such as a
                // file in use, are ignored.
                if (!fileName.Contains("ucrtbase.dll") && !fileName.Contains("msvcr120.dll"))
                {
                    try
                    {
                        File.Delete(FileName);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// If IsUpDate fails, these stay empty. An empty address cannot form a URI, so the download
        /// in IsNeedUpdate throws and its catch locks every input.
        /// </summary>
        private string _updateXmlPath = string.Empty;
        private string _nowVersion = string.Empty;
        private string _newVersion = string.Empty;
        /// <summary>
        /// The first UpdateXmlPath and Version elements anywhere in the file are used. A missing
        /// element returns null, so reading InnerText throws into the catch.
        /// </summary>
        public void IsUpDate() //判断本机是否可以登录
        {
            string URL = "/Update.xml";
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(AppDomain.CurrentDomain.BaseDirectory + URL);
                XmlElement xmlEle = xmlDoc.DocumentElement;

                _updateXmlPath = xmlEle.SelectSingleNode("//UpdateXmlPath").InnerText;
                _nowVersion = xmlEle.SelectSingleNode("//Version").InnerText;
                // The title is replaced only on success. Otherwise it keeps the text set in
                // InitializeComponent.
                this.Text = "云推广系统-V" + _nowVersion + " - Create by 示例工作室（QQ：10000001";
            }
            catch
            {
                // If the local Update.xml is missing or lacks a node, login stays disabled.
                Btn_Login.Enabled = false;
            }
        }

        //判断是否需要升级
        public void IsNeedUpdate()
        {
            try
            {
                // The downloaded text is trimmed before parsing, since whitespace ahead of an XML
                // declaration would make LoadXml throw.
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                // With no resolver, the downloaded document cannot pull in external DTDs or
                // entities while it is parsed.
                xmlDoc.LoadXml(new WebClient().DownloadString(_updateXmlPath).Trim());
                XmlElement xmlEle = xmlDoc.DocumentElement;
                _newVersion = xmlEle.SelectSingleNode("//Version").InnerText;

                // The versions are compared as exact strings, so any difference, even an older
                // remote version or "1.2" against "1.2.0", counts as an update.
                if (_newVersion.Equals(_nowVersion))
                {
                    // Matching versions only relabel the button. Its Enabled state is left as
                    // IsUpDate set it, which on this path is enabled, so login stays available.
                    Btn_Login.Text = "版本监测";
                }
                else
                {

                    // This writes the same title that IsUpDate already set.
                    this.Text = "云推广系统-V" + _nowVersion + " - Create by 示例工作室（QQ：10000001";
                    Btn_Login.Text = "需要升级";
                    Btn_Login.Enabled = true;

                    if (MessageBox.Show("发现新版本(V" + _newVersion + "),是否立即更新？", "", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        Program.IsUpdate = true;
                        // Accepting closes the dialog with OK and sets Program.IsUpdate to true,
                        // without any login.
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        // After the user declines, the button stays enabled but the name and
                        // password boxes are locked.
                        txtLoginName.Enabled = false;
                        txtLoginPwds.Enabled = false;

                    }

                }
            }
            catch
            {
                // Any failure, such as no network, bad XML or a missing Version node, locks every
                // input.
                txtLoginName.Enabled = false;
                txtLoginPwds.Enabled = false;
                Btn_Login.Enabled = false;
                

            }
        }

        private void Btn_Login_Click(object sender, EventArgs e)//登陆
        {


            // Both values are trimmed, so spaces around the name or password are not sent to
            // GetLogin.
            string UserName = txtLoginName.Text.Trim();
            string UserPass = txtLoginPwds.Text.Trim();
            WebService web = new WebService();

            UserModel model = web.GetLogin(UserName, UserPass);
            // A null result and a model with an empty username give the same prompt, so a failed
            // call and missing input look alike to the user.
            if (model == null)
            {
                MessageBox.Show("请输入完整的登录信息！", "提示信息！");
            }
            else
            {
                // vMember is replaced before the username check, so a model with an empty username
                // still stays in Program.vMember.
                SyroRex.Program.vMember = model;
                if (SyroRex.Program.vMember.username == "")
                {
                    MessageBox.Show("请输入完整的登录信息！", "提示信息！");
                }
                else
                {
                    if (Ck_Remember.Checked)
                    {
                        // The name is stored as plain text. Only the password goes through
                        // ProtectPassword.
                        ini.Write(vRememberIni, "IsRemember", "1");
                        // This saves the raw box text, not the trimmed values sent to GetLogin.
                        ini.Write(vRememberIni, "UserName", txtLoginName.Text);
                        ini.Write(vRememberIni, "UserPass", ProtectPassword(txtLoginPwds.Text));
                    }
                    else
                    {
                        // Only the flag is reset. The saved UserName and UserPass stay, and Load
                        // ignores them unless the flag is "1".
                        ini.Write(vRememberIni, "IsRemember", "0");
                    }
                    // The dialog closes only after this handler returns, so the prompts below
                    // still show.
                    DialogResult = DialogResult.OK;

                    string lastId = ini.Read(vSoftIni, "lastId");
                    // The hint shows once. Writing "1" stops it from repeating, and the same holds
                    // for Keywords below.
                    if (lastId == "0" || string.IsNullOrEmpty(lastId))
                    {
                        MessageBox.Show("请点击【系统参数】按钮进行初始化！", "提示信息！");
                        ini.Write(vSoftIni, "lastId", "1");
                    }

                    // A per-user database entry is created when ExistUserDB returns 0, before
                    // GetUserDB reads it.
                    if (Utils.ExistUserDB(Program.vMember.id) == 0)
                    {
                        SyroRex.Common.Utils.InsertUserDB(Program.vMember.id);
                    }
                    DataTable codt = SyroRex.Common.Utils.GetUserDB(Program.vMember.id);





                    string Keywords = ini.Read(vSoftIni, "Keywords");
                    if (Keywords == "0" || string.IsNullOrEmpty(Keywords))
                    {
                        MessageBox.Show("请点击【搜索关键字】按钮进行导入关键字！", "提示信息！");
                        ini.Write(vSoftIni, "Keywords", "1");
                    }

                    string XiaoHaoMa = ini.Read(vSoftIni, "XiaoHaoMa");
                    if (string.IsNullOrEmpty(XiaoHaoMa) || XiaoHaoMa == "0")
                    {
                        DialogResult dr = MessageBox.Show("PPC日代帐和日代耗【全自动】拆分,绿联帐号对上下级帐户概念模糊，还是走内部渠道，Q：10000001点击确定快速获取！", "提示信息！", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                        if (dr == DialogResult.OK)
                        {
                            // The flag is written only on OK, so Cancel brings the prompt back at
                            // every login.
                            ini.Write(vSoftIni, "XiaoHaoMa", "1");
                            System.Diagnostics.Process.Start("http://wpa.qq.com/msgrd?v=3&uin=10000001&site=qq&menu=yes");
                        }
                    }



                }
            }


        }

        /// <summary>
        /// InitializeComponent never assigns components, so it stays null and only base.Dispose
        /// does work here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds all controls inside one panel that fills the form, loading the image and icon
        /// from the form's resources. Minimum and maximum size are both 300 by 210, so the window
        /// cannot be resized. Inside the panel, Tab moves from the button to the name box, then the
        /// password box, then the check box, following TabIndex values 6, 7, 8 and 13. The Click
        /// and Load handlers are attached here, so the form does nothing without this call in the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LoginForm));
            this.panel1 = new Panel();
            this.Ck_Remember = new CheckBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.PictureBoxLogin = new PictureBox();
            this.txtLoginPwds = new TextBox();
            this.txtLoginName = new TextBox();
            this.Btn_Login = new Button();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.PictureBoxLogin)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.Ck_Remember);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.PictureBoxLogin);
            this.panel1.Controls.Add(this.txtLoginPwds);
            this.panel1.Controls.Add(this.txtLoginName);
            this.panel1.Controls.Add(this.Btn_Login);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(284, 172);
            this.panel1.TabIndex = 1;
            // 
            // Ck_Remember
            // 
            this.Ck_Remember.AutoSize = true;
            this.Ck_Remember.Location = new Point(190, 144);
            this.Ck_Remember.Name = "Ck_Remember";
            this.Ck_Remember.Size = new Size(72, 16);
            this.Ck_Remember.TabIndex = 13;
            this.Ck_Remember.Text = "记住密码";
            this.Ck_Remember.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new Point(13, 111);
            this.label2.Name = "label2";
            this.label2.Size = new Size(56, 17);
            this.label2.TabIndex = 11;
            this.label2.Text = "密  码：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new Point(13, 84);
            this.label1.Name = "label1";
            this.label1.Size = new Size(56, 17);
            this.label1.TabIndex = 10;
            this.label1.Text = "用户名：";
            // 
            // PictureBoxLogin
            // 
            this.PictureBoxLogin.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.PictureBoxLogin.Image = ((Image)(resources.GetObject("PictureBoxLogin.Image")));
            this.PictureBoxLogin.Location = new Point(0, 0);
            this.PictureBoxLogin.Name = "PictureBoxLogin";
            this.PictureBoxLogin.Size = new Size(284, 78);
            this.PictureBoxLogin.SizeMode = PictureBoxSizeMode.CenterImage;
            this.PictureBoxLogin.TabIndex = 9;
            this.PictureBoxLogin.TabStop = false;
            // 
            // txtLoginPwds
            // 
            this.txtLoginPwds.BorderStyle = BorderStyle.FixedSingle;
            this.txtLoginPwds.Font = new Font("微软雅黑", 9F);
            this.txtLoginPwds.Location = new Point(70, 108);
            this.txtLoginPwds.Name = "txtLoginPwds";
            this.txtLoginPwds.PasswordChar = '●';
            this.txtLoginPwds.Size = new Size(165, 23);
            this.txtLoginPwds.TabIndex = 8;
            // 
            // txtLoginName
            // 
            this.txtLoginName.BorderStyle = BorderStyle.FixedSingle;
            this.txtLoginName.Font = new Font("微软雅黑", 9F);
            this.txtLoginName.Location = new Point(70, 81);
            this.txtLoginName.Name = "txtLoginName";
            this.txtLoginName.Size = new Size(165, 23);
            this.txtLoginName.TabIndex = 7;
            // 
            // Btn_Login
            // 
            this.Btn_Login.Location = new Point(104, 137);
            this.Btn_Login.Name = "Btn_Login";
            this.Btn_Login.Size = new Size(80, 30);
            this.Btn_Login.TabIndex = 6;
            this.Btn_Login.Text = "登录";
            this.Btn_Login.UseVisualStyleBackColor = false;
            this.Btn_Login.Click += new EventHandler(this.Btn_Login_Click);
            // 
            // LoginForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 172);
            this.Controls.Add(this.panel1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new Size(300, 210);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(300, 210);
            this.Name = "LoginForm";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.Load += new EventHandler(this.LoginForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.PictureBoxLogin)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
