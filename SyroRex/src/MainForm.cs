/*
 * Builds the client's main MDI window, with a menu bar, a tray icon that has show and exit items,
 * and a status bar that shows the member name, balance and assembly version. The constructor
 * builds three per-member text file paths from Program.vSoftPath and Program.vMember.username, and
 * the DeleteFile methods later remove those files. LoadGold sets the window title and enables or
 * disables the three publishing menu items from Program.vMember.bean. It runs once at load, and
 * again each time a publishing child form reports through its vMainStatus callback that its count
 * has reached its maximum. Most menu handlers open a child form inside this window, and several
 * first look for an open child with a matching Name and reuse it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Web.Services;
using System.Windows.Forms;
using Sylavel.Cloud.Release;
using SyroRex.Common;
using SyroRex.newsoft;
using SyroRex.Release;

namespace SyroRex
{
    /// <summary>
    ///     主窗体。
    /// </summary>
    public class MainForm : Form
    {
        #region 属性参数

        /// <summary>
        ///     新闻路径
        /// </summary>
        private string vTxtTitlePathGY;

        /// <summary>
        ///     新闻路径
        /// </summary>
        private string vTxtTitlePathCP;

        /// <summary>
        ///     新闻路径
        /// </summary>
        private string vTxtTitlePathXW;

        /// <summary>
        ///     服务注入
        /// </summary>
        private newsoft.WebService w = new newsoft.WebService();

        /// <summary>
        ///     加载类型委托
        /// </summary>
        public GetLoadCateDelegate vLoadCate;

        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// The NotifyIcon and the tray ContextMenuStrip are created with this container, so
        /// disposing it in Dispose also removes the tray icon.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private MenuStrip MainMenu;
        private NotifyIcon NotifyIconForm;
        private ContextMenuStrip ContextMenuMain;
        private ToolStripMenuItem MainMenuShow;
        private ToolStripMenuItem MainMenuExit;
        /// <summary>
        /// Parent menu that holds Menu_Cases, Menu_Product and ToolStripMenuItemFW, the three items
        /// that LoadGold turns on or off by balance.
        /// </summary>
        private ToolStripMenuItem 菜单ToolStripMenuItem;
        private ToolStripMenuItem Menu_Product;
        private ToolStripMenuItem Menu_Cases;
        private ToolStripMenuItem ToolStripMenuItemFW;
        private ToolStripMenuItem ToolStripMenuItemNewJIXX;
        private ToolStripMenuItem ToolStripMenuItemHYDCZ;
        private ToolStripMenuItem ToolStripMenuItemHYBL;
        private ToolStripMenuItem ToolStripMenuItemHYSJ;
        private ToolStripMenuItem ToolStripMenuItemCZJL;
        private ToolStripMenuItem ToolStripMenuItemNEWTPGL;
        private ToolStripMenuItem ToolStripMenuItem1NEWTPGL;
        private ToolStripMenuItem ToolStripMenuItemNEWNRGL;
        private ToolStripMenuItem ToolStripMenuItem1NEWNRGL;
        private ToolStripMenuItem ToolStripMenuItemXXGL;
        private ToolStripMenuItem ToolStripMenuItemBZZZ;
        private ToolStripMenuItem PicToolStripMenuItem;
        private ToolStripMenuItem VideoToolStripMenuItem;
        private ToolStripMenuItem QrcodeToolStripMenuItem;
        private ToolStripMenuItem MemberInfoToolStripMenuItem;
        private ToolStripMenuItem OtherSoftToolStripMenuItem;
        private ToolStripMenuItem ToolStripMenuItemVideo;
        private ToolStripMenuItem AttentionToolStripMenuItem;
        private ToolStripMenuItem XXXToolStripMenuItem;
        private StatusStrip statusStrip1;
        /// <summary>
        /// Set by LoadGold to a prefix plus Program.vMember.username, replacing the designer text.
        /// </summary>
        private ToolStripStatusLabel MainStatusLabelName;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel tsplaberTime;
        /// <summary>
        /// Set by LoadGold to a prefix plus the current bean count each time the balance is
        /// refreshed.
        /// </summary>
        private ToolStripStatusLabel Tss_Golds;
        /// <summary>
        /// Overwritten in MainForm_Load with a prefix plus the executing assembly's version, so the
        /// designer text is only briefly visible.
        /// </summary>
        private ToolStripStatusLabel LblVersion;
        private ToolStripMenuItem logoUploadToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemType;

        /// <summary>
        ///     构造函数
        /// </summary>
        public MainForm()
        {
            // Called first, ahead of every StringTable lookup this form makes in the path strings
            // and in InitializeComponent.
            Protection.RuntimeGuard.Initialize();
            // Each of the three paths is the install path, one shared segment, the member's
            // username and a kind-specific last segment, so the paths differ per member and per
            // kind. Program.vMember must already be set before this form is constructed, or these
            // lines fail.
            vTxtTitlePathGY = Program.vSoftPath + Protection.StringTable.Get(4334) + Program.vMember.username + Protection.StringTable.Get(4350);
            vTxtTitlePathCP = Program.vSoftPath + Protection.StringTable.Get(4334) + Program.vMember.username + Protection.StringTable.Get(4380);
            vTxtTitlePathXW = Program.vSoftPath + Protection.StringTable.Get(4334) + Program.vMember.username + Protection.StringTable.Get(4410);
            // The controls are built only after the paths are ready. The paths do not depend on
            // any control, so swapping the order would not change them.
            InitializeComponent();
        }

        /// <summary>
        ///     清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true only on an explicit Dispose call. On that path the component
            // container and its tray icon are released before the base form cleans up.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///     设计器支持所需的方法 - 不要使用代码编辑器修改
        ///     此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.MainMenu = new MenuStrip();
            this.ToolStripMenuItemNewJIXX = new ToolStripMenuItem();
            this.ToolStripMenuItemHYDCZ = new ToolStripMenuItem();
            this.ToolStripMenuItemHYBL = new ToolStripMenuItem();
            this.ToolStripMenuItemHYSJ = new ToolStripMenuItem();
            this.ToolStripMenuItemCZJL = new ToolStripMenuItem();
            this.MemberInfoToolStripMenuItem = new ToolStripMenuItem();
            this.ToolStripMenuItemNEWTPGL = new ToolStripMenuItem();
            this.toolStripMenuItemType = new ToolStripMenuItem();
            this.ToolStripMenuItem1NEWTPGL = new ToolStripMenuItem();
            this.ToolStripMenuItemVideo = new ToolStripMenuItem();
            this.logoUploadToolStripMenuItem = new ToolStripMenuItem();
            this.ToolStripMenuItemNEWNRGL = new ToolStripMenuItem();
            this.ToolStripMenuItem1NEWNRGL = new ToolStripMenuItem();
            this.菜单ToolStripMenuItem = new ToolStripMenuItem();
            this.Menu_Cases = new ToolStripMenuItem();
            this.Menu_Product = new ToolStripMenuItem();
            this.ToolStripMenuItemFW = new ToolStripMenuItem();
            this.ToolStripMenuItemXXGL = new ToolStripMenuItem();
            this.XXXToolStripMenuItem = new ToolStripMenuItem();
            this.ToolStripMenuItemBZZZ = new ToolStripMenuItem();
            this.PicToolStripMenuItem = new ToolStripMenuItem();
            this.VideoToolStripMenuItem = new ToolStripMenuItem();
            this.OtherSoftToolStripMenuItem = new ToolStripMenuItem();
            this.QrcodeToolStripMenuItem = new ToolStripMenuItem();
            this.AttentionToolStripMenuItem = new ToolStripMenuItem();
            this.NotifyIconForm = new NotifyIcon(this.components);
            this.ContextMenuMain = new ContextMenuStrip(this.components);
            this.MainMenuShow = new ToolStripMenuItem();
            this.MainMenuExit = new ToolStripMenuItem();
            this.statusStrip1 = new StatusStrip();
            this.MainStatusLabelName = new ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.tsplaberTime = new ToolStripStatusLabel();
            this.Tss_Golds = new ToolStripStatusLabel();
            this.LblVersion = new ToolStripStatusLabel();
            this.MainMenu.SuspendLayout();
            this.ContextMenuMain.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            // MainMenu
            //
            this.MainMenu.AutoSize = false;
            this.MainMenu.BackColor = Color.White;
            this.MainMenu.Items.AddRange(new ToolStripItem[]
            {
                this.ToolStripMenuItemNewJIXX,
                this.ToolStripMenuItemNEWTPGL,
                this.ToolStripMenuItemNEWNRGL,
                this.菜单ToolStripMenuItem,
                this.ToolStripMenuItemXXGL,
                this.ToolStripMenuItemBZZZ,
                this.QrcodeToolStripMenuItem,
                this.AttentionToolStripMenuItem
            });
            this.MainMenu.Location = new Point(0, 0);
            this.MainMenu.Name = Protection.StringTable.Get(5324);
            this.MainMenu.Size = new Size(1008, 30);
            this.MainMenu.TabIndex = 3;
            this.MainMenu.Text = Protection.StringTable.Get(5324);
            //
            // ToolStripMenuItemNewJIXX
            //
            this.ToolStripMenuItemNewJIXX.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.ToolStripMenuItemHYDCZ,
                this.ToolStripMenuItemHYBL,
                this.ToolStripMenuItemHYSJ,
                this.ToolStripMenuItemCZJL,
                this.MemberInfoToolStripMenuItem
            });
            this.ToolStripMenuItemNewJIXX.Name = Protection.StringTable.Get(5344);
            this.ToolStripMenuItemNewJIXX.Size = new Size(68, 26);
            this.ToolStripMenuItemNewJIXX.Text = Protection.StringTable.Get(5396);
            //
            // ToolStripMenuItemHYDCZ
            //
            this.ToolStripMenuItemHYDCZ.Name = Protection.StringTable.Get(5408);
            this.ToolStripMenuItemHYDCZ.Size = new Size(136, 22);
            this.ToolStripMenuItemHYDCZ.Text = Protection.StringTable.Get(5456);
            this.ToolStripMenuItemHYDCZ.Click += new EventHandler(this.ToolStripMenuItemHYDCZ_Click);
            //
            // ToolStripMenuItemHYBL
            //
            this.ToolStripMenuItemHYBL.Name = Protection.StringTable.Get(5470);
            this.ToolStripMenuItemHYBL.Size = new Size(136, 22);
            this.ToolStripMenuItemHYBL.Text = Protection.StringTable.Get(5516);
            this.ToolStripMenuItemHYBL.Click += new EventHandler(this.ToolStripMenuItemHYBL_Click);
            //
            // ToolStripMenuItemHYSJ
            //
            this.ToolStripMenuItemHYSJ.Enabled = false;
            this.ToolStripMenuItemHYSJ.Name = Protection.StringTable.Get(5528);
            this.ToolStripMenuItemHYSJ.Size = new Size(136, 22);
            this.ToolStripMenuItemHYSJ.Text = Protection.StringTable.Get(5574);
            this.ToolStripMenuItemHYSJ.Click += new EventHandler(this.ToolStripMenuItemHYSJ_Click);
            //
            // ToolStripMenuItemCZJL
            //
            this.ToolStripMenuItemCZJL.Name = Protection.StringTable.Get(5586);
            this.ToolStripMenuItemCZJL.RightToLeftAutoMirrorImage = true;
            this.ToolStripMenuItemCZJL.Size = new Size(136, 22);
            this.ToolStripMenuItemCZJL.Text = Protection.StringTable.Get(5632);
            this.ToolStripMenuItemCZJL.Click += new EventHandler(this.ToolStripMenuItemCZJL_Click);
            //
            // MemberInfoToolStripMenuItem
            //
            this.MemberInfoToolStripMenuItem.Name = Protection.StringTable.Get(5644);
            this.MemberInfoToolStripMenuItem.Size = new Size(136, 22);
            this.MemberInfoToolStripMenuItem.Text = Protection.StringTable.Get(5702);
            this.MemberInfoToolStripMenuItem.Click += new EventHandler(this.MemberInfoToolStripMenuItem_Click);
            //
            // ToolStripMenuItemNEWTPGL
            //
            this.ToolStripMenuItemNEWTPGL.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.toolStripMenuItemType,
                this.ToolStripMenuItem1NEWTPGL,
                this.ToolStripMenuItemVideo,
                this.logoUploadToolStripMenuItem
            });
            this.ToolStripMenuItemNEWTPGL.Name = Protection.StringTable.Get(5714);
            this.ToolStripMenuItemNEWTPGL.Size = new Size(68, 26);
            this.ToolStripMenuItemNEWTPGL.Text = Protection.StringTable.Get(5766);
            //
            // toolStripMenuItemType
            //
            this.toolStripMenuItemType.Name = Protection.StringTable.Get(5778);
            this.toolStripMenuItemType.Size = new Size(127, 22);
            this.toolStripMenuItemType.Text = Protection.StringTable.Get(5824);
            this.toolStripMenuItemType.Click += new EventHandler(this.toolStripMenuItemType_Click);
            //
            // ToolStripMenuItem1NEWTPGL
            //
            this.ToolStripMenuItem1NEWTPGL.Name = Protection.StringTable.Get(5836);
            this.ToolStripMenuItem1NEWTPGL.Size = new Size(127, 22);
            this.ToolStripMenuItem1NEWTPGL.Text = Protection.StringTable.Get(5766);
            this.ToolStripMenuItem1NEWTPGL.Click += new EventHandler(this.ToolStripMenuItem1NEWTPGL_Click);
            //
            // ToolStripMenuItemVideo
            //
            this.ToolStripMenuItemVideo.Name = Protection.StringTable.Get(5890);
            this.ToolStripMenuItemVideo.Size = new Size(127, 22);
            this.ToolStripMenuItemVideo.Text = Protection.StringTable.Get(5938);
            this.ToolStripMenuItemVideo.Click += new EventHandler(this.ToolStripMenuItemVideo_Click);
            //
            // logoUploadToolStripMenuItem
            //
            this.logoUploadToolStripMenuItem.Name = Protection.StringTable.Get(5950);
            this.logoUploadToolStripMenuItem.Size = new Size(127, 22);
            this.logoUploadToolStripMenuItem.Text = Protection.StringTable.Get(6008);
            this.logoUploadToolStripMenuItem.Click += new EventHandler(this.logoUploadToolStripMenuItem_Click);
            //
            // ToolStripMenuItemNEWNRGL
            //
            this.ToolStripMenuItemNEWNRGL.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.ToolStripMenuItem1NEWNRGL
            });
            this.ToolStripMenuItemNEWNRGL.Name = Protection.StringTable.Get(6024);
            this.ToolStripMenuItemNEWNRGL.Size = new Size(68, 26);
            this.ToolStripMenuItemNEWNRGL.Text = Protection.StringTable.Get(6076);
            //
            // ToolStripMenuItem1NEWNRGL
            //
            this.ToolStripMenuItem1NEWNRGL.Name = Protection.StringTable.Get(6088);
            this.ToolStripMenuItem1NEWNRGL.Size = new Size(124, 22);
            this.ToolStripMenuItem1NEWNRGL.Text = Protection.StringTable.Get(6076);
            this.ToolStripMenuItem1NEWNRGL.Click += new EventHandler(this.ToolStripMenuItem1NEWNRGL_Click);
            //
            // 菜单ToolStripMenuItem
            //
            this.菜单ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.Menu_Cases,
                this.Menu_Product,
                this.ToolStripMenuItemFW
            });
            this.菜单ToolStripMenuItem.Name = Protection.StringTable.Get(6142);
            this.菜单ToolStripMenuItem.Size = new Size(68, 26);
            this.菜单ToolStripMenuItem.Text = Protection.StringTable.Get(6184);
            //
            // Menu_Cases
            //
            this.Menu_Cases.Name = Protection.StringTable.Get(6196);
            this.Menu_Cases.Size = new Size(124, 22);
            this.Menu_Cases.Text = Protection.StringTable.Get(6220);
            this.Menu_Cases.Click += new EventHandler(this.Menu_Cases_Click);
            //
            // Menu_Product
            //
            this.Menu_Product.Name = Protection.StringTable.Get(6232);
            this.Menu_Product.Size = new Size(124, 22);
            this.Menu_Product.Text = Protection.StringTable.Get(6260);
            this.Menu_Product.Click += new EventHandler(this.Menu_Product_Click);
            //
            // ToolStripMenuItemFW
            //
            this.ToolStripMenuItemFW.Name = Protection.StringTable.Get(6272);
            this.ToolStripMenuItemFW.Size = new Size(124, 22);
            this.ToolStripMenuItemFW.Text = Protection.StringTable.Get(6314);
            this.ToolStripMenuItemFW.Click += new EventHandler(this.ToolStripMenuItemFW_Click);
            //
            // ToolStripMenuItemXXGL
            //
            this.ToolStripMenuItemXXGL.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.XXXToolStripMenuItem
            });
            this.ToolStripMenuItemXXGL.Name = Protection.StringTable.Get(6326);
            this.ToolStripMenuItemXXGL.Size = new Size(68, 26);
            this.ToolStripMenuItemXXGL.Text = Protection.StringTable.Get(6372);
            //
            // XXXToolStripMenuItem
            //
            this.XXXToolStripMenuItem.Name = Protection.StringTable.Get(6384);
            this.XXXToolStripMenuItem.Size = new Size(152, 22);
            this.XXXToolStripMenuItem.Text = Protection.StringTable.Get(6372);
            this.XXXToolStripMenuItem.Click += new EventHandler(this.XXXToolStripMenuItem_Click);
            //
            // ToolStripMenuItemBZZZ
            //
            this.ToolStripMenuItemBZZZ.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.PicToolStripMenuItem,
                this.VideoToolStripMenuItem,
                this.OtherSoftToolStripMenuItem
            });
            this.ToolStripMenuItemBZZZ.Name = Protection.StringTable.Get(6428);
            this.ToolStripMenuItemBZZZ.Size = new Size(68, 26);
            this.ToolStripMenuItemBZZZ.Text = Protection.StringTable.Get(6474);
            //
            // PicToolStripMenuItem
            //
            this.PicToolStripMenuItem.Name = Protection.StringTable.Get(6486);
            this.PicToolStripMenuItem.Size = new Size(148, 22);
            this.PicToolStripMenuItem.Text = Protection.StringTable.Get(6530);
            this.PicToolStripMenuItem.Click += new EventHandler(this.PicToolStripMenuItem_Click);
            //
            // VideoToolStripMenuItem
            //
            this.VideoToolStripMenuItem.Name = Protection.StringTable.Get(6542);
            this.VideoToolStripMenuItem.Size = new Size(148, 22);
            this.VideoToolStripMenuItem.Text = Protection.StringTable.Get(6590);
            this.VideoToolStripMenuItem.Click += new EventHandler(this.VideoToolStripMenuItem_Click);
            //
            // OtherSoftToolStripMenuItem
            //
            this.OtherSoftToolStripMenuItem.Name = Protection.StringTable.Get(6602);
            this.OtherSoftToolStripMenuItem.Size = new Size(148, 22);
            this.OtherSoftToolStripMenuItem.Text = Protection.StringTable.Get(6658);
            this.OtherSoftToolStripMenuItem.Click += new EventHandler(this.OtherSoftToolStripMenuItem_Click);
            //
            // QrcodeToolStripMenuItem
            //
            this.QrcodeToolStripMenuItem.Name = Protection.StringTable.Get(6674);
            this.QrcodeToolStripMenuItem.Size = new Size(454, 26);
            this.QrcodeToolStripMenuItem.Text = Protection.StringTable.Get(6724);
            this.QrcodeToolStripMenuItem.Click += new EventHandler(this.QrcodeToolStripMenuItem_Click);
            //
            // AttentionToolStripMenuItem
            //
            this.AttentionToolStripMenuItem.Name = Protection.StringTable.Get(6832);
            this.AttentionToolStripMenuItem.Size = new Size(116, 26);
            this.AttentionToolStripMenuItem.Text = Protection.StringTable.Get(6888);
            this.AttentionToolStripMenuItem.Click += new EventHandler(this.AttentionToolStripMenuItem_Click);
            //
            // NotifyIconForm
            //
            this.NotifyIconForm.ContextMenuStrip = this.ContextMenuMain;
            this.NotifyIconForm.Icon = (System.Drawing.Icon)resources.GetObject(Protection.StringTable.Get(6908));
            this.NotifyIconForm.Visible = true;
            //
            // ContextMenuMain
            //
            this.ContextMenuMain.Items.AddRange(new ToolStripItem[]
            {
                this.MainMenuShow,
                this.MainMenuExit
            });
            this.ContextMenuMain.Name = Protection.StringTable.Get(6950);
            this.ContextMenuMain.Size = new Size(101, 48);
            //
            // MainMenuShow
            //
            this.MainMenuShow.Name = Protection.StringTable.Get(6984);
            this.MainMenuShow.Size = new Size(100, 22);
            this.MainMenuShow.Text = Protection.StringTable.Get(7012);
            this.MainMenuShow.Click += new EventHandler(this.MainMenuShow_Click);
            //
            // MainMenuExit
            //
            this.MainMenuExit.Name = Protection.StringTable.Get(7020);
            this.MainMenuExit.Size = new Size(100, 22);
            this.MainMenuExit.Text = Protection.StringTable.Get(7048);
            this.MainMenuExit.Click += new EventHandler(this.MainMenuExit_Click);
            //
            // statusStrip1
            //
            this.statusStrip1.Items.AddRange(new ToolStripItem[]
            {
                this.MainStatusLabelName,
                this.toolStripStatusLabel1,
                this.tsplaberTime,
                this.Tss_Golds,
                this.LblVersion
            });
            this.statusStrip1.Location = new Point(0, 740);
            this.statusStrip1.Name = Protection.StringTable.Get(7056);
            this.statusStrip1.RenderMode = ToolStripRenderMode.Professional;
            this.statusStrip1.ShowItemToolTips = true;
            this.statusStrip1.Size = new Size(1008, 22);
            this.statusStrip1.TabIndex = 8;
            this.statusStrip1.Text = Protection.StringTable.Get(7084);
            //
            // MainStatusLabelName
            //
            this.MainStatusLabelName.Font = new System.Drawing.Font(Protection.StringTable.Get(4054), 9F, FontStyle.Bold);
            this.MainStatusLabelName.ForeColor = Color.Blue;
            this.MainStatusLabelName.Name = Protection.StringTable.Get(7094);
            this.MainStatusLabelName.Size = new Size(56, 17);
            this.MainStatusLabelName.Text = Protection.StringTable.Get(4618);
            //
            // toolStripStatusLabel1
            //
            this.toolStripStatusLabel1.Name = Protection.StringTable.Get(7136);
            this.toolStripStatusLabel1.Size = new Size(820, 17);
            this.toolStripStatusLabel1.Spring = true;
            //
            // tsplaberTime
            //
            this.tsplaberTime.Name = Protection.StringTable.Get(7182);
            this.tsplaberTime.Size = new Size(23, 17);
            this.tsplaberTime.Text = Protection.StringTable.Get(7210);
            //
            // Tss_Golds
            //
            this.Tss_Golds.Name = Protection.StringTable.Get(7220);
            this.Tss_Golds.Size = new Size(13, 17);
            this.Tss_Golds.Text = Protection.StringTable.Get(7242);
            //
            // LblVersion
            //
            this.LblVersion.Font = new System.Drawing.Font(Protection.StringTable.Get(4054), 9F, FontStyle.Bold);
            this.LblVersion.ForeColor = Color.Gray;
            this.LblVersion.Name = Protection.StringTable.Get(7248);
            this.LblVersion.Size = new Size(81, 17);
            this.LblVersion.Text = Protection.StringTable.Get(7272);
            //
            // MainForm
            //
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1008, 762);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.MainMenu);
            this.Icon = (System.Drawing.Icon)resources.GetObject(Protection.StringTable.Get(4288));
            this.IsMdiContainer = true;
            this.MinimumSize = new Size(1024, 800);
            this.Name = Protection.StringTable.Get(7296);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.MainForm_Load);
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.ContextMenuMain.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region 程序载入加载 窗口加载事件处理、主菜单事件处理

        /// <summary>
        ///     窗口Load事件处理
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Setting IsMdiContainer adds an MdiClient control to Controls, and this loop finds it
            // by trying a cast on every control. The menu and status strips throw
            // InvalidCastException, which is swallowed, so only the MdiClient gets the form's
            // BackColor.
            foreach (Control vControl in Controls)
            {
                try
                {
                    var vClient = (MdiClient)vControl;
                    vClient.BackColor = BackColor;
                }
                catch (InvalidCastException)
                {
                }
            }
            // Called with false once the MDI client has been recolored.
            Common.MDIClientSupport.SetBevel(this, false);
            LblVersion.Text = Protection.StringTable.Get(4440) + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // Running this at load means a member with a zero or negative balance sees the warning
            // message box as soon as the window opens.
            LoadGold();
        }

        /// <summary>
        ///     编辑状态
        /// </summary>
        /// <param name="vContent"></param>
        /// <param name="vMax"></param>
        /// <param name="vNum"></param>
        private void GetGYMainStatus(string vContent, int vMax, int vNum)
        {
            // Callback handed to AddGYForm as vMainStatus. vContent is not read. Nothing happens
            // until vNum equals vMax: with vMax 5, the call with vNum 3 does nothing and the call
            // with vNum 5 refreshes the balance and shows a tray balloon. LoadGold reads
            // Program.vMember.bean and does not update it, so the balance shown changes only if
            // something else has already changed bean.
            if (vMax == vNum)
            {
                LoadGold();
                GetNotifIconForm(Protection.StringTable.Get(4450));
            }
        }

        /// <summary>
        ///     编辑状态
        /// </summary>
        /// <param name="vContent"></param>
        /// <param name="vMax"></param>
        /// <param name="vNum"></param>
        private void GetCPMainStatus(string vContent, int vMax, int vNum)
        {
            // Same rule as GetGYMainStatus, wired to AddCPForm, and it shows its own balloon text
            // when the count reaches the maximum.
            if (vMax == vNum)
            {
                LoadGold();
                GetNotifIconForm(Protection.StringTable.Get(4466));
            }
        }

        /// <summary>
        ///     编辑状态
        /// </summary>
        /// <param name="vContent"></param>
        /// <param name="vMax"></param>
        /// <param name="vNum"></param>
        private void GetXWMainStatus(string vContent, int vMax, int vNum)
        {
            // Same rule as GetGYMainStatus, wired to AddXWForm, and it shows its own balloon text
            // when the count reaches the maximum.
            if (vMax == vNum)
            {
                LoadGold();
                GetNotifIconForm(Protection.StringTable.Get(4482));
            }
        }

        /// <summary>
        ///     设置消息提示框
        /// </summary>
        /// <param name="vTitle"></param>
        public void GetNotifIconForm(string vTitle)
        {
            // NotifyIcon.Text accepts at most 63 characters and throws ArgumentException when
            // longer, so a long form title plus this suffix is cut there.
            string vTip = Text + Protection.StringTable.Get(4498);
            NotifyIconForm.Text = vTip.Length > 63 ? vTip.Substring(0, 63) : vTip;
            NotifyIconForm.BalloonTipIcon = ToolTipIcon.Info;
            // The icon is made visible again before the balloon is requested, because a balloon is
            // only shown for a visible tray icon.
            NotifyIconForm.Visible = true;
            NotifyIconForm.BalloonTipText = vTitle;
            NotifyIconForm.BalloonTipTitle = Program.vProgramName;
            // The argument is a timeout in milliseconds. Windows may shorten or lengthen how long
            // the balloon actually stays up.
            NotifyIconForm.ShowBalloonTip(4000);
        }

        #endregion

        #region 功能函数

        /// <summary>
        ///     加载我的金币
        /// </summary>
        public void LoadGold()
        {
            // The balance is read once, and the same value drives both the enabled state and the
            // status text below.
            int vNum = Program.vMember.bean;

            // Zero and negative balances are treated alike. With bean 0 or -3, the three
            // publishing items are disabled and the warning is shown.
            if (vNum <= 0)
            {
                // Only the three publishing entries are locked. Recharge, membership and the other
                // menus stay usable, so a member can still top up.
                Menu_Product.Enabled = false;
                Menu_Cases.Enabled = false;
                ToolStripMenuItemFW.Enabled = false;
                // With no balance, the title gets an extra suffix after the company name. The else
                // branch drops that suffix, so a later refresh with a positive balance restores
                // the plain title.
                Text = Protection.StringTable.Get(4516) + Program.vMember.company_name + Protection.StringTable.Get(4532);
                // Modal, so it blocks until dismissed. LoadGold also runs from the three
                // completion callbacks, so each completed run with an empty balance shows this box
                // again.
                MessageBox.Show(Protection.StringTable.Get(4564), Protection.StringTable.Get(4594));
            }
            else
            {
                Menu_Product.Enabled = true;
                Menu_Cases.Enabled = true;
                ToolStripMenuItemFW.Enabled = true;
                Text = Protection.StringTable.Get(4516) + Program.vMember.company_name;
            }
            // Written in both branches, so the status bar always shows the latest count, including
            // zero or a negative number.
            Tss_Golds.Text = Protection.StringTable.Get(4606) + vNum;
            MainStatusLabelName.Text = Protection.StringTable.Get(4618) + Program.vMember.username;
        }

        /// <summary>
        ///     删除文件
        /// </summary>
        public void DeleteFileGY()
        {
            // Deletes two files: a sibling path made by replacing one table substring with
            // another, then the member path itself. Replace changes every occurrence. If the
            // substring is absent, both calls get the same path and the second call targets an
            // already-deleted file.
            TXTHelper.DeleteFile(vTxtTitlePathGY.Replace(Protection.StringTable.Get(732), Protection.StringTable.Get(254)));
            TXTHelper.DeleteFile(vTxtTitlePathGY);
        }

        /// <summary>
        ///     删除文件
        /// </summary>
        public void DeleteFileXW()
        {
            // Same two-step delete as DeleteFileGY, applied to the path built with the XW suffix
            // in the constructor.
            TXTHelper.DeleteFile(vTxtTitlePathXW.Replace(Protection.StringTable.Get(732), Protection.StringTable.Get(254)));
            TXTHelper.DeleteFile(vTxtTitlePathXW);
        }

        /// <summary>
        ///     删除文件
        /// </summary>
        public void DeleteFileCP()
        {
            // Same two-step delete as DeleteFileGY, applied to the path built with the CP suffix
            // in the constructor.
            TXTHelper.DeleteFile(vTxtTitlePathCP.Replace(Protection.StringTable.Get(732), Protection.StringTable.Get(254)));
            TXTHelper.DeleteFile(vTxtTitlePathCP);
        }

        #endregion


        #region 菜单事件

        /// <summary>
        /// 托盘菜单：显示主窗口
        /// </summary>
        private void MainMenuShow_Click(object sender, EventArgs e)
        {
            // The window is restored from minimized before Activate, so it comes to the front at
            // its normal size instead of being activated while still minimized.
            Show();
            WindowState = FormWindowState.Normal;
            Activate();
        }

        /// <summary>
        /// 托盘菜单：退出程序
        /// </summary>
        private void MainMenuExit_Click(object sender, EventArgs e)
        {
            // Closes every open form and ends the message loop. The tray icon goes away when the
            // form and its component container are disposed.
            Application.Exit();
        }

        /// <summary>
        /// 案例
        /// </summary>
        private void Menu_Cases_Click(object sender, EventArgs e)
        {
            //如果编辑框存在
            int vNum = Utils.ExistPubDB(Protection.StringTable.Get(4630), Program.vMember.id);
            // A count above zero means a saved record exists for this member id in the table named
            // by the first argument. The member then chooses between resuming it with OK and
            // discarding it with Cancel.
            if (vNum > 0)
            {
                DialogResult vRe = MessageBox.Show(Protection.StringTable.Get(4652), Protection.StringTable.Get(3492), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                // OK takes the resume path. Cancel, or closing the dialog, falls through to the
                // discard path.
                if (vRe == DialogResult.OK)
                {
                    //-------旧版升级时保持向之前兼容----建站新闻信息--------
                    if (Utils.ExistNameField(Protection.StringTable.Get(4630), Protection.StringTable.Get(1802)) == 0)
                    {
                        // The three columns are added only when the first of them is missing. That
                        // relies on the three always being added together, so a table that has the
                        // first column but not the others is left unchanged.
                        Utils.AddFieldToTable(Protection.StringTable.Get(4630), Protection.StringTable.Get(1802));
                        Utils.AddFieldToTable(Protection.StringTable.Get(4630), Protection.StringTable.Get(1836));
                        Utils.AddFieldToTable(Protection.StringTable.Get(4630), Protection.StringTable.Get(1864));
                    }

                    //---恢复编辑状态
                    Form vForm = Application.OpenForms[Protection.StringTable.Get(4708)];
                    //未运行则新建实例
                    if ((vForm == null) || vForm.IsDisposed)
                    {
                        // A new resume form is created only when no open form is registered under
                        // that name or the one found is already disposed. sfjx is set to true
                        // before Show, and the parent is whatever form is active at that moment.
                        var vFormn = new GyZhForm();
                        vFormn.MdiParent = Form.ActiveForm;
                        vFormn.sfjx = true;
                        vFormn.Show();
                    }
                    else
                    {
                        // An existing resume form is reused: it is brought forward and restored
                        // instead of opening a second copy.
                        vForm.Activate();
                        vForm.WindowState = FormWindowState.Normal;
                    }
                }
                else
                {
                    // Cancel discards the saved record first, so the next click on this menu finds
                    // no record and goes straight to a fresh form.
                    Utils.DeletePubDB(Protection.StringTable.Get(4630), Program.vMember.id);
                    // The item is disabled while the MDI children are searched, and both exits
                    // below re-enable it. Any new exit path added here must also re-enable it.
                    Menu_Cases.Enabled = false;
                    Form[] vChildren = MdiChildren;

                    // Looks for an open child by Name. A match is only activated, so at most one
                    // copy of this form is opened from here.
                    foreach (Form vChild in vChildren)
                    {
                        if (vChild.Name == Protection.StringTable.Get(4728))
                        {
                            vChild.Activate();
                            Menu_Cases.Enabled = true;
                            return;
                        }
                    }
                    //材料
                    AddGYForm vForms = new AddGYForm();
                    // Hooks the child's progress reports to GetGYMainStatus, which refreshes the
                    // balance when the count reaches its maximum.
                    vForms.vMainStatus = GetGYMainStatus;
                    vForms.MdiParent = this;
                    vForms.StartPosition = FormStartPosition.CenterScreen;
                    vForms.Show();
                    Menu_Cases.Enabled = true;
                }
            }
            else
            {
                // With no saved record, DeletePubDB still runs with the same table and member id
                // before the single-instance open below.
                Utils.DeletePubDB(Protection.StringTable.Get(4630), Program.vMember.id);
                Menu_Cases.Enabled = false;
                Form[] vChildren = MdiChildren;

                foreach (Form vChild in vChildren)
                {
                    if (vChild.Name == Protection.StringTable.Get(4728))
                    {
                        vChild.Activate();
                        Menu_Cases.Enabled = true;
                        return;
                    }
                }
                //材料
                AddGYForm vForms = new AddGYForm();
                vForms.vMainStatus = GetGYMainStatus;
                vForms.MdiParent = this;
                vForms.StartPosition = FormStartPosition.CenterScreen;
                vForms.Show();
                Menu_Cases.Enabled = true;
            }
        }

        /// <summary>
        /// 产品
        /// </summary>
        private void Menu_Product_Click(object sender, EventArgs e)
        {
            //如果编辑框存在
            int vNum = Utils.ExistPubDB(Protection.StringTable.Get(4750), Program.vMember.id);
            // Same resume-or-discard flow as Menu_Cases_Click, using the product table, CpZhForm
            // for resuming and AddCPForm for a fresh start.
            if (vNum > 0)
            {
                DialogResult vRe = MessageBox.Show(Protection.StringTable.Get(4776), Protection.StringTable.Get(3492), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (vRe == DialogResult.OK)
                {
                    //-------旧版升级时保持向之前兼容----建站新闻信息--------
                    if (Utils.ExistNameField(Protection.StringTable.Get(4750), Protection.StringTable.Get(1802)) == 0)
                    {
                        // Adds the same three columns to the product table, again only when the
                        // first one is missing.
                        Utils.AddFieldToTable(Protection.StringTable.Get(4750), Protection.StringTable.Get(1802));
                        Utils.AddFieldToTable(Protection.StringTable.Get(4750), Protection.StringTable.Get(1836));
                        Utils.AddFieldToTable(Protection.StringTable.Get(4750), Protection.StringTable.Get(1864));
                    }

                    //---恢复编辑状态
                    Form vForm = Application.OpenForms[Protection.StringTable.Get(4832)];
                    //未运行则新建实例
                    if ((vForm == null) || vForm.IsDisposed)
                    {
                        // A new resume form is created only when none is open under that name or
                        // the one found is disposed, with sfjx set before Show.
                        var vFormn = new CpZhForm();
                        vFormn.MdiParent = Form.ActiveForm;
                        vFormn.sfjx = true;
                        vFormn.Show();
                    }
                    else
                    {
                        vForm.Activate();
                        vForm.WindowState = FormWindowState.Normal;
                    }
                }
                else
                {
                    // Discarding the saved product record here means the next click opens a fresh
                    // form without asking.
                    Utils.DeletePubDB(Protection.StringTable.Get(4750), Program.vMember.id);
                    Menu_Product.Enabled = false;
                    Form[] vChildren = MdiChildren;

                    // Single-instance search by child Name, with Menu_Product disabled during the
                    // search and re-enabled on both exits.
                    foreach (Form vChild in vChildren)
                    {
                        if (vChild.Name == Protection.StringTable.Get(4852))
                        {
                            vChild.Activate();
                            Menu_Product.Enabled = true;
                            return;
                        }
                    }

                    //产品
                    AddCPForm vForms = new AddCPForm();
                    // Progress from the product form goes to GetCPMainStatus.
                    vForms.vMainStatus = GetCPMainStatus;
                    vForms.MdiParent = this;
                    vForms.StartPosition = FormStartPosition.CenterScreen;
                    vForms.Show();
                    Menu_Product.Enabled = true;
                }
            }
            else
            {
                // With no saved record, the product table delete still runs before the form is
                // opened.
                Utils.DeletePubDB(Protection.StringTable.Get(4750), Program.vMember.id);
                Menu_Product.Enabled = false;
                Form[] vChildren = MdiChildren;

                foreach (Form vChild in vChildren)
                {
                    if (vChild.Name == Protection.StringTable.Get(4852))
                    {
                        vChild.Activate();
                        Menu_Product.Enabled = true;
                        return;
                    }
                }

                //产品
                AddCPForm vForms = new AddCPForm();
                vForms.vMainStatus = GetCPMainStatus;
                vForms.MdiParent = this;
                vForms.StartPosition = FormStartPosition.CenterScreen;
                vForms.Show();
                Menu_Product.Enabled = true;
            }
        }

        /// <summary>
        /// 服务
        /// </summary>
        private void ToolStripMenuItemFW_Click(object sender, EventArgs e)
        {
            //如果编辑框存在
            int vNum = Utils.ExistPubDB(Protection.StringTable.Get(4874), Program.vMember.id);
            // Same resume-or-discard flow as Menu_Cases_Click, using XwZhForm for resuming and
            // AddXWForm for a fresh start.
            if (vNum > 0)
            {
                DialogResult vRe = MessageBox.Show(Protection.StringTable.Get(4894), Protection.StringTable.Get(3492), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (vRe == DialogResult.OK)
                {
                    //-------旧版升级时保持向之前兼容----建站新闻信息--------
                    if (Utils.ExistNameField(Protection.StringTable.Get(4874), Protection.StringTable.Get(1802)) == 0)
                    {
                        Utils.AddFieldToTable(Protection.StringTable.Get(4874), Protection.StringTable.Get(1802));
                        Utils.AddFieldToTable(Protection.StringTable.Get(4874), Protection.StringTable.Get(1836));
                        Utils.AddFieldToTable(Protection.StringTable.Get(4874), Protection.StringTable.Get(1864));
                        // This table gets a fourth column added along with the same three. All
                        // four are added only when the first is missing.
                        Utils.AddFieldToTable(Protection.StringTable.Get(4874), Protection.StringTable.Get(1588));
                    }

                    //---恢复编辑状态
                    Form vForm = Application.OpenForms[Protection.StringTable.Get(4950)];
                    //未运行则新建实例
                    if ((vForm == null) || vForm.IsDisposed)
                    {
                        // A new resume form is created only when none is open under that name or
                        // the one found is disposed.
                        var vFormn = new XwZhForm();
                        vFormn.MdiParent = Form.ActiveForm;
                        vFormn.sfjx = true;
                        vFormn.Show();
                    }
                    else
                    {
                        vForm.Activate();
                        vForm.WindowState = FormWindowState.Normal;
                    }
                }
                else
                {
                    // Discards this member's saved record before opening a fresh form.
                    Utils.DeletePubDB(Protection.StringTable.Get(4874), Program.vMember.id);
                    ToolStripMenuItemFW.Enabled = false;
                    Form[] vChildren = MdiChildren;

                    // Single-instance search by child Name. ToolStripMenuItemFW is re-enabled on
                    // both the found and the not-found exits.
                    foreach (Form vChild in vChildren)
                    {
                        if (vChild.Name == Protection.StringTable.Get(4970))
                        {
                            vChild.Activate();
                            ToolStripMenuItemFW.Enabled = true;
                            return;
                        }
                    }
                    //新闻投稿
                    AddXWForm vForms = new AddXWForm();
                    // Progress from this form goes to GetXWMainStatus.
                    vForms.vMainStatus = GetXWMainStatus;
                    vForms.MdiParent = this;
                    vForms.StartPosition = FormStartPosition.CenterScreen;
                    vForms.Show();
                    ToolStripMenuItemFW.Enabled = true;
                }
            }
            else
            {
                // With no saved record, the delete still runs before the single-instance open.
                Utils.DeletePubDB(Protection.StringTable.Get(4874), Program.vMember.id);
                ToolStripMenuItemFW.Enabled = false;
                Form[] vChildren = MdiChildren;

                foreach (Form vChild in vChildren)
                {
                    if (vChild.Name == Protection.StringTable.Get(4970))
                    {
                        vChild.Activate();
                        ToolStripMenuItemFW.Enabled = true;
                        return;
                    }
                }
                //新闻投稿
                AddXWForm vForms = new AddXWForm();
                vForms.vMainStatus = GetXWMainStatus;
                vForms.MdiParent = this;
                vForms.StartPosition = FormStartPosition.CenterScreen;
                vForms.Show();
                ToolStripMenuItemFW.Enabled = true;
            }
        }

        //内容管理
        private void ToolStripMenuItem1NEWNRGL_Click(object sender, EventArgs e)
        {
            // Same single-instance pattern: disable the item, activate a child whose Name matches,
            // otherwise open a new ContentForm, then re-enable the item.
            ToolStripMenuItem1NEWNRGL.Enabled = false;
            Form[] vChildren = MdiChildren;

            foreach (Form vChild in vChildren)
            {
                if (vChild.Name == Protection.StringTable.Get(4992))
                {
                    vChild.Activate();
                    ToolStripMenuItem1NEWNRGL.Enabled = true;
                    return;
                }
            }
            ContentForm vForms = new ContentForm();
            vForms.MdiParent = this;
            vForms.Show();
            ToolStripMenuItem1NEWNRGL.Enabled = true;
        }

        //图片管理
        private void ToolStripMenuItem1NEWTPGL_Click(object sender, EventArgs e)
        {
            // Single-instance open of ImageForm, keyed on the child's Name.
            ToolStripMenuItem1NEWTPGL.Enabled = false;
            Form[] vChildren = MdiChildren;

            foreach (Form vChild in vChildren)
            {
                if (vChild.Name == Protection.StringTable.Get(5018))
                {
                    vChild.Activate();
                    ToolStripMenuItem1NEWTPGL.Enabled = true;
                    return;
                }
            }
            var vForms = new ImageForm();
            vForms.MdiParent = this;
            vForms.Show();
            ToolStripMenuItem1NEWTPGL.Enabled = true;
        }

        //充值
        private void ToolStripMenuItemHYDCZ_Click(object sender, EventArgs e)
        {
            // No search for an existing child here, so every click opens another copy. The item is
            // never disabled in this handler, so setting Enabled to true changes nothing.
            SylavelDouForm vForms = new SylavelDouForm();
            vForms.MdiParent = this;
            vForms.Show();
            ToolStripMenuItemHYDCZ.Enabled = true;
        }

        //会员比较
        private void ToolStripMenuItemHYBL_Click(object sender, EventArgs e)
        {
            // Opens a new MemberVipForm on every click, without checking for an open copy.
            MemberVipForm vForms = new MemberVipForm();
            vForms.MdiParent = this;
            vForms.Show();
            ToolStripMenuItemHYBL.Enabled = true;
        }

        //会员升级
        private void ToolStripMenuItemHYSJ_Click(object sender, EventArgs e)
        {
            // This item is created disabled in InitializeComponent, so the handler runs only if
            // its Enabled state is turned on somewhere else.
            MemberVipUpgradeForm vForms = new MemberVipUpgradeForm();
            vForms.MdiParent = this;
            vForms.Show();
            ToolStripMenuItemHYSJ.Enabled = true;
        }

        //充值记录
        private void ToolStripMenuItemCZJL_Click(object sender, EventArgs e)
        {
            // Opens a new RechargerLogForm on every click, without a single-instance check.
            RechargerLogForm vForms = new RechargerLogForm();
            vForms.MdiParent = this;
            vForms.Show();
            ToolStripMenuItemCZJL.Enabled = true;
        }

        /// <summary>
        /// 条码图片版下载
        /// </summary>
        private void PicToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes a stored string to Process.Start, which opens it through the shell. An
            // exception from the start attempt is not caught here.
            Process.Start(Protection.StringTable.Get(5040));
        }

        /// <summary>
        /// 条码视频版下载
        /// </summary>
        private void VideoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same shell open as PicToolStripMenuItem_Click, with a different stored string.
            Process.Start(Protection.StringTable.Get(5108));
        }

        /// <summary>
        /// 二维码生产器
        /// </summary>
        private void QrcodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The parent is set in the object initializer before Show, so the QR form opens inside
            // this window. A new copy opens on each click.
            new QrCodeForm { MdiParent = this }.Show();
            QrcodeToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// 修改信息
        /// </summary>
        private void MemberInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens a new AddZLForm on every click, without checking for an open copy.
            AddZLForm vForms = new AddZLForm();
            vForms.MdiParent = this;
            vForms.Show();
            MemberInfoToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// 其他系统软件
        /// </summary>
        private void OtherSoftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shell open of another stored string. Failures are not caught here.
            Process.Start(Protection.StringTable.Get(5176));
        }

        /// <summary>
        /// 视频转换
        /// </summary>
        private void ToolStripMenuItemVideo_Click(object sender, EventArgs e)
        {
            // Single-instance open of VideoForm, with this item disabled during the search of MDI
            // children.
            ToolStripMenuItemVideo.Enabled = false;
            Form[] vChildren = MdiChildren;

            foreach (Form vChild in vChildren)
            {
                if (vChild.Name == Protection.StringTable.Get(5238))
                {
                    vChild.Activate();
                    ToolStripMenuItemVideo.Enabled = true;
                    return;
                }
            }
            VideoForm vForms = new VideoForm();
            vForms.MdiParent = this;
            vForms.Show();
            ToolStripMenuItemVideo.Enabled = true;
        }

        /// <summary>
        /// 关注微信
        /// </summary>
        private void AttentionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens a new WxCodeForm on every click, without a single-instance check.
            var Attention = new WxCodeForm();
            Attention.MdiParent = this;
            Attention.Show();
            AttentionToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// 标题管理
        /// </summary>
        private void XXXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The parent menu ToolStripMenuItemXXGL is toggled around the search, not the clicked
            // item itself. Both exits re-enable it.
            ToolStripMenuItemXXGL.Enabled = false;
            Form[] vChildren = MdiChildren;

            foreach (Form vChild in vChildren)
            {
                if (vChild.Name == Protection.StringTable.Get(5260))
                {
                    vChild.Activate();
                    ToolStripMenuItemXXGL.Enabled = true;
                    return;
                }
            }
            TitleForm vForms = new TitleForm();
            vForms.MdiParent = this;
            vForms.Show();
            ToolStripMenuItemXXGL.Enabled = true;
        }

        //标志上传
        private void logoUploadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Single-instance open of IndexForm, keyed on the child's Name.
            logoUploadToolStripMenuItem.Enabled = false;
            Form[] vChildren = MdiChildren;

            foreach (Form vChild in vChildren)
            {
                if (vChild.Name == Protection.StringTable.Get(5282))
                {
                    vChild.Activate();
                    logoUploadToolStripMenuItem.Enabled = true;
                    return;
                }
            }
            var vForms = new IndexForm();
            vForms.MdiParent = this;
            vForms.Show();
            logoUploadToolStripMenuItem.Enabled = true;
        }

        //分类上传
        private void toolStripMenuItemType_Click(object sender, EventArgs e)
        {
            // Single-instance open of TypeForm, with this item disabled until the search ends or
            // the new form is shown.
            toolStripMenuItemType.Enabled = false;
            Form[] vChildren = MdiChildren;

            foreach (Form vChild in vChildren)
            {
                if (vChild.Name == Protection.StringTable.Get(5304))
                {
                    vChild.Activate();
                    toolStripMenuItemType.Enabled = true;
                    return;
                }
            }
            var vForms = new TypeForm();
            vForms.MdiParent = this;
            vForms.Show();
            toolStripMenuItemType.Enabled = true;
        }

        #endregion
    }
}
