namespace SyroRex.Release
{
    partial class CpZhForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CpZhForm));
            this.listViewTitle = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.Btn_Stop = new System.Windows.Forms.Button();
            this.Btn_Add = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ContextMenuTitle = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnDl = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewTitle
            // 
            this.listViewTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewTitle.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listViewTitle.FullRowSelect = true;
            this.listViewTitle.Location = new System.Drawing.Point(8, 8);
            this.listViewTitle.MultiSelect = false;
            this.listViewTitle.Name = "listViewTitle";
            this.listViewTitle.Size = new System.Drawing.Size(333, 407);
            this.listViewTitle.TabIndex = 12;
            this.listViewTitle.UseCompatibleStateImageBehavior = false;
            this.listViewTitle.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "序号";
            this.columnHeader1.Width = 40;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "状态";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "标题";
            this.columnHeader3.Width = 200;
            // 
            // Btn_Stop
            // 
            this.Btn_Stop.Location = new System.Drawing.Point(233, 451);
            this.Btn_Stop.Name = "Btn_Stop";
            this.Btn_Stop.Size = new System.Drawing.Size(82, 30);
            this.Btn_Stop.TabIndex = 19;
            this.Btn_Stop.Text = "停止发布";
            this.Btn_Stop.UseVisualStyleBackColor = false;
            this.Btn_Stop.Click += new System.EventHandler(this.Btn_Stop_Click);
            // 
            // Btn_Add
            // 
            this.Btn_Add.Location = new System.Drawing.Point(130, 451);
            this.Btn_Add.Name = "Btn_Add";
            this.Btn_Add.Size = new System.Drawing.Size(82, 30);
            this.Btn_Add.TabIndex = 18;
            this.Btn_Add.Text = "开始发布";
            this.Btn_Add.UseVisualStyleBackColor = false;
            this.Btn_Add.Click += new System.EventHandler(this.Btn_Add_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.listViewTitle);
            this.panel1.Location = new System.Drawing.Point(2, 21);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(350, 418);
            this.panel1.TabIndex = 17;
            // 
            // ContextMenuTitle
            // 
            this.ContextMenuTitle.Name = "ContextMenuTitle";
            this.ContextMenuTitle.Size = new System.Drawing.Size(61, 4);
            // 
            // btnDl
            // 
            this.btnDl.Location = new System.Drawing.Point(31, 451);
            this.btnDl.Name = "btnDl";
            this.btnDl.Size = new System.Drawing.Size(82, 30);
            this.btnDl.TabIndex = 20;
            this.btnDl.Text = "加载信息";
            this.btnDl.UseVisualStyleBackColor = false;
            this.btnDl.Click += new System.EventHandler(this.btnDl_Click);
            // 
            // CpZhForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(355, 502);
            this.Controls.Add(this.Btn_Stop);
            this.Controls.Add(this.Btn_Add);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnDl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(371, 540);
            this.MinimumSize = new System.Drawing.Size(371, 540);
            this.Name = "CpZhForm";
            this.Text = "信息发布";
            this.Load += new System.EventHandler(this.CpZhForm_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView listViewTitle;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Button Btn_Stop;
        private System.Windows.Forms.Button Btn_Add;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ContextMenuStrip ContextMenuTitle;
        private System.Windows.Forms.Button btnDl;
    }
}
