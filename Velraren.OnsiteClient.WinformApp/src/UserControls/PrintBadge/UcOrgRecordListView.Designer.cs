namespace Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
    partial class UcOrgRecordListView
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.exportMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.tableLayoutPanelMain = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel();
            this.panelTable = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.dgv = new Velraren.OnsiteClient.BaseControls.DataGridViewEx();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.colOperation = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCheckinTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCheckinName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCheckinPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCheckInPointName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOfflineBoothNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContactUserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContactPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFromType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeviceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeviceId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInputType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInputCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDirection = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCheckinStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCheckinCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.autoDrawBorderPanel1 = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.lblTotalCount = new System.Windows.Forms.Label();
            this.flowPanelTopMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.btnResetCondition = new System.Windows.Forms.Label();
            this.lblScreen = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.ucSearchInput = new Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcSearchInput();
            this.btnExport = new Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcButtonEx();
            this.tableLayoutPanelMain.SuspendLayout();
            this.panelTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.toolStripContainer1.SuspendLayout();
            this.autoDrawBorderPanel1.SuspendLayout();
            this.flowPanelTopMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // exportMenu
            // 
            this.exportMenu.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.exportMenu.ImageScalingSize = new System.Drawing.Size(28, 28);
            this.exportMenu.Name = "exportMenu";
            this.exportMenu.ShowImageMargin = false;
            this.exportMenu.Size = new System.Drawing.Size(36, 4);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "*.xlsx";
            this.saveFileDialog.Filter = "excel文件|*.xlsx";
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.panelTable, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.autoDrawBorderPanel1, 0, 0);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 3;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(880, 580);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // panelTable
            // 
            this.panelTable.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelTable.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.panelTable.Controls.Add(this.dgv);
            this.panelTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTable.Location = new System.Drawing.Point(0, 55);
            this.panelTable.Margin = new System.Windows.Forms.Padding(0, 0, 30, 0);
            this.panelTable.Name = "panelTable";
            this.panelTable.Size = new System.Drawing.Size(850, 450);
            this.panelTable.TabIndex = 3;
            this.panelTable.ViewImage = null;
            this.panelTable.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeColumns = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.dgv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgv.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv.ColumnHeadersHeight = 44;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colOperation,
            this.colName,
            this.colCheckinTime,
            this.colCheckinName,
            this.colCheckinPhone,
            this.colCheckInPointName,
            this.colOfflineBoothNumber,
            this.colContactUserName,
            this.colContactPhone,
            this.colFromType,
            this.colDeviceName,
            this.colDeviceId,
            this.colInputType,
            this.colInputCode,
            this.colDirection,
            this.colCheckinStatus,
            this.colCheckinCode});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.EnableAutoScaleWidth = true;
            this.dgv.EnableHeadersVisualStyles = false;
            this.dgv.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.dgv.IsSelectedAllPage = false;
            this.dgv.Location = new System.Drawing.Point(0, 0);
            this.dgv.Margin = new System.Windows.Forms.Padding(0);
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgv.RowHeadersVisible = false;
            this.dgv.RowHeadersWidth = 50;
            this.dgv.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgv.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.dgv.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgv.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgv.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.dgv.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv.RowTemplate.Height = 44;
            this.dgv.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.ShowFirstRowTopHorizontalGrid = true;
            this.dgv.Size = new System.Drawing.Size(850, 450);
            this.dgv.TabIndex = 10;
            this.dgv.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPrintTaskList_CellContentClick);
            this.dgv.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.DgvPrintTaskList_RowPostPaint);
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(880, 555);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(880, 580);
            this.toolStripContainer1.TabIndex = 1;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // colOperation
            // 
            this.colOperation.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(101)))), ((int)(((byte)(175)))));
            this.colOperation.Frozen = true;
            this.colOperation.HeaderText = "";
            this.colOperation.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.colOperation.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(101)))), ((int)(((byte)(175)))));
            this.colOperation.MinimumWidth = 9;
            this.colOperation.Name = "colOperation";
            this.colOperation.ReadOnly = true;
            this.colOperation.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colOperation.Text = "详情";
            this.colOperation.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(101)))), ((int)(((byte)(175)))));
            this.colOperation.Width = 51;
            // 
            // colName
            // 
            this.colName.HeaderText = "展商名称";
            this.colName.MinimumWidth = 9;
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colName.Width = 236;
            // 
            // colCheckinTime
            // 
            this.colCheckinTime.HeaderText = "签到时间";
            this.colCheckinTime.MinimumWidth = 9;
            this.colCheckinTime.Name = "colCheckinTime";
            this.colCheckinTime.ReadOnly = true;
            this.colCheckinTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCheckinTime.Width = 195;
            // 
            // colCheckinName
            // 
            this.colCheckinName.HeaderText = "签到人姓名";
            this.colCheckinName.MinimumWidth = 9;
            this.colCheckinName.Name = "colCheckinName";
            this.colCheckinName.ReadOnly = true;
            this.colCheckinName.Width = 193;
            // 
            // colCheckinPhone
            // 
            this.colCheckinPhone.HeaderText = "签到人手机";
            this.colCheckinPhone.MinimumWidth = 9;
            this.colCheckinPhone.Name = "colCheckinPhone";
            this.colCheckinPhone.ReadOnly = true;
            this.colCheckinPhone.Width = 193;
            // 
            // colCheckInPointName
            // 
            this.colCheckInPointName.HeaderText = "签到点名称";
            this.colCheckInPointName.MinimumWidth = 9;
            this.colCheckInPointName.Name = "colCheckInPointName";
            this.colCheckInPointName.ReadOnly = true;
            this.colCheckInPointName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCheckInPointName.Width = 155;
            // 
            // colOfflineBoothNumber
            // 
            this.colOfflineBoothNumber.HeaderText = "展位号";
            this.colOfflineBoothNumber.MinimumWidth = 9;
            this.colOfflineBoothNumber.Name = "colOfflineBoothNumber";
            this.colOfflineBoothNumber.ReadOnly = true;
            this.colOfflineBoothNumber.Width = 128;
            // 
            // colContactUserName
            // 
            this.colContactUserName.HeaderText = "联系人姓名";
            this.colContactUserName.MinimumWidth = 9;
            this.colContactUserName.Name = "colContactUserName";
            this.colContactUserName.ReadOnly = true;
            this.colContactUserName.Width = 128;
            // 
            // colContactPhone
            // 
            this.colContactPhone.HeaderText = "联系人手机";
            this.colContactPhone.MinimumWidth = 9;
            this.colContactPhone.Name = "colContactPhone";
            this.colContactPhone.ReadOnly = true;
            this.colContactPhone.Width = 128;
            // 
            // colFromType
            // 
            this.colFromType.HeaderText = "签到终端";
            this.colFromType.MinimumWidth = 9;
            this.colFromType.Name = "colFromType";
            this.colFromType.ReadOnly = true;
            this.colFromType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFromType.Width = 183;
            // 
            // colDeviceName
            // 
            this.colDeviceName.HeaderText = "签到设备";
            this.colDeviceName.MinimumWidth = 9;
            this.colDeviceName.Name = "colDeviceName";
            this.colDeviceName.ReadOnly = true;
            this.colDeviceName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDeviceName.Width = 140;
            // 
            // colDeviceId
            // 
            this.colDeviceId.HeaderText = "物理地址";
            this.colDeviceId.MinimumWidth = 9;
            this.colDeviceId.Name = "colDeviceId";
            this.colDeviceId.ReadOnly = true;
            this.colDeviceId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDeviceId.Width = 140;
            // 
            // colInputType
            // 
            this.colInputType.HeaderText = "签到方式";
            this.colInputType.MinimumWidth = 9;
            this.colInputType.Name = "colInputType";
            this.colInputType.ReadOnly = true;
            this.colInputType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colInputType.Width = 155;
            // 
            // colInputCode
            // 
            this.colInputCode.HeaderText = "签到输入内容";
            this.colInputCode.MinimumWidth = 9;
            this.colInputCode.Name = "colInputCode";
            this.colInputCode.ReadOnly = true;
            this.colInputCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colInputCode.Width = 183;
            // 
            // colDirection
            // 
            this.colDirection.HeaderText = "签到方向";
            this.colDirection.MinimumWidth = 9;
            this.colDirection.Name = "colDirection";
            this.colDirection.ReadOnly = true;
            this.colDirection.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDirection.Width = 124;
            // 
            // colCheckinStatus
            // 
            this.colCheckinStatus.HeaderText = "签到状态";
            this.colCheckinStatus.MinimumWidth = 9;
            this.colCheckinStatus.Name = "colCheckinStatus";
            this.colCheckinStatus.ReadOnly = true;
            this.colCheckinStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCheckinStatus.Width = 116;
            // 
            // colCheckinCode
            // 
            this.colCheckinCode.HeaderText = "签到码";
            this.colCheckinCode.MinimumWidth = 9;
            this.colCheckinCode.Name = "colCheckinCode";
            this.colCheckinCode.ReadOnly = true;
            this.colCheckinCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCheckinCode.Width = 189;
            // 
            // autoDrawBorderPanel1
            // 
            this.autoDrawBorderPanel1.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.autoDrawBorderPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.autoDrawBorderPanel1.BorderType = Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Bottom;
            this.autoDrawBorderPanel1.Controls.Add(this.lblTotalCount);
            this.autoDrawBorderPanel1.Controls.Add(this.flowPanelTopMenu);
            this.autoDrawBorderPanel1.Controls.Add(this.btnExport);
            this.autoDrawBorderPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.autoDrawBorderPanel1.Location = new System.Drawing.Point(3, 3);
            this.autoDrawBorderPanel1.Name = "autoDrawBorderPanel1";
            this.autoDrawBorderPanel1.Size = new System.Drawing.Size(874, 49);
            this.autoDrawBorderPanel1.TabIndex = 6;
            this.autoDrawBorderPanel1.ViewImage = null;
            this.autoDrawBorderPanel1.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblTotalCount
            // 
            this.lblTotalCount.AutoSize = true;
            this.lblTotalCount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTotalCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(207)))), ((int)(((byte)(211)))));
            this.lblTotalCount.Location = new System.Drawing.Point(79, 22);
            this.lblTotalCount.Name = "lblTotalCount";
            this.lblTotalCount.Size = new System.Drawing.Size(53, 17);
            this.lblTotalCount.TabIndex = 3;
            this.lblTotalCount.Text = "共200条";
            // 
            // flowPanelTopMenu
            // 
            this.flowPanelTopMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flowPanelTopMenu.Controls.Add(this.btnResetCondition);
            this.flowPanelTopMenu.Controls.Add(this.lblScreen);
            this.flowPanelTopMenu.Controls.Add(this.ucSearchInput);
            this.flowPanelTopMenu.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowPanelTopMenu.Location = new System.Drawing.Point(453, 3);
            this.flowPanelTopMenu.Name = "flowPanelTopMenu";
            this.flowPanelTopMenu.Size = new System.Drawing.Size(418, 43);
            this.flowPanelTopMenu.TabIndex = 0;
            // 
            // btnResetCondition
            // 
            this.btnResetCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResetCondition.AutoSize = true;
            this.btnResetCondition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnResetCondition.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnResetCondition.ForeColor = System.Drawing.Color.Red;
            this.btnResetCondition.Location = new System.Drawing.Point(381, 10);
            this.btnResetCondition.Margin = new System.Windows.Forms.Padding(6, 10, 0, 0);
            this.btnResetCondition.Name = "btnResetCondition";
            this.btnResetCondition.Size = new System.Drawing.Size(37, 20);
            this.btnResetCondition.TabIndex = 13;
            this.btnResetCondition.Text = "清空";
            this.btnResetCondition.Visible = false;
            this.btnResetCondition.Click += new System.EventHandler(this.btnResetCondition_Click);
            // 
            // lblScreen
            // 
            this.lblScreen.ActionBehavior = null;
            this.lblScreen.ActionDataType = null;
            this.lblScreen.ActionDescription = null;
            this.lblScreen.ActionName = null;
            this.lblScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblScreen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblScreen.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_screen;
            this.lblScreen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblScreen.IsOnlineOperation = false;
            this.lblScreen.Location = new System.Drawing.Point(318, 6);
            this.lblScreen.Margin = new System.Windows.Forms.Padding(6, 6, 3, 0);
            this.lblScreen.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.lblScreen.MouseEnterBackgroundImage = null;
            this.lblScreen.MouseEnterFont = null;
            this.lblScreen.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.lblScreen.Name = "lblScreen";
            this.lblScreen.NotSupportBackgroundImage = null;
            this.lblScreen.NotSupportFont = null;
            this.lblScreen.NotSupportForeColor = System.Drawing.Color.Empty;
            this.lblScreen.NotSupportLanClientModel = false;
            this.lblScreen.NotSupportOfflineModel = false;
            this.lblScreen.NotSupportPartialClientModel = false;
            this.lblScreen.Size = new System.Drawing.Size(54, 30);
            this.lblScreen.TabIndex = 11;
            this.lblScreen.Text = "筛选";
            this.lblScreen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblScreen.ToolTipText = null;
            this.lblScreen.Click += new System.EventHandler(this.lblScreen_Click);
            // 
            // ucSearchInput
            // 
            this.ucSearchInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucSearchInput.BackColor = System.Drawing.Color.Transparent;
            this.ucSearchInput.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ucSearchInput.Location = new System.Drawing.Point(62, 6);
            this.ucSearchInput.Margin = new System.Windows.Forms.Padding(10, 6, 0, 0);
            this.ucSearchInput.Name = "ucSearchInput";
            this.ucSearchInput.Size = new System.Drawing.Size(250, 30);
            this.ucSearchInput.TabIndex = 12;
            this.ucSearchInput.TipColor = System.Drawing.SystemColors.ButtonShadow;
            this.ucSearchInput.TipFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ucSearchInput.TipText = "Search:";
            this.ucSearchInput.TipWidth = 220;
            this.ucSearchInput.Search += new System.EventHandler<Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.SearchEventArgs>(this.ucSearchInput_Search);
            // 
            // btnExport
            // 
            this.btnExport.ActionBehavior = null;
            this.btnExport.ActionDataType = null;
            this.btnExport.ActionDescription = null;
            this.btnExport.ActionName = null;
            this.btnExport.BackColor = System.Drawing.Color.White;
            this.btnExport.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.btnExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExport.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnExport.Icon = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_dropdown_10x6;
            this.btnExport.IconLocation = new System.Drawing.Point(52, 15);
            this.btnExport.IconSize = new System.Drawing.Size(10, 6);
            this.btnExport.IsOnlineOperation = false;
            this.btnExport.Location = new System.Drawing.Point(0, 9);
            this.btnExport.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.btnExport.Name = "btnExport";
            this.btnExport.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnExport.Size = new System.Drawing.Size(76, 30);
            this.btnExport.TabIndex = 15;
            this.btnExport.Title = "导出";
            this.btnExport.TitleLocation = new System.Drawing.Point(14, 6);
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // UcOrgRecordListView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Controls.Add(this.toolStripContainer1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcOrgRecordListView";
            this.Size = new System.Drawing.Size(880, 580);
            this.Load += new System.EventHandler(this.UcPrintTaskListView_Load);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.panelTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.autoDrawBorderPanel1.ResumeLayout(false);
            this.autoDrawBorderPanel1.PerformLayout();
            this.flowPanelTopMenu.ResumeLayout(false);
            this.flowPanelTopMenu.PerformLayout();
            this.ResumeLayout(false);

        }

        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel tableLayoutPanelMain;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel panelTable;
        private Velraren.OnsiteClient.BaseControls.DataGridViewEx dgv;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ContextMenuStrip exportMenu;
        private System.Windows.Forms.DataGridViewLinkColumn colOperation;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCheckinTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCheckinName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCheckinPhone;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCheckInPointName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOfflineBoothNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContactUserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContactPhone;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFromType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeviceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeviceId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInputType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInputCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDirection;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCheckinStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCheckinCode;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel autoDrawBorderPanel1;
        private System.Windows.Forms.Label lblTotalCount;
        private System.Windows.Forms.FlowLayoutPanel flowPanelTopMenu;
        private System.Windows.Forms.Label btnResetCondition;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel lblScreen;
        private Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcSearchInput ucSearchInput;
        private Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcButtonEx btnExport;
    }
}
