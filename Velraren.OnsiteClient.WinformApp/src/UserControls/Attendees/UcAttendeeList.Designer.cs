namespace Velraren.OnsiteClient.WinformApp.UserControls.Attendees
{
    partial class UcAttendeeList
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
            this.tabControlAll = new Velraren.OnsiteClient.BaseControls.TabControlEx();
            this.tabAttendees = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelMain = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel();
            this.panelTable = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnPrintBadge = new Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcButtonEx();
            this.btnBindRfid = new Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcButtonEx();
            this.btnBatchCheckin = new Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcButtonEx();
            this.btnBatchReceiveCertificate = new Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcButtonEx();
            this.btnAddAttendee = new Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcButtonEx();
            this.btnSyncAvatar = new Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcButtonEx();
            this.btn_importAttendee = new Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcButtonEx();
            this.btnExport = new Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcButtonEx();
            this.tabExhibitors = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelMainExhibitor = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel();
            this.panelTableExhibitorList = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.tabOfflineAttendee = new System.Windows.Forms.TabPage();
            this.panelMainOfflineAttendees = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel();
            this.panelOfflineAttendee = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCreateCheckinCode = new Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcButtonEx();
            this.btnPrintOfflineAttendee = new Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcButtonEx();
            this.tabControlAll.SuspendLayout();
            this.tabAttendees.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tabExhibitors.SuspendLayout();
            this.tableLayoutPanelMainExhibitor.SuspendLayout();
            this.tabOfflineAttendee.SuspendLayout();
            this.panelMainOfflineAttendees.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlAll
            // 
            this.tabControlAll.Controls.Add(this.tabAttendees);
            this.tabControlAll.Controls.Add(this.tabExhibitors);
            this.tabControlAll.Controls.Add(this.tabOfflineAttendee);
            this.tabControlAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlAll.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControlAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabControlAll.InactiveItemBackColor = System.Drawing.Color.Transparent;
            this.tabControlAll.IsBottomHighlight = true;
            this.tabControlAll.ItemSize = new System.Drawing.Size(130, 35);
            this.tabControlAll.Location = new System.Drawing.Point(0, 0);
            this.tabControlAll.Margin = new System.Windows.Forms.Padding(0);
            this.tabControlAll.Name = "tabControlAll";
            this.tabControlAll.SelectedIndex = 0;
            this.tabControlAll.SelectedItemBackColor = System.Drawing.Color.Transparent;
            this.tabControlAll.SelectedItemForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.tabControlAll.SelectedItemHighlightHeight = 3;
            this.tabControlAll.SelectedItemHighlightWidthSameAsTextWidth = true;
            this.tabControlAll.Size = new System.Drawing.Size(880, 580);
            this.tabControlAll.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControlAll.TabIndex = 0;
            // 
            // tabAttendees
            // 
            this.tabAttendees.Controls.Add(this.tableLayoutPanelMain);
            this.tabAttendees.Location = new System.Drawing.Point(4, 39);
            this.tabAttendees.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.tabAttendees.Name = "tabAttendees";
            this.tabAttendees.Padding = new System.Windows.Forms.Padding(3);
            this.tabAttendees.Size = new System.Drawing.Size(872, 537);
            this.tabAttendees.TabIndex = 0;
            this.tabAttendees.Text = "参会人管理";
            this.tabAttendees.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.panelTable, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 3;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(866, 531);
            this.tableLayoutPanelMain.TabIndex = 1;
            // 
            // panelTable
            // 
            this.panelTable.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelTable.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.panelTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTable.Location = new System.Drawing.Point(0, 115);
            this.panelTable.Margin = new System.Windows.Forms.Padding(0);
            this.panelTable.Name = "panelTable";
            this.panelTable.Size = new System.Drawing.Size(866, 416);
            this.panelTable.TabIndex = 3;
            this.panelTable.ViewImage = null;
            this.panelTable.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnPrintBadge);
            this.flowLayoutPanel1.Controls.Add(this.btnBindRfid);
            this.flowLayoutPanel1.Controls.Add(this.btnBatchCheckin);
            this.flowLayoutPanel1.Controls.Add(this.btnBatchReceiveCertificate);
            this.flowLayoutPanel1.Controls.Add(this.btnAddAttendee);
            this.flowLayoutPanel1.Controls.Add(this.btnSyncAvatar);
            this.flowLayoutPanel1.Controls.Add(this.btn_importAttendee);
            this.flowLayoutPanel1.Controls.Add(this.btnExport);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 73);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(860, 39);
            this.flowLayoutPanel1.TabIndex = 4;
            // 
            // btnPrintBadge
            // 
            this.btnPrintBadge.ActionBehavior = null;
            this.btnPrintBadge.ActionDataType = null;
            this.btnPrintBadge.ActionDescription = null;
            this.btnPrintBadge.ActionName = null;
            this.btnPrintBadge.AutoSize = true;
            this.btnPrintBadge.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.btnPrintBadge.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.btnPrintBadge.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrintBadge.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnPrintBadge.ForeColor = System.Drawing.Color.White;
            this.btnPrintBadge.Icon = null;
            this.btnPrintBadge.IconLocation = new System.Drawing.Point(0, 0);
            this.btnPrintBadge.IconSize = new System.Drawing.Size(0, 0);
            this.btnPrintBadge.IsOnlineOperation = false;
            this.btnPrintBadge.Location = new System.Drawing.Point(28, 4);
            this.btnPrintBadge.Margin = new System.Windows.Forms.Padding(28, 4, 0, 0);
            this.btnPrintBadge.Name = "btnPrintBadge";
            this.btnPrintBadge.Padding = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.btnPrintBadge.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnPrintBadge.Size = new System.Drawing.Size(76, 35);
            this.btnPrintBadge.TabIndex = 0;
            this.btnPrintBadge.Title = "打印胸卡";
            this.btnPrintBadge.TitleLocation = new System.Drawing.Point(4, 7);
            this.btnPrintBadge.Click += new System.EventHandler(this.btnPrintBadge_Click);
            // 
            // btnBindRfid
            // 
            this.btnBindRfid.ActionBehavior = null;
            this.btnBindRfid.ActionDataType = null;
            this.btnBindRfid.ActionDescription = null;
            this.btnBindRfid.ActionName = null;
            this.btnBindRfid.AutoSize = true;
            this.btnBindRfid.BackColor = System.Drawing.Color.White;
            this.btnBindRfid.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.btnBindRfid.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBindRfid.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnBindRfid.ForeColor = System.Drawing.Color.Black;
            this.btnBindRfid.Icon = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_bind_rfid_min;
            this.btnBindRfid.IconLocation = new System.Drawing.Point(12, 8);
            this.btnBindRfid.IconSize = new System.Drawing.Size(0, 0);
            this.btnBindRfid.IsOnlineOperation = false;
            this.btnBindRfid.Location = new System.Drawing.Point(114, 4);
            this.btnBindRfid.Margin = new System.Windows.Forms.Padding(10, 4, 0, 0);
            this.btnBindRfid.Name = "btnBindRfid";
            this.btnBindRfid.Padding = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.btnBindRfid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnBindRfid.Size = new System.Drawing.Size(127, 35);
            this.btnBindRfid.TabIndex = 1;
            this.btnBindRfid.Title = "匹配/解绑RFID卡";
            this.btnBindRfid.TitleLocation = new System.Drawing.Point(4, 7);
            this.btnBindRfid.Click += new System.EventHandler(this.btnBindRfid_Click);
            // 
            // btnBatchCheckin
            // 
            this.btnBatchCheckin.ActionBehavior = null;
            this.btnBatchCheckin.ActionDataType = null;
            this.btnBatchCheckin.ActionDescription = null;
            this.btnBatchCheckin.ActionName = null;
            this.btnBatchCheckin.AutoSize = true;
            this.btnBatchCheckin.BackColor = System.Drawing.Color.White;
            this.btnBatchCheckin.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.btnBatchCheckin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBatchCheckin.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnBatchCheckin.ForeColor = System.Drawing.Color.Black;
            this.btnBatchCheckin.Icon = null;
            this.btnBatchCheckin.IconLocation = new System.Drawing.Point(0, 0);
            this.btnBatchCheckin.IconSize = new System.Drawing.Size(0, 0);
            this.btnBatchCheckin.IsOnlineOperation = false;
            this.btnBatchCheckin.Location = new System.Drawing.Point(251, 4);
            this.btnBatchCheckin.Margin = new System.Windows.Forms.Padding(10, 4, 0, 0);
            this.btnBatchCheckin.Name = "btnBatchCheckin";
            this.btnBatchCheckin.Padding = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.btnBatchCheckin.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnBatchCheckin.Size = new System.Drawing.Size(76, 35);
            this.btnBatchCheckin.TabIndex = 9;
            this.btnBatchCheckin.Title = "批量签到";
            this.btnBatchCheckin.TitleLocation = new System.Drawing.Point(4, 7);
            this.btnBatchCheckin.Click += new System.EventHandler(this.btnBatchCheckin_Click);
            // 
            // btnBatchReceiveCertificate
            // 
            this.btnBatchReceiveCertificate.ActionBehavior = null;
            this.btnBatchReceiveCertificate.ActionDataType = null;
            this.btnBatchReceiveCertificate.ActionDescription = null;
            this.btnBatchReceiveCertificate.ActionName = null;
            this.btnBatchReceiveCertificate.AutoSize = true;
            this.btnBatchReceiveCertificate.BackColor = System.Drawing.Color.White;
            this.btnBatchReceiveCertificate.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.btnBatchReceiveCertificate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBatchReceiveCertificate.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnBatchReceiveCertificate.ForeColor = System.Drawing.Color.Black;
            this.btnBatchReceiveCertificate.Icon = null;
            this.btnBatchReceiveCertificate.IconLocation = new System.Drawing.Point(0, 0);
            this.btnBatchReceiveCertificate.IconSize = new System.Drawing.Size(0, 0);
            this.btnBatchReceiveCertificate.IsOnlineOperation = false;
            this.btnBatchReceiveCertificate.Location = new System.Drawing.Point(337, 4);
            this.btnBatchReceiveCertificate.Margin = new System.Windows.Forms.Padding(10, 4, 0, 0);
            this.btnBatchReceiveCertificate.Name = "btnBatchReceiveCertificate";
            this.btnBatchReceiveCertificate.Padding = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.btnBatchReceiveCertificate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnBatchReceiveCertificate.Size = new System.Drawing.Size(76, 35);
            this.btnBatchReceiveCertificate.TabIndex = 13;
            this.btnBatchReceiveCertificate.Title = "领证登记";
            this.btnBatchReceiveCertificate.TitleLocation = new System.Drawing.Point(4, 7);
            this.btnBatchReceiveCertificate.Click += new System.EventHandler(this.btnBatchReceiveCertificate_Click);
            // 
            // btnAddAttendee
            // 
            this.btnAddAttendee.ActionBehavior = null;
            this.btnAddAttendee.ActionDataType = null;
            this.btnAddAttendee.ActionDescription = null;
            this.btnAddAttendee.ActionName = null;
            this.btnAddAttendee.AutoSize = true;
            this.btnAddAttendee.BackColor = System.Drawing.Color.White;
            this.btnAddAttendee.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.btnAddAttendee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddAttendee.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnAddAttendee.ForeColor = System.Drawing.Color.Black;
            this.btnAddAttendee.Icon = null;
            this.btnAddAttendee.IconLocation = new System.Drawing.Point(0, 0);
            this.btnAddAttendee.IconSize = new System.Drawing.Size(0, 0);
            this.btnAddAttendee.IsOnlineOperation = false;
            this.btnAddAttendee.Location = new System.Drawing.Point(423, 4);
            this.btnAddAttendee.Margin = new System.Windows.Forms.Padding(10, 4, 0, 0);
            this.btnAddAttendee.Name = "btnAddAttendee";
            this.btnAddAttendee.Padding = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.btnAddAttendee.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnAddAttendee.Size = new System.Drawing.Size(90, 35);
            this.btnAddAttendee.TabIndex = 10;
            this.btnAddAttendee.Title = "新增参会人";
            this.btnAddAttendee.TitleLocation = new System.Drawing.Point(4, 7);
            this.btnAddAttendee.Click += new System.EventHandler(this.btnAddAttendee_Click);
            // 
            // btnSyncAvatar
            // 
            this.btnSyncAvatar.ActionBehavior = null;
            this.btnSyncAvatar.ActionDataType = null;
            this.btnSyncAvatar.ActionDescription = null;
            this.btnSyncAvatar.ActionName = null;
            this.btnSyncAvatar.AutoSize = true;
            this.btnSyncAvatar.BackColor = System.Drawing.Color.White;
            this.btnSyncAvatar.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.btnSyncAvatar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSyncAvatar.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSyncAvatar.ForeColor = System.Drawing.Color.Black;
            this.btnSyncAvatar.Icon = null;
            this.btnSyncAvatar.IconLocation = new System.Drawing.Point(0, 0);
            this.btnSyncAvatar.IconSize = new System.Drawing.Size(0, 0);
            this.btnSyncAvatar.IsOnlineOperation = false;
            this.btnSyncAvatar.Location = new System.Drawing.Point(523, 4);
            this.btnSyncAvatar.Margin = new System.Windows.Forms.Padding(10, 4, 0, 0);
            this.btnSyncAvatar.Name = "btnSyncAvatar";
            this.btnSyncAvatar.Padding = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.btnSyncAvatar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnSyncAvatar.Size = new System.Drawing.Size(76, 35);
            this.btnSyncAvatar.TabIndex = 12;
            this.btnSyncAvatar.Title = "同步头像";
            this.btnSyncAvatar.TitleLocation = new System.Drawing.Point(4, 7);
            this.btnSyncAvatar.Click += new System.EventHandler(this.btnSyncAvatar_Click);
            // 
            // btn_importAttendee
            // 
            this.btn_importAttendee.ActionBehavior = null;
            this.btn_importAttendee.ActionDataType = null;
            this.btn_importAttendee.ActionDescription = null;
            this.btn_importAttendee.ActionName = null;
            this.btn_importAttendee.AutoSize = true;
            this.btn_importAttendee.BackColor = System.Drawing.Color.White;
            this.btn_importAttendee.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.btn_importAttendee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_importAttendee.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btn_importAttendee.ForeColor = System.Drawing.Color.Black;
            this.btn_importAttendee.Icon = null;
            this.btn_importAttendee.IconLocation = new System.Drawing.Point(0, 0);
            this.btn_importAttendee.IconSize = new System.Drawing.Size(0, 0);
            this.btn_importAttendee.IsOnlineOperation = false;
            this.btn_importAttendee.Location = new System.Drawing.Point(609, 4);
            this.btn_importAttendee.Margin = new System.Windows.Forms.Padding(10, 4, 0, 0);
            this.btn_importAttendee.Name = "btn_importAttendee";
            this.btn_importAttendee.Padding = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.btn_importAttendee.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_importAttendee.Size = new System.Drawing.Size(48, 35);
            this.btn_importAttendee.TabIndex = 11;
            this.btn_importAttendee.Title = "导入";
            this.btn_importAttendee.TitleLocation = new System.Drawing.Point(4, 7);
            this.btn_importAttendee.Visible = false;
            this.btn_importAttendee.Click += new System.EventHandler(this.btn_importAttendee_Click);
            // 
            // btnExport
            // 
            this.btnExport.ActionBehavior = null;
            this.btnExport.ActionDataType = null;
            this.btnExport.ActionDescription = null;
            this.btnExport.ActionName = null;
            this.btnExport.AutoSize = true;
            this.btnExport.BackColor = System.Drawing.Color.White;
            this.btnExport.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.btnExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExport.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnExport.ForeColor = System.Drawing.Color.Black;
            this.btnExport.Icon = null;
            this.btnExport.IconLocation = new System.Drawing.Point(0, 0);
            this.btnExport.IconSize = new System.Drawing.Size(0, 0);
            this.btnExport.IsOnlineOperation = true;
            this.btnExport.Location = new System.Drawing.Point(667, 4);
            this.btnExport.Margin = new System.Windows.Forms.Padding(10, 4, 0, 0);
            this.btnExport.Name = "btnExport";
            this.btnExport.Padding = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.btnExport.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnExport.Size = new System.Drawing.Size(48, 35);
            this.btnExport.TabIndex = 8;
            this.btnExport.Title = "导出";
            this.btnExport.TitleLocation = new System.Drawing.Point(4, 7);
            this.btnExport.Visible = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // tabExhibitors
            // 
            this.tabExhibitors.Controls.Add(this.tableLayoutPanelMainExhibitor);
            this.tabExhibitors.Location = new System.Drawing.Point(4, 39);
            this.tabExhibitors.Name = "tabExhibitors";
            this.tabExhibitors.Padding = new System.Windows.Forms.Padding(3);
            this.tabExhibitors.Size = new System.Drawing.Size(872, 537);
            this.tabExhibitors.TabIndex = 1;
            this.tabExhibitors.Text = "展商数据管理";
            this.tabExhibitors.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelMainExhibitor
            // 
            this.tableLayoutPanelMainExhibitor.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelMainExhibitor.ColumnCount = 1;
            this.tableLayoutPanelMainExhibitor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMainExhibitor.Controls.Add(this.panelTableExhibitorList, 0, 0);
            this.tableLayoutPanelMainExhibitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMainExhibitor.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelMainExhibitor.Name = "tableLayoutPanelMainExhibitor";
            this.tableLayoutPanelMainExhibitor.RowCount = 1;
            this.tableLayoutPanelMainExhibitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMainExhibitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMainExhibitor.Size = new System.Drawing.Size(866, 531);
            this.tableLayoutPanelMainExhibitor.TabIndex = 2;
            // 
            // panelTableExhibitorList
            // 
            this.panelTableExhibitorList.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelTableExhibitorList.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.panelTableExhibitorList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTableExhibitorList.Location = new System.Drawing.Point(0, 0);
            this.panelTableExhibitorList.Margin = new System.Windows.Forms.Padding(0);
            this.panelTableExhibitorList.Name = "panelTableExhibitorList";
            this.panelTableExhibitorList.Size = new System.Drawing.Size(866, 531);
            this.panelTableExhibitorList.TabIndex = 3;
            this.panelTableExhibitorList.ViewImage = null;
            this.panelTableExhibitorList.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tabOfflineAttendee
            // 
            this.tabOfflineAttendee.Controls.Add(this.panelMainOfflineAttendees);
            this.tabOfflineAttendee.Location = new System.Drawing.Point(4, 39);
            this.tabOfflineAttendee.Name = "tabOfflineAttendee";
            this.tabOfflineAttendee.Padding = new System.Windows.Forms.Padding(3);
            this.tabOfflineAttendee.Size = new System.Drawing.Size(872, 537);
            this.tabOfflineAttendee.TabIndex = 2;
            this.tabOfflineAttendee.Text = "应急证管理";
            this.tabOfflineAttendee.UseVisualStyleBackColor = true;
            // 
            // panelMainOfflineAttendees
            // 
            this.panelMainOfflineAttendees.BackColor = System.Drawing.Color.Transparent;
            this.panelMainOfflineAttendees.ColumnCount = 1;
            this.panelMainOfflineAttendees.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelMainOfflineAttendees.Controls.Add(this.panelOfflineAttendee, 0, 2);
            this.panelMainOfflineAttendees.Controls.Add(this.flowLayoutPanel2, 0, 1);
            this.panelMainOfflineAttendees.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMainOfflineAttendees.Location = new System.Drawing.Point(3, 3);
            this.panelMainOfflineAttendees.Name = "panelMainOfflineAttendees";
            this.panelMainOfflineAttendees.RowCount = 3;
            this.panelMainOfflineAttendees.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.panelMainOfflineAttendees.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.panelMainOfflineAttendees.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelMainOfflineAttendees.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panelMainOfflineAttendees.Size = new System.Drawing.Size(866, 531);
            this.panelMainOfflineAttendees.TabIndex = 2;
            // 
            // panelOfflineAttendee
            // 
            this.panelOfflineAttendee.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelOfflineAttendee.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.panelOfflineAttendee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOfflineAttendee.Location = new System.Drawing.Point(0, 115);
            this.panelOfflineAttendee.Margin = new System.Windows.Forms.Padding(0);
            this.panelOfflineAttendee.Name = "panelOfflineAttendee";
            this.panelOfflineAttendee.Size = new System.Drawing.Size(866, 416);
            this.panelOfflineAttendee.TabIndex = 3;
            this.panelOfflineAttendee.ViewImage = null;
            this.panelOfflineAttendee.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.btnCreateCheckinCode);
            this.flowLayoutPanel2.Controls.Add(this.btnPrintOfflineAttendee);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 73);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(860, 39);
            this.flowLayoutPanel2.TabIndex = 4;
            // 
            // btnCreateCheckinCode
            // 
            this.btnCreateCheckinCode.ActionBehavior = null;
            this.btnCreateCheckinCode.ActionDataType = null;
            this.btnCreateCheckinCode.ActionDescription = null;
            this.btnCreateCheckinCode.ActionName = null;
            this.btnCreateCheckinCode.AutoSize = true;
            this.btnCreateCheckinCode.BackColor = System.Drawing.Color.White;
            this.btnCreateCheckinCode.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.btnCreateCheckinCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCreateCheckinCode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnCreateCheckinCode.ForeColor = System.Drawing.Color.Black;
            this.btnCreateCheckinCode.Icon = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_bind_rfid_min;
            this.btnCreateCheckinCode.IconLocation = new System.Drawing.Point(12, 8);
            this.btnCreateCheckinCode.IconSize = new System.Drawing.Size(0, 0);
            this.btnCreateCheckinCode.IsOnlineOperation = false;
            this.btnCreateCheckinCode.Location = new System.Drawing.Point(28, 4);
            this.btnCreateCheckinCode.Margin = new System.Windows.Forms.Padding(28, 4, 0, 0);
            this.btnCreateCheckinCode.Name = "btnCreateCheckinCode";
            this.btnCreateCheckinCode.Padding = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.btnCreateCheckinCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCreateCheckinCode.Size = new System.Drawing.Size(90, 35);
            this.btnCreateCheckinCode.TabIndex = 1;
            this.btnCreateCheckinCode.Title = "生成签到码";
            this.btnCreateCheckinCode.TitleLocation = new System.Drawing.Point(4, 7);
            this.btnCreateCheckinCode.Click += new System.EventHandler(this.btnCreateCheckinCode_Click);
            // 
            // btnPrintOfflineAttendee
            // 
            this.btnPrintOfflineAttendee.ActionBehavior = null;
            this.btnPrintOfflineAttendee.ActionDataType = null;
            this.btnPrintOfflineAttendee.ActionDescription = null;
            this.btnPrintOfflineAttendee.ActionName = null;
            this.btnPrintOfflineAttendee.AutoSize = true;
            this.btnPrintOfflineAttendee.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.btnPrintOfflineAttendee.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.btnPrintOfflineAttendee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrintOfflineAttendee.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnPrintOfflineAttendee.ForeColor = System.Drawing.Color.White;
            this.btnPrintOfflineAttendee.Icon = null;
            this.btnPrintOfflineAttendee.IconLocation = new System.Drawing.Point(0, 0);
            this.btnPrintOfflineAttendee.IconSize = new System.Drawing.Size(0, 0);
            this.btnPrintOfflineAttendee.IsOnlineOperation = false;
            this.btnPrintOfflineAttendee.Location = new System.Drawing.Point(128, 4);
            this.btnPrintOfflineAttendee.Margin = new System.Windows.Forms.Padding(10, 4, 0, 0);
            this.btnPrintOfflineAttendee.Name = "btnPrintOfflineAttendee";
            this.btnPrintOfflineAttendee.Padding = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.btnPrintOfflineAttendee.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnPrintOfflineAttendee.Size = new System.Drawing.Size(90, 35);
            this.btnPrintOfflineAttendee.TabIndex = 0;
            this.btnPrintOfflineAttendee.Title = "打印应急证";
            this.btnPrintOfflineAttendee.TitleLocation = new System.Drawing.Point(4, 7);
            this.btnPrintOfflineAttendee.Click += new System.EventHandler(this.btnPrintOfflineAttendee_Click);
            // 
            // UcAttendeeList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.Controls.Add(this.tabControlAll);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcAttendeeList";
            this.Size = new System.Drawing.Size(880, 580);
            this.tabControlAll.ResumeLayout(false);
            this.tabAttendees.ResumeLayout(false);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tabExhibitors.ResumeLayout(false);
            this.tableLayoutPanelMainExhibitor.ResumeLayout(false);
            this.tabOfflineAttendee.ResumeLayout(false);
            this.panelMainOfflineAttendees.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private Velraren.OnsiteClient.BaseControls.TabControlEx tabControlAll;
        private System.Windows.Forms.TabPage tabAttendees;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel tableLayoutPanelMain;
        private Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcButtonEx btn_importAttendee;
        private Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcButtonEx btnAddAttendee;
        private Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcButtonEx btnBatchCheckin;
        private Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcButtonEx btnBindRfid;
        private Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcButtonEx btnPrintBadge;
        private System.Windows.Forms.TabPage tabExhibitors;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel tableLayoutPanelMainExhibitor;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel panelTableExhibitorList;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel panelTable;
        private Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcButtonEx btnSyncAvatar;
        private Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcButtonEx btnExport;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcButtonEx btnBatchReceiveCertificate;
        private System.Windows.Forms.TabPage tabOfflineAttendee;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel panelMainOfflineAttendees;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel panelOfflineAttendee;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcButtonEx btnCreateCheckinCode;
        private Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcButtonEx btnPrintOfflineAttendee;
    }
}
