/*
 * Shows the company profile held in the shared Program.vMember object and lets the user edit and
 * resubmit the contact fields. On load, Bind copies each member field into a text box and checks
 * the radio button that matches the stored sex string. The save button validates the editable
 * boxes and builds a UserModel from the member id and the edited values. It sends that model
 * through WebService.EditZL, and on a positive reply writes the same values back into
 * Program.vMember, so later reads of that object see the edit. Program.vMember is the only state
 * this form shares with the rest of the program.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using Sylavel.Common;
using SyroRex.newsoft;

namespace SyroRex.Release
{
    public class AddZLForm : Form
    {
        /// <summary>
        /// Dispose frees this container only when it is non-null. InitializeComponent never assigns
        /// it, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DataGridViewTextBoxColumn wid;
        private DataGridViewTextBoxColumn WebAddress;
        private DataGridViewTextBoxColumn aWebAddress;
        private DataGridViewTextBoxColumn awid;
        private TextBox txtLinkman;
        private Label label5;
        private Label label6;
        private TextBox txtTel;
        private TextBox txtCompany;
        private Label label7;
        private Label label3;
        private TextBox txtMobile;
        private Label label8;
        private TextBox txtAddress;
        private TextBox txtUsername;
        private Label label9;
        private Label label1;
        private Button btnSeave;
        private Label label13;
        private TextBox txtQQ;
        private Label label12;
        private TextBox txtEmail;
        private Label label17;
        private TextBox txtHyd;
        private Label label18;
        private TextBox txtdetails;
        private GroupBox groupBox1;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private Panel panel1;

        public AddZLForm()
        {
            // This creates every control and wires the Load and Click handlers, so it must run
            // before Bind or the save handler touch any text box.
            InitializeComponent();
            // This flag is static, so it turns off the cross-thread check for every control in the
            // process, not only this form.
            Control.CheckForIllegalCrossThreadCalls = false;
        }

        private void AddZLForm_Load(object sender, EventArgs e)
        {
            // Bind reads Program.vMember, so it must be set before this form loads.
            Bind();
        }

        /// <summary>
        /// 检查远程文件是否存在
        /// </summary>
        /// <returns></returns>
        private Boolean RemoteFileExists(string fileUrl)
        {
            // Any failure gives false, including an error status, which GetResponse throws as
            // WebException. The finally block closes the response in both cases.
            Boolean result = false;
            // The response is declared outside the try block so the finally block can still reach
            // it and close it after an exception.
            System.Net.WebResponse response = null;
            try
            {
                // Create throws for a malformed or unsupported URL, and the catch below turns that
                // into false as well.
                System.Net.WebRequest req = System.Net.WebRequest.Create(fileUrl);
                response = req.GetResponse();
                result = response == null ? false : true;
            }
            catch (Exception)
            {
                result = false;
            }
            finally
            {
                if (response != null)
                {
                    response.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// 绑定企业资料
        /// </summary>
        public void Bind()
        {
            // Calling Bind again overwrites any unsaved edits with the values in Program.vMember.
            // A null string field shows as an empty box.
            txtUsername.Text = Program.vMember.username;
            txtCompany.Text = Program.vMember.company_name;
            txtTel.Text = Program.vMember.tel;
            txtMobile.Text = Program.vMember.mobile;
            txtLinkman.Text = Program.vMember.true_name;
            txtQQ.Text = Program.vMember.qq;
            txtEmail.Text = Program.vMember.email;
            // bean is turned into text for display only. txtHyd is disabled and read-only, and the
            // save handler never reads it back.
            txtHyd.Text = Program.vMember.bean.ToString();
            txtAddress.Text = Program.vMember.address;
            txtdetails.Text = Program.vMember.detail;
            // Any other sex value leaves all three buttons unchecked, so saving is blocked until
            // one is picked.
            if (Program.vMember.sex == "男")
            {
                radioButton1.Checked = true;
            }
            else if (Program.vMember.sex == "女")
            {
                radioButton2.Checked = true;
            }
            else if (Program.vMember.sex == "未知")
            {
                radioButton3.Checked = true;
            }
        }

        private void btnSeave_Click(object sender, EventArgs e)
        {
            // Fields are checked in screen order and only the first empty one is reported.
            // Whitespace-only text passes these checks.
            if (string.IsNullOrEmpty(txtTel.Text))
            {
                MessageBox.Show("请输入公司固话", "提示");
                return;
            }
            if (string.IsNullOrEmpty(txtMobile.Text))
            {
                MessageBox.Show("请输入联系手机", "提示");
                return;
            }
            if (string.IsNullOrEmpty(txtLinkman.Text))
            {
                MessageBox.Show("请输入联系人", "提示");
                return;
            }
            if (string.IsNullOrEmpty(txtQQ.Text))
            {
                MessageBox.Show("请输入联系QQ", "提示");
                return;
            }
            if (string.IsNullOrEmpty(txtEmail.Text))
            {
                MessageBox.Show("请输入联系邮箱", "提示");
                return;
            }
            if (string.IsNullOrEmpty(txtAddress.Text))
            {
                MessageBox.Show("请输入联系地址", "提示");
                return;
            }
            if (string.IsNullOrEmpty(txtdetails.Text))
            {
                MessageBox.Show("请输入公司简介", "提示");
                return;
            }
            if (!radioButton1.Checked && !radioButton2.Checked && !radioButton3.Checked)
            {
                MessageBox.Show("请选择联系人性别", "提示");
                return;
            }

            // These strings must match those tested in Bind. The check above ensures one button is
            // checked, so sex is never left empty. The buttons share groupBox1, so at most one is
            // checked.
            string sex = "";
            if (radioButton1.Checked)
            {
                sex = "男";
            }
            if (radioButton2.Checked)
            {
                sex = "女";
            }
            if (radioButton3.Checked)
            {
                sex = "未知";
            }

            // Only the id and the editable fields are sent. Username, company name and bean come
            // from read-only boxes and stay as the server has them.
            UserModel bm = new UserModel()
            {
                id = Program.vMember.id,
                tel = txtTel.Text,
                mobile = txtMobile.Text,
                true_name = txtLinkman.Text,
                qq = txtQQ.Text,
                email = txtEmail.Text, 
                address = txtAddress.Text,
                detail = txtdetails.Text,
                sex = sex,
                keyword = Program.vMember.keyword,
            };
            // The WebService instance is created for each save and not kept between clicks.
            WebService webser = new WebService();
            // This call blocks the UI thread until the server replies.
            int result = webser.EditZL(bm);
            // Only a positive result counts as saved. On zero or below, nothing is shown and
            // Program.vMember keeps its old values while the text boxes keep the edits.
            if (result > 0)
            {
                MessageBox.Show("恭喜，企业资料编辑成功！", "提示");
                // The shared member is updated only after the server reports success, so it keeps
                // matching the saved profile. keyword is copied back unchanged, because the model
                // took it from Program.vMember and not from any box.
                Program.vMember.tel = bm.tel;
                Program.vMember.mobile = bm.mobile;
                Program.vMember.true_name = bm.true_name;
                Program.vMember.qq = bm.qq;
                Program.vMember.email = bm.email;
                Program.vMember.keyword = bm.keyword;
                Program.vMember.address = bm.address;
                Program.vMember.detail = bm.detail;
                Program.vMember.sex = bm.sex;
            }
        }

        /// <summary>
        /// disposing is true when Dispose() is called and false when the finalizer runs. Managed
        /// components are released only in the first case.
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
        /// Builds all controls and places the inputs, labels and save button inside groupBox1. It
        /// wires the Load and Click handlers and loads the window icon from the form's resources.
        /// Layout is suspended until the end so that all positions and sizes take effect in one
        /// pass. Tab order runs by TabIndex, from the username box at 1 through the save button at
        /// 17.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddZLForm));
            this.wid = new DataGridViewTextBoxColumn();
            this.WebAddress = new DataGridViewTextBoxColumn();
            this.aWebAddress = new DataGridViewTextBoxColumn();
            this.awid = new DataGridViewTextBoxColumn();
            this.txtLinkman = new TextBox();
            this.label5 = new Label();
            this.label6 = new Label();
            this.txtTel = new TextBox();
            this.txtCompany = new TextBox();
            this.label7 = new Label();
            this.label3 = new Label();
            this.txtMobile = new TextBox();
            this.label8 = new Label();
            this.txtAddress = new TextBox();
            this.txtUsername = new TextBox();
            this.label9 = new Label();
            this.label1 = new Label();
            this.btnSeave = new Button();
            this.label13 = new Label();
            this.txtQQ = new TextBox();
            this.label12 = new Label();
            this.txtEmail = new TextBox();
            this.label17 = new Label();
            this.txtHyd = new TextBox();
            this.label18 = new Label();
            this.txtdetails = new TextBox();
            this.groupBox1 = new GroupBox();
            this.radioButton3 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.radioButton1 = new RadioButton();
            this.panel1 = new Panel();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // wid
            // 
            this.wid.Name = "wid";
            // 
            // WebAddress
            // 
            this.WebAddress.Name = "WebAddress";
            // 
            // aWebAddress
            // 
            this.aWebAddress.Name = "aWebAddress";
            // 
            // awid
            // 
            this.awid.Name = "awid";
            // 
            // txtLinkman
            // 
            this.txtLinkman.BorderStyle = BorderStyle.FixedSingle;
            this.txtLinkman.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtLinkman.Location = new Point(308, 55);
            this.txtLinkman.Name = "txtLinkman";
            this.txtLinkman.Size = new Size(149, 23);
            this.txtLinkman.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(266, 60);
            this.label5.Name = "label5";
            this.label5.Size = new Size(35, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(33, 63);
            this.label6.Name = "label6";
            this.label6.Size = new Size(35, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "";
            // 
            // txtTel
            // 
            this.txtTel.BorderStyle = BorderStyle.FixedSingle;
            this.txtTel.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtTel.Location = new Point(74, 58);
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new Size(153, 23);
            this.txtTel.TabIndex = 5;
            // 
            // txtCompany
            // 
            this.txtCompany.BorderStyle = BorderStyle.FixedSingle;
            this.txtCompany.Enabled = false;
            this.txtCompany.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtCompany.Location = new Point(308, 26);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new Size(149, 23);
            this.txtCompany.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(267, 89);
            this.label7.Name = "label7";
            this.label7.Size = new Size(35, 12);
            this.label7.TabIndex = 12;
            this.label7.Text = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(239, 31);
            this.label3.Name = "label3";
            this.label3.Size = new Size(59, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "";
            // 
            // txtMobile
            // 
            this.txtMobile.BorderStyle = BorderStyle.FixedSingle;
            this.txtMobile.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtMobile.Location = new Point(308, 84);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new Size(149, 23);
            this.txtMobile.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(33, 164);
            this.label8.Name = "label8";
            this.label8.Size = new Size(35, 12);
            this.label8.TabIndex = 14;
            this.label8.Text = "";
            // 
            // txtAddress
            // 
            this.txtAddress.BorderStyle = BorderStyle.FixedSingle;
            this.txtAddress.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtAddress.Location = new Point(74, 161);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new Size(383, 23);
            this.txtAddress.TabIndex = 13;
            // 
            // txtUsername
            // 
            this.txtUsername.BorderStyle = BorderStyle.FixedSingle;
            this.txtUsername.Enabled = false;
            this.txtUsername.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtUsername.Location = new Point(74, 26);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new Size(153, 23);
            this.txtUsername.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(33, 133);
            this.label9.Name = "label9";
            this.label9.Size = new Size(35, 12);
            this.label9.TabIndex = 16;
            this.label9.Text = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(21, 32);
            this.label1.Name = "label1";
            this.label1.Size = new Size(47, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "";
            // 
            // btnSeave
            // 
            this.btnSeave.Location = new Point(186, 421);
            this.btnSeave.Name = "btnSeave";
            this.btnSeave.Size = new Size(106, 31);
            this.btnSeave.TabIndex = 17;
            this.btnSeave.Text = "";
            this.btnSeave.UseVisualStyleBackColor = false;
            this.btnSeave.Click += new EventHandler(this.btnSeave_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(45, 97);
            this.label13.Name = "label13";
            this.label13.Size = new Size(23, 12);
            this.label13.TabIndex = 19;
            this.label13.Text = "";
            // 
            // txtQQ
            // 
            this.txtQQ.BorderStyle = BorderStyle.FixedSingle;
            this.txtQQ.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtQQ.Location = new Point(75, 92);
            this.txtQQ.Name = "txtQQ";
            this.txtQQ.Size = new Size(152, 23);
            this.txtQQ.TabIndex = 7;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(261, 118);
            this.label12.Name = "label12";
            this.label12.Size = new Size(41, 12);
            this.label12.TabIndex = 21;
            this.label12.Text = "";
            // 
            // txtEmail
            // 
            this.txtEmail.BorderStyle = BorderStyle.FixedSingle;
            this.txtEmail.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtEmail.Location = new Point(308, 113);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(149, 23);
            this.txtEmail.TabIndex = 8;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new Point(24, 196);
            this.label17.Name = "label17";
            this.label17.Size = new Size(47, 12);
            this.label17.TabIndex = 23;
            this.label17.Text = "";
            // 
            // txtHyd
            // 
            this.txtHyd.BorderStyle = BorderStyle.FixedSingle;
            this.txtHyd.Enabled = false;
            this.txtHyd.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtHyd.Location = new Point(77, 190);
            this.txtHyd.Name = "txtHyd";
            this.txtHyd.ReadOnly = true;
            this.txtHyd.Size = new Size(152, 23);
            this.txtHyd.TabIndex = 12;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new Point(33, 251);
            this.label18.Name = "label18";
            this.label18.Size = new Size(35, 12);
            this.label18.TabIndex = 32;
            this.label18.Text = "";
            // 
            // txtdetails
            // 
            this.txtdetails.BorderStyle = BorderStyle.FixedSingle;
            this.txtdetails.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtdetails.Location = new Point(74, 219);
            this.txtdetails.Multiline = true;
            this.txtdetails.Name = "txtdetails";
            this.txtdetails.ScrollBars = ScrollBars.Vertical;
            this.txtdetails.Size = new Size(382, 184);
            this.txtdetails.TabIndex = 16;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton3);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Controls.Add(this.txtdetails);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.txtHyd);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.txtEmail);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.txtQQ);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.btnSeave);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txtUsername);
            this.groupBox1.Controls.Add(this.txtAddress);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtMobile);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtCompany);
            this.groupBox1.Controls.Add(this.txtTel);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtLinkman);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Location = new Point(9, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(487, 471);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "";
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new Point(164, 134);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new Size(47, 16);
            this.radioButton3.TabIndex = 37;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "未知";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new Point(120, 133);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(35, 16);
            this.radioButton2.TabIndex = 36;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "女";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new Point(77, 133);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(35, 16);
            this.radioButton1.TabIndex = 35;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "男";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Location = new Point(74, 128);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(153, 27);
            this.panel1.TabIndex = 38;
            // 
            // AddZLForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(507, 483);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AddZLForm";
            this.Text = "";
            this.Load += new EventHandler(this.AddZLForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
