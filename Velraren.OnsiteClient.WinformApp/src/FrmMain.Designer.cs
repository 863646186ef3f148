using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.WinformApp.UserControls;

namespace Velraren.OnsiteClient.WinformApp
{
    partial class FrmMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.tableLayoutPanelAll = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelMenu = new System.Windows.Forms.TableLayoutPanel();
            this.ucMenu = new Velraren.OnsiteClient.WinformApp.UserControls.UcMenu();
            this.ucLogo = new Velraren.OnsiteClient.WinformApp.UserControls.UcLogo();
            this.ucStatusBar = new Velraren.OnsiteClient.WinformApp.UserControls.UcStatusBar();
            this.tableLayoutPanelRight = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnGoback = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.lblNavigationTitle = new System.Windows.Forms.Label();
            this.lblNavigationSubTitle = new System.Windows.Forms.Label();
            this.btnRefresh = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.btnCheckinList = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.lkAttendee = new System.Windows.Forms.LinkLabel();
            this.spiltLine = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.lkExhibitionAttendee = new System.Windows.Forms.LinkLabel();
            this.attendeDownloading = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.ucControlBox = new Velraren.OnsiteClient.WinformApp.UserControls.UcControlBox();
            this.panelSettingsSplit = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.lblSystemSetting = new Velraren.OnsiteClient.BaseControls.UserActionLabel();
            this.lblUser = new Velraren.OnsiteClient.BaseControls.UserActionLabel();
            this.lblHasSync = new Velraren.OnsiteClient.BaseControls.UserActionLabel();
            this.lblSync = new Velraren.OnsiteClient.BaseControls.UserActionLabel();
            this.ucDiffAttendeeProgress = new Velraren.OnsiteClient.BaseControls.UserActionLabel();
            this.toolTipDefault = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStripSetting = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.clerkInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutUsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerNeedUploadCheckinRecord = new System.Windows.Forms.Timer(this.components);
            this.timerUpdateBvent = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanelAll.SuspendLayout();
            this.tableLayoutPanelMenu.SuspendLayout();
            this.tableLayoutPanelRight.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.contextMenuStripSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelAll
            // 
            this.tableLayoutPanelAll.ColumnCount = 2;
            this.tableLayoutPanelAll.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tableLayoutPanelAll.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelAll.Controls.Add(this.tableLayoutPanelMenu, 0, 0);
            this.tableLayoutPanelAll.Controls.Add(this.tableLayoutPanelRight, 1, 0);
            this.tableLayoutPanelAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelAll.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelAll.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelAll.Name = "tableLayoutPanelAll";
            this.tableLayoutPanelAll.RowCount = 1;
            this.tableLayoutPanelAll.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelAll.Size = new System.Drawing.Size(1100, 660);
            this.tableLayoutPanelAll.TabIndex = 0;
            // 
            // tableLayoutPanelMenu
            // 
            this.tableLayoutPanelMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
            this.tableLayoutPanelMenu.ColumnCount = 1;
            this.tableLayoutPanelMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMenu.Controls.Add(this.ucMenu, 0, 1);
            this.tableLayoutPanelMenu.Controls.Add(this.ucLogo, 0, 0);
            this.tableLayoutPanelMenu.Controls.Add(this.ucStatusBar, 0, 2);
            this.tableLayoutPanelMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMenu.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMenu.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelMenu.Name = "tableLayoutPanelMenu";
            this.tableLayoutPanelMenu.RowCount = 3;
            this.tableLayoutPanelMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelMenu.Size = new System.Drawing.Size(220, 660);
            this.tableLayoutPanelMenu.TabIndex = 1;
            // 
            // ucMenu
            // 
            this.ucMenu.BackColor = System.Drawing.Color.Transparent;
            this.ucMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucMenu.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ucMenu.IsCloseByGoBack = false;
            this.ucMenu.Location = new System.Drawing.Point(0, 100);
            this.ucMenu.Margin = new System.Windows.Forms.Padding(0);
            this.ucMenu.Name = "ucMenu";
            this.ucMenu.Size = new System.Drawing.Size(220, 520);
            this.ucMenu.TabIndex = 0;
            this.ucMenu.Title = null;
            this.ucMenu.SelectedMenuChanged += new System.EventHandler<Velraren.OnsiteClient.Views.EventArgs.SelectedMenuChangedEventArgs>(this.UcMenu_SelectedMenuChanged);
            // 
            // ucLogo
            // 
            this.ucLogo.BackColor = System.Drawing.Color.Transparent;
            this.ucLogo.IsCloseByGoBack = false;
            this.ucLogo.Location = new System.Drawing.Point(0, 0);
            this.ucLogo.Margin = new System.Windows.Forms.Padding(0);
            this.ucLogo.Name = "ucLogo";
            this.ucLogo.Size = new System.Drawing.Size(220, 100);
            this.ucLogo.TabIndex = 1;
            this.ucLogo.Title = "会议名称";
            this.ucLogo.BventSwitchOut += new System.EventHandler(this.UcLogo_BventSwitchOut);
            // 
            // ucStatusBar
            // 
            this.ucStatusBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ucStatusBar.BackColor = System.Drawing.Color.Transparent;
            this.ucStatusBar.ConnectedStr = "Connected";
            this.ucStatusBar.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ucStatusBar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.ucStatusBar.IsCloseByGoBack = false;
            this.ucStatusBar.Location = new System.Drawing.Point(24, 620);
            this.ucStatusBar.Margin = new System.Windows.Forms.Padding(24, 0, 4, 0);
            this.ucStatusBar.Name = "ucStatusBar";
            this.ucStatusBar.NotConnectedStr = "No Network";
            this.ucStatusBar.Size = new System.Drawing.Size(147, 40);
            this.ucStatusBar.TabIndex = 2;
            this.ucStatusBar.Title = null;
            // 
            // tableLayoutPanelRight
            // 
            this.tableLayoutPanelRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.tableLayoutPanelRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.tableLayoutPanelRight.ColumnCount = 1;
            this.tableLayoutPanelRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelRight.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanelRight.Controls.Add(this.attendeDownloading, 0, 2);
            this.tableLayoutPanelRight.Controls.Add(this.flowLayoutPanel2, 0, 0);
            this.tableLayoutPanelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelRight.Location = new System.Drawing.Point(220, 0);
            this.tableLayoutPanelRight.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelRight.Name = "tableLayoutPanelRight";
            this.tableLayoutPanelRight.RowCount = 3;
            this.tableLayoutPanelRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanelRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanelRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelRight.Size = new System.Drawing.Size(880, 660);
            this.tableLayoutPanelRight.TabIndex = 2;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnGoback);
            this.flowLayoutPanel1.Controls.Add(this.lblNavigationTitle);
            this.flowLayoutPanel1.Controls.Add(this.lblNavigationSubTitle);
            this.flowLayoutPanel1.Controls.Add(this.btnRefresh);
            this.flowLayoutPanel1.Controls.Add(this.btnCheckinList);
            this.flowLayoutPanel1.Controls.Add(this.lkAttendee);
            this.flowLayoutPanel1.Controls.Add(this.spiltLine);
            this.flowLayoutPanel1.Controls.Add(this.lkExhibitionAttendee);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 51);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(874, 29);
            this.flowLayoutPanel1.TabIndex = 15;
            // 
            // btnGoback
            // 
            this.btnGoback.ActionBehavior = null;
            this.btnGoback.ActionDataType = null;
            this.btnGoback.ActionDescription = null;
            this.btnGoback.ActionName = null;
            this.btnGoback.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnGoback.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGoback.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_goback;
            this.btnGoback.IsOnlineOperation = false;
            this.btnGoback.Location = new System.Drawing.Point(0, 0);
            this.btnGoback.Margin = new System.Windows.Forms.Padding(0);
            this.btnGoback.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnGoback.MouseEnterBackgroundImage = null;
            this.btnGoback.MouseEnterFont = null;
            this.btnGoback.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnGoback.Name = "btnGoback";
            this.btnGoback.NotSupportBackgroundImage = null;
            this.btnGoback.NotSupportFont = null;
            this.btnGoback.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnGoback.NotSupportLanClientModel = false;
            this.btnGoback.NotSupportOfflineModel = false;
            this.btnGoback.NotSupportPartialClientModel = false;
            this.btnGoback.Size = new System.Drawing.Size(20, 20);
            this.btnGoback.TabIndex = 1;
            this.btnGoback.ToolTipText = null;
            this.btnGoback.Visible = false;
            this.btnGoback.Click += new System.EventHandler(this.BtnGoback_Click);
            // 
            // lblNavigationTitle
            // 
            this.lblNavigationTitle.AutoSize = true;
            this.lblNavigationTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblNavigationTitle.Location = new System.Drawing.Point(23, 0);
            this.lblNavigationTitle.Name = "lblNavigationTitle";
            this.lblNavigationTitle.Size = new System.Drawing.Size(48, 25);
            this.lblNavigationTitle.TabIndex = 0;
            this.lblNavigationTitle.Text = "签到";
            // 
            // lblNavigationSubTitle
            // 
            this.lblNavigationSubTitle.AutoSize = true;
            this.lblNavigationSubTitle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNavigationSubTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblNavigationSubTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(89)))), ((int)(((byte)(89)))));
            this.lblNavigationSubTitle.Location = new System.Drawing.Point(77, 2);
            this.lblNavigationSubTitle.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.lblNavigationSubTitle.Name = "lblNavigationSubTitle";
            this.lblNavigationSubTitle.Size = new System.Drawing.Size(0, 20);
            this.lblNavigationSubTitle.TabIndex = 136;
            // 
            // btnRefresh
            // 
            this.btnRefresh.ActionBehavior = null;
            this.btnRefresh.ActionDataType = null;
            this.btnRefresh.ActionDescription = null;
            this.btnRefresh.ActionName = null;
            this.btnRefresh.BackColor = System.Drawing.Color.Transparent;
            this.btnRefresh.BackgroundImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_refresh;
            this.btnRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefresh.FlatAppearance.BorderSize = 0;
            this.btnRefresh.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gainsboro;
            this.btnRefresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.IsOnlineOperation = false;
            this.btnRefresh.Location = new System.Drawing.Point(80, 6);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.btnRefresh.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnRefresh.MouseEnterBackgroundImage = null;
            this.btnRefresh.MouseEnterFont = null;
            this.btnRefresh.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.NotSupportBackgroundImage = null;
            this.btnRefresh.NotSupportFont = null;
            this.btnRefresh.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnRefresh.NotSupportLanClientModel = false;
            this.btnRefresh.NotSupportOfflineModel = false;
            this.btnRefresh.NotSupportPartialClientModel = false;
            this.btnRefresh.Selectable = false;
            this.btnRefresh.Size = new System.Drawing.Size(14, 14);
            this.btnRefresh.TabIndex = 10012;
            this.btnRefresh.ToolTipText = null;
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Visible = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnCheckinList
            // 
            this.btnCheckinList.ActionBehavior = null;
            this.btnCheckinList.ActionDataType = null;
            this.btnCheckinList.ActionDescription = null;
            this.btnCheckinList.ActionName = null;
            this.btnCheckinList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCheckinList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCheckinList.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.展开_2x;
            this.btnCheckinList.IsOnlineOperation = false;
            this.btnCheckinList.Location = new System.Drawing.Point(94, 0);
            this.btnCheckinList.Margin = new System.Windows.Forms.Padding(0);
            this.btnCheckinList.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnCheckinList.MouseEnterBackgroundImage = null;
            this.btnCheckinList.MouseEnterFont = null;
            this.btnCheckinList.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnCheckinList.Name = "btnCheckinList";
            this.btnCheckinList.NotSupportBackgroundImage = null;
            this.btnCheckinList.NotSupportFont = null;
            this.btnCheckinList.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnCheckinList.NotSupportLanClientModel = false;
            this.btnCheckinList.NotSupportOfflineModel = false;
            this.btnCheckinList.NotSupportPartialClientModel = false;
            this.btnCheckinList.Size = new System.Drawing.Size(20, 20);
            this.btnCheckinList.TabIndex = 2;
            this.btnCheckinList.ToolTipText = null;
            this.btnCheckinList.Visible = false;
            this.btnCheckinList.Click += new System.EventHandler(this.btnCheckinList_Click);
            // 
            // lkAttendee
            // 
            this.lkAttendee.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.lkAttendee.AutoSize = true;
            this.lkAttendee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lkAttendee.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.lkAttendee.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lkAttendee.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.lkAttendee.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lkAttendee.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.lkAttendee.Location = new System.Drawing.Point(114, 0);
            this.lkAttendee.Margin = new System.Windows.Forms.Padding(0);
            this.lkAttendee.Name = "lkAttendee";
            this.lkAttendee.Size = new System.Drawing.Size(90, 21);
            this.lkAttendee.TabIndex = 3;
            this.lkAttendee.TabStop = true;
            this.lkAttendee.Text = "管理参会人";
            this.lkAttendee.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(101)))), ((int)(((byte)(175)))));
            this.lkAttendee.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkAttendee_LinkClicked);
            // 
            // spiltLine
            // 
            this.spiltLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.spiltLine.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.spiltLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.spiltLine.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.spiltLine.Location = new System.Drawing.Point(210, 3);
            this.spiltLine.Margin = new System.Windows.Forms.Padding(6, 3, 6, 0);
            this.spiltLine.Name = "spiltLine";
            this.spiltLine.Size = new System.Drawing.Size(2, 16);
            this.spiltLine.TabIndex = 137;
            this.spiltLine.ViewImage = null;
            this.spiltLine.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lkExhibitionAttendee
            // 
            this.lkExhibitionAttendee.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.lkExhibitionAttendee.AutoSize = true;
            this.lkExhibitionAttendee.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.lkExhibitionAttendee.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lkExhibitionAttendee.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.lkExhibitionAttendee.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lkExhibitionAttendee.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.lkExhibitionAttendee.Location = new System.Drawing.Point(221, 0);
            this.lkExhibitionAttendee.Name = "lkExhibitionAttendee";
            this.lkExhibitionAttendee.Size = new System.Drawing.Size(106, 21);
            this.lkExhibitionAttendee.TabIndex = 4;
            this.lkExhibitionAttendee.TabStop = true;
            this.lkExhibitionAttendee.Text = "管理展商证件";
            this.lkExhibitionAttendee.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(101)))), ((int)(((byte)(175)))));
            this.lkExhibitionAttendee.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkExhibitionAttendee_LinkClicked);
            // 
            // attendeDownloading
            // 
            this.attendeDownloading.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.attendeDownloading.BackColor = System.Drawing.Color.Transparent;
            this.attendeDownloading.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.attendeDownloading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.attendeDownloading.Location = new System.Drawing.Point(0, 83);
            this.attendeDownloading.Margin = new System.Windows.Forms.Padding(0);
            this.attendeDownloading.Name = "attendeDownloading";
            this.attendeDownloading.Size = new System.Drawing.Size(880, 577);
            this.attendeDownloading.TabIndex = 1;
            this.attendeDownloading.ViewImage = null;
            this.attendeDownloading.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.attendeDownloading.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.PanelUcContainer_ControlAdded);
            this.attendeDownloading.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.PanelUcContainer_ControlRemoved);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.ucControlBox);
            this.flowLayoutPanel2.Controls.Add(this.panelSettingsSplit);
            this.flowLayoutPanel2.Controls.Add(this.lblSystemSetting);
            this.flowLayoutPanel2.Controls.Add(this.lblUser);
            this.flowLayoutPanel2.Controls.Add(this.lblHasSync);
            this.flowLayoutPanel2.Controls.Add(this.lblSync);
            this.flowLayoutPanel2.Controls.Add(this.ucDiffAttendeeProgress);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(880, 48);
            this.flowLayoutPanel2.TabIndex = 16;
            this.flowLayoutPanel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanelTop_MouseDown);
            this.flowLayoutPanel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PanelTop_MouseMove);
            this.flowLayoutPanel2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PanelTop_MouseUp);
            // 
            // ucControlBox
            // 
            this.ucControlBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucControlBox.BackColor = System.Drawing.Color.Transparent;
            this.ucControlBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucControlBox.IsCloseByGoBack = false;
            this.ucControlBox.Location = new System.Drawing.Point(793, 17);
            this.ucControlBox.Margin = new System.Windows.Forms.Padding(0, 17, 14, 0);
            this.ucControlBox.Name = "ucControlBox";
            this.ucControlBox.Size = new System.Drawing.Size(73, 20);
            this.ucControlBox.TabIndex = 7;
            this.ucControlBox.Title = null;
            this.ucControlBox.ClickMin += new System.EventHandler(this.BtnMin_Click);
            this.ucControlBox.ClickMax += new System.EventHandler(this.BtnMax_Click);
            this.ucControlBox.ClickClose += new System.EventHandler(this.BtnClose_Click);
            // 
            // panelSettingsSplit
            // 
            this.panelSettingsSplit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSettingsSplit.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelSettingsSplit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.panelSettingsSplit.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.panelSettingsSplit.Location = new System.Drawing.Point(785, 13);
            this.panelSettingsSplit.Margin = new System.Windows.Forms.Padding(0, 13, 6, 0);
            this.panelSettingsSplit.Name = "panelSettingsSplit";
            this.panelSettingsSplit.Size = new System.Drawing.Size(2, 20);
            this.panelSettingsSplit.TabIndex = 8;
            this.panelSettingsSplit.ViewImage = null;
            this.panelSettingsSplit.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblSystemSetting
            // 
            this.lblSystemSetting.ActionBehavior = null;
            this.lblSystemSetting.ActionDataType = null;
            this.lblSystemSetting.ActionDescription = null;
            this.lblSystemSetting.ActionName = null;
            this.lblSystemSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSystemSetting.AutoSize = true;
            this.lblSystemSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSystemSetting.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSystemSetting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.lblSystemSetting.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_system_setting;
            this.lblSystemSetting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSystemSetting.IsOnlineOperation = false;
            this.lblSystemSetting.Location = new System.Drawing.Point(749, 14);
            this.lblSystemSetting.Margin = new System.Windows.Forms.Padding(0, 14, 4, 0);
            this.lblSystemSetting.Name = "lblSystemSetting";
            this.lblSystemSetting.Size = new System.Drawing.Size(32, 17);
            this.lblSystemSetting.TabIndex = 11;
            this.lblSystemSetting.Text = "设置";
            this.lblSystemSetting.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSystemSetting.Click += new System.EventHandler(this.lblSystemSetting_Click);
            // 
            // lblUser
            // 
            this.lblUser.ActionBehavior = null;
            this.lblUser.ActionDataType = null;
            this.lblUser.ActionDescription = null;
            this.lblUser.ActionName = null;
            this.lblUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUser.AutoSize = true;
            this.lblUser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUser.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.lblUser.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_login_user;
            this.lblUser.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUser.IsOnlineOperation = false;
            this.lblUser.Location = new System.Drawing.Point(713, 14);
            this.lblUser.Margin = new System.Windows.Forms.Padding(0, 14, 4, 0);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(32, 17);
            this.lblUser.TabIndex = 10;
            this.lblUser.Text = "账号";
            this.lblUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUser.Click += new System.EventHandler(this.lblUser_Click);
            // 
            // lblHasSync
            // 
            this.lblHasSync.ActionBehavior = null;
            this.lblHasSync.ActionDataType = null;
            this.lblHasSync.ActionDescription = null;
            this.lblHasSync.ActionName = null;
            this.lblHasSync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHasSync.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblHasSync.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblHasSync.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.lblHasSync.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_red_point;
            this.lblHasSync.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblHasSync.IsOnlineOperation = false;
            this.lblHasSync.Location = new System.Drawing.Point(701, 14);
            this.lblHasSync.Margin = new System.Windows.Forms.Padding(0, 14, 4, 0);
            this.lblHasSync.Name = "lblHasSync";
            this.lblHasSync.Size = new System.Drawing.Size(8, 20);
            this.lblHasSync.TabIndex = 12;
            this.lblHasSync.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblHasSync.Visible = false;
            // 
            // lblSync
            // 
            this.lblSync.ActionBehavior = null;
            this.lblSync.ActionDataType = null;
            this.lblSync.ActionDescription = null;
            this.lblSync.ActionName = null;
            this.lblSync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSync.AutoSize = true;
            this.lblSync.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSync.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSync.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.lblSync.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_restore;
            this.lblSync.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSync.IsOnlineOperation = false;
            this.lblSync.Location = new System.Drawing.Point(645, 14);
            this.lblSync.Margin = new System.Windows.Forms.Padding(0, 14, 0, 0);
            this.lblSync.Name = "lblSync";
            this.lblSync.Size = new System.Drawing.Size(56, 17);
            this.lblSync.TabIndex = 9;
            this.lblSync.Text = "同步数据";
            this.lblSync.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSync.Click += new System.EventHandler(this.lblSync_Click);
            // 
            // ucDiffAttendeeProgress
            // 
            this.ucDiffAttendeeProgress.ActionBehavior = null;
            this.ucDiffAttendeeProgress.ActionDataType = null;
            this.ucDiffAttendeeProgress.ActionDescription = null;
            this.ucDiffAttendeeProgress.ActionName = null;
            this.ucDiffAttendeeProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucDiffAttendeeProgress.AutoSize = true;
            this.ucDiffAttendeeProgress.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ucDiffAttendeeProgress.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.downloading;
            this.ucDiffAttendeeProgress.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDiffAttendeeProgress.IsOnlineOperation = false;
            this.ucDiffAttendeeProgress.Location = new System.Drawing.Point(547, 14);
            this.ucDiffAttendeeProgress.Margin = new System.Windows.Forms.Padding(0, 14, 4, 0);
            this.ucDiffAttendeeProgress.Name = "ucDiffAttendeeProgress";
            this.ucDiffAttendeeProgress.Size = new System.Drawing.Size(94, 17);
            this.ucDiffAttendeeProgress.TabIndex = 14;
            this.ucDiffAttendeeProgress.Text = "Downloading...";
            this.ucDiffAttendeeProgress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ucDiffAttendeeProgress.Visible = false;
            // 
            // contextMenuStripSetting
            // 
            this.contextMenuStripSetting.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.contextMenuStripSetting.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStripSetting.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clerkInfoToolStripMenuItem,
            this.deviceToolStripMenuItem,
            this.aboutUsToolStripMenuItem});
            this.contextMenuStripSetting.Name = "contextMenuStripSetting";
            this.contextMenuStripSetting.ShowImageMargin = false;
            this.contextMenuStripSetting.Size = new System.Drawing.Size(124, 70);
            // 
            // clerkInfoToolStripMenuItem
            // 
            this.clerkInfoToolStripMenuItem.Name = "clerkInfoToolStripMenuItem";
            this.clerkInfoToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.clerkInfoToolStripMenuItem.Text = "签到人员信息";
            this.clerkInfoToolStripMenuItem.Click += new System.EventHandler(this.clerkInfoToolStripMenuItem_Click);
            // 
            // deviceToolStripMenuItem
            // 
            this.deviceToolStripMenuItem.Name = "deviceToolStripMenuItem";
            this.deviceToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.deviceToolStripMenuItem.Text = "外接设备";
            this.deviceToolStripMenuItem.Click += new System.EventHandler(this.deviceToolStripMenuItem_Click);
            // 
            // aboutUsToolStripMenuItem
            // 
            this.aboutUsToolStripMenuItem.Name = "aboutUsToolStripMenuItem";
            this.aboutUsToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.aboutUsToolStripMenuItem.Text = "关于我们";
            this.aboutUsToolStripMenuItem.Click += new System.EventHandler(this.aboutUsToolStripMenuItem_Click);
            // 
            // timerNeedUploadCheckinRecord
            // 
            this.timerNeedUploadCheckinRecord.Enabled = true;
            this.timerNeedUploadCheckinRecord.Interval = 5000;
            this.timerNeedUploadCheckinRecord.Tick += new System.EventHandler(this.timerNeedUploadCheckinRecord_Tick);
            // 
            // timerUpdateBvent
            // 
            this.timerUpdateBvent.Enabled = true;
            this.timerUpdateBvent.Interval = 10000;
            this.timerUpdateBvent.Tick += new System.EventHandler(this.timerUpdateBvent_Tick);
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(244)))), ((int)(((byte)(246)))));
            this.ClientSize = new System.Drawing.Size(1100, 660);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanelAll);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(57)))));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "prilerio";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.tableLayoutPanelAll.ResumeLayout(false);
            this.tableLayoutPanelMenu.ResumeLayout(false);
            this.tableLayoutPanelRight.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.contextMenuStripSetting.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAll;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMenu;
        private UcMenu ucMenu;
        private Velraren.OnsiteClient.WinformApp.UserControls.UcLogo ucLogo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRight;
        private System.Windows.Forms.Label lblNavigationTitle;
        private MouseEnterStyleExLabel btnGoback;
        private UcStatusBar ucStatusBar;
        private System.Windows.Forms.ToolTip toolTipDefault;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripSetting;
        private System.Windows.Forms.ToolStripMenuItem aboutUsToolStripMenuItem;
        private AutoDrawBorderPanel panelSettingsSplit;
        private WinformApp.UserControls.UcControlBox ucControlBox;
        private UserActionLabel lblSync;
        private UserActionLabel lblSystemSetting;
        private UserActionLabel lblUser;
        private System.Windows.Forms.ToolStripMenuItem deviceToolStripMenuItem;
        private UserActionLabel lblHasSync;
        private System.Windows.Forms.Timer timerNeedUploadCheckinRecord;
        private System.Windows.Forms.ToolStripMenuItem clerkInfoToolStripMenuItem;
        private MouseEnterStyleExLabel btnCheckinList;
        private System.Windows.Forms.LinkLabel lkAttendee;
        private System.Windows.Forms.Timer timerUpdateBvent;
        private System.Windows.Forms.LinkLabel lkExhibitionAttendee;
        private AutoDrawBorderPanel attendeDownloading;
        private UserActionLabel ucDiffAttendeeProgress;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label lblNavigationSubTitle;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private AutoDrawBorderPanel spiltLine;
        private MouseEnterStyleExButton btnRefresh;
    }
}
