namespace SyroRex.Release
{
    partial class AddGYForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddGYForm));
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtHz = new System.Windows.Forms.TextBox();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtZh2 = new System.Windows.Forms.TextBox();
            this.btnBqqk = new System.Windows.Forms.Button();
            this.txtZh = new System.Windows.Forms.TextBox();
            this.lbel2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.lbel1 = new System.Windows.Forms.Label();
            this.lbeldm = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.Btn_AddTitle = new System.Windows.Forms.Button();
            this.btnclear = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.CBox_Cate = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.supplyTxt = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.carigeTxt = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.deadlineTxt = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cbxDW = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtSl = new System.Windows.Forms.TextBox();
            this.cboxMo = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.AreaCmbx = new System.Windows.Forms.ComboBox();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.txtHz);
            this.groupBox4.Location = new System.Drawing.Point(400, 256);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox4.Size = new System.Drawing.Size(180, 371);
            this.groupBox4.TabIndex = 36;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "[簧片]";
            // 
            // txtHz
            // 
            this.txtHz.Location = new System.Drawing.Point(3, 19);
            this.txtHz.Multiline = true;
            this.txtHz.Name = "txtHz";
            this.txtHz.Size = new System.Drawing.Size(161, 349);
            this.txtHz.TabIndex = 0;
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(3, 18);
            this.txtTitle.Multiline = true;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(161, 349);
            this.txtTitle.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.groupBox5);
            this.groupBox2.Controls.Add(this.txtTitle);
            this.groupBox2.Location = new System.Drawing.Point(227, 256);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox2.Size = new System.Drawing.Size(553, 371);
            this.groupBox2.TabIndex = 37;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "[标题]";
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Controls.Add(this.txtZh2);
            this.groupBox5.Location = new System.Drawing.Point(369, 0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox5.Size = new System.Drawing.Size(193, 371);
            this.groupBox5.TabIndex = 37;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "[图片]";
            // 
            // txtZh2
            // 
            this.txtZh2.Location = new System.Drawing.Point(3, 19);
            this.txtZh2.Multiline = true;
            this.txtZh2.Name = "txtZh2";
            this.txtZh2.Size = new System.Drawing.Size(178, 349);
            this.txtZh2.TabIndex = 0;
            // 
            // btnBqqk
            // 
            this.btnBqqk.Location = new System.Drawing.Point(442, 112);
            this.btnBqqk.Name = "btnBqqk";
            this.btnBqqk.Size = new System.Drawing.Size(50, 23);
            this.btnBqqk.TabIndex = 74;
            this.btnBqqk.Text = "";
            this.btnBqqk.UseVisualStyleBackColor = true;
            this.btnBqqk.Click += new System.EventHandler(this.btnBqqk_Click);
            // 
            // txtZh
            // 
            this.txtZh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtZh.Font = new System.Drawing.Font("", 10F);
            this.txtZh.Location = new System.Drawing.Point(130, 112);
            this.txtZh.Name = "txtZh";
            this.txtZh.Size = new System.Drawing.Size(306, 25);
            this.txtZh.TabIndex = 3;
            // 
            // lbel2
            // 
            this.lbel2.AutoSize = true;
            this.lbel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbel2.ForeColor = System.Drawing.Color.Blue;
            this.lbel2.Location = new System.Drawing.Point(259, 96);
            this.lbel2.Name = "lbel2";
            this.lbel2.Size = new System.Drawing.Size(47, 12);
            this.lbel2.TabIndex = 70;
            this.lbel2.Text = "[簧片]";
            this.lbel2.Click += new System.EventHandler(this.lbel2_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.treeView1);
            this.groupBox3.Location = new System.Drawing.Point(22, 274);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox3.Size = new System.Drawing.Size(199, 350);
            this.groupBox3.TabIndex = 38;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "";
            this.groupBox3.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox3_Paint);
            // 
            // treeView1
            // 
            this.treeView1.CheckBoxes = true;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Location = new System.Drawing.Point(0, 14);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(199, 336);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            // 
            // lbel1
            // 
            this.lbel1.AutoSize = true;
            this.lbel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbel1.ForeColor = System.Drawing.Color.Blue;
            this.lbel1.Location = new System.Drawing.Point(188, 96);
            this.lbel1.Name = "lbel1";
            this.lbel1.Size = new System.Drawing.Size(47, 12);
            this.lbel1.TabIndex = 71;
            this.lbel1.Text = "[标题]";
            this.lbel1.Click += new System.EventHandler(this.lbel1_Click);
            // 
            // lbeldm
            // 
            this.lbeldm.AutoSize = true;
            this.lbeldm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbeldm.ForeColor = System.Drawing.Color.Blue;
            this.lbeldm.Location = new System.Drawing.Point(135, 96);
            this.lbeldm.Name = "lbeldm";
            this.lbeldm.Size = new System.Drawing.Size(29, 12);
            this.lbeldm.TabIndex = 72;
            this.lbeldm.Text = "次";
            this.lbeldm.Click += new System.EventHandler(this.lbeldm_Click);
            // 
            // txtPrice
            // 
            this.txtPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPrice.Font = new System.Drawing.Font("", 10F);
            this.txtPrice.Location = new System.Drawing.Point(130, 64);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(105, 25);
            this.txtPrice.TabIndex = 3;
            this.txtPrice.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtPrice_KeyUp);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(89, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(62, 119);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(40, 96);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 12);
            this.label5.TabIndex = 2;
            this.label5.Text = "";
            // 
            // Btn_AddTitle
            // 
            this.Btn_AddTitle.Location = new System.Drawing.Point(333, 629);
            this.Btn_AddTitle.Name = "Btn_AddTitle";
            this.Btn_AddTitle.Size = new System.Drawing.Size(73, 29);
            this.Btn_AddTitle.TabIndex = 39;
            this.Btn_AddTitle.Text = "";
            this.Btn_AddTitle.UseVisualStyleBackColor = false;
            this.Btn_AddTitle.Click += new System.EventHandler(this.Btn_AddTitle_Click);
            // 
            // btnclear
            // 
            this.btnclear.Location = new System.Drawing.Point(434, 628);
            this.btnclear.Name = "btnclear";
            this.btnclear.Size = new System.Drawing.Size(73, 29);
            this.btnclear.TabIndex = 40;
            this.btnclear.Text = "";
            this.btnclear.UseVisualStyleBackColor = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.Controls.Add(this.CBox_Cate);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.supplyTxt);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.carigeTxt);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.deadlineTxt);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.cbxDW);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txtSl);
            this.groupBox1.Controls.Add(this.cboxMo);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.btnBqqk);
            this.groupBox1.Controls.Add(this.txtZh);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.lbel2);
            this.groupBox1.Controls.Add(this.lbel1);
            this.groupBox1.Controls.Add(this.lbeldm);
            this.groupBox1.Controls.Add(this.txtPrice);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Location = new System.Drawing.Point(15, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(803, 236);
            this.groupBox1.TabIndex = 35;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(62, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 103;
            this.label1.Text = "";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(131, 8);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(312, 25);
            this.comboBox1.TabIndex = 101;
            // 
            // CBox_Cate
            // 
            this.CBox_Cate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBox_Cate.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CBox_Cate.FormattingEnabled = true;
            this.CBox_Cate.Location = new System.Drawing.Point(131, 35);
            this.CBox_Cate.Name = "CBox_Cate";
            this.CBox_Cate.Size = new System.Drawing.Size(312, 25);
            this.CBox_Cate.TabIndex = 102;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(61, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 100;
            this.label3.Text = "";
            // 
            // supplyTxt
            // 
            this.supplyTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.supplyTxt.Location = new System.Drawing.Point(472, 204);
            this.supplyTxt.Name = "supplyTxt";
            this.supplyTxt.Size = new System.Drawing.Size(100, 21);
            this.supplyTxt.TabIndex = 99;
            this.supplyTxt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SupplyTxt_KeyUp);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(403, 210);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 12);
            this.label15.TabIndex = 98;
            this.label15.Text = "";
            // 
            // carigeTxt
            // 
            this.carigeTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.carigeTxt.Location = new System.Drawing.Point(300, 205);
            this.carigeTxt.Name = "carigeTxt";
            this.carigeTxt.Size = new System.Drawing.Size(100, 21);
            this.carigeTxt.TabIndex = 97;
            this.carigeTxt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CarigeTxt_KeyUp);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(231, 211);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 12);
            this.label14.TabIndex = 96;
            this.label14.Text = "";
            // 
            // deadlineTxt
            // 
            this.deadlineTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.deadlineTxt.Location = new System.Drawing.Point(128, 206);
            this.deadlineTxt.Name = "deadlineTxt";
            this.deadlineTxt.Size = new System.Drawing.Size(100, 21);
            this.deadlineTxt.TabIndex = 95;
            this.deadlineTxt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DeadLine_KeyUp);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(59, 212);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 12);
            this.label13.TabIndex = 94;
            this.label13.Text = "";
            // 
            // cbxDW
            // 
            this.cbxDW.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDW.FormattingEnabled = true;
            this.cbxDW.Items.AddRange(new object[] {
            "元",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            ""});
            this.cbxDW.Location = new System.Drawing.Point(261, 64);
            this.cbxDW.Name = "cbxDW";
            this.cbxDW.Size = new System.Drawing.Size(60, 20);
            this.cbxDW.TabIndex = 88;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(129, 146);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(329, 12);
            this.label9.TabIndex = 81;
            this.label9.Text = "";
            // 
            // txtSl
            // 
            this.txtSl.Location = new System.Drawing.Point(333, 170);
            this.txtSl.Name = "txtSl";
            this.txtSl.Size = new System.Drawing.Size(100, 21);
            this.txtSl.TabIndex = 80;
            this.txtSl.Text = "";
            // 
            // cboxMo
            // 
            this.cboxMo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxMo.FormattingEnabled = true;
            this.cboxMo.Items.AddRange(new object[] {
            "直接生成",
            "随机生成",
            "自生成"});
            this.cboxMo.Location = new System.Drawing.Point(129, 169);
            this.cboxMo.Name = "cboxMo";
            this.cboxMo.Size = new System.Drawing.Size(133, 20);
            this.cboxMo.TabIndex = 79;
            this.cboxMo.SelectedIndexChanged += new System.EventHandler(this.cboxMo_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(272, 172);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 77;
            this.label8.Text = "";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(61, 170);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 78;
            this.label7.Text = "";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label12.ForeColor = System.Drawing.Color.Blue;
            this.label12.Location = new System.Drawing.Point(316, 96);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(47, 12);
            this.label12.TabIndex = 70;
            this.label12.Text = "[图片]";
            this.label12.Click += new System.EventHandler(this.label12_Click);
            // 
            // AreaCmbx
            // 
            this.AreaCmbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AreaCmbx.FormattingEnabled = true;
            this.AreaCmbx.Items.AddRange(new object[] {
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            ""});
            this.AreaCmbx.Location = new System.Drawing.Point(22, 248);
            this.AreaCmbx.Name = "AreaCmbx";
            this.AreaCmbx.Size = new System.Drawing.Size(198, 20);
            this.AreaCmbx.TabIndex = 127;
            this.AreaCmbx.SelectedIndexChanged += new System.EventHandler(this.AreaCmbx_SelectedIndexChanged);
            // 
            // AddGYForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ClientSize = new System.Drawing.Size(832, 658);
            this.Controls.Add(this.AreaCmbx);
            this.Controls.Add(this.Btn_AddTitle);
            this.Controls.Add(this.btnclear);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(560, 502);
            this.Name = "AddGYForm";
            this.Text = "";
            this.Load += new System.EventHandler(this.AddGYForm_Load);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox txtHz;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnBqqk;
        private System.Windows.Forms.TextBox txtZh;
        private System.Windows.Forms.Label lbel2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Label lbel1;
        private System.Windows.Forms.Label lbeldm;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button Btn_AddTitle;
        private System.Windows.Forms.Button btnclear;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtSl;
        private System.Windows.Forms.ComboBox cboxMo;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox txtZh2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbxDW;
        private System.Windows.Forms.TextBox supplyTxt;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox carigeTxt;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox deadlineTxt;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox AreaCmbx;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox CBox_Cate;
        private System.Windows.Forms.Label label3;
    }
}
