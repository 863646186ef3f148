namespace Velraren.OnsiteClient.WinformApp.UserControls.Organization
{
    partial class SubUcExhibitorMemberListView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubUcExhibitorMemberListView));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.timerBvent = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanelMain = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnPrint = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.btnBindRfid = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.btnCancel = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.lblAutoCollected = new System.Windows.Forms.Label();
            this.ckbAutoReciveCertificate = new Velraren.OnsiteClient.BaseControls.CheckBoxEx();
            this.panelSelectStatus = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.btnAdd = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.autoDrawBorderPanel2 = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.cbxPrintStatus = new System.Windows.Forms.ComboBox();
            this.lblSelectStatus = new System.Windows.Forms.Label();
            this.ucSearchInput = new Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcSearchInput();
            this.panelTable = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.dgvAttendeeList = new Velraren.OnsiteClient.BaseControls.DataGridViewEx();
            this.colSelect = new Velraren.OnsiteClient.BaseControls.DataGridViewCheckBoxColumnEx();
            this.colFullName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAttendStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCheckinCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrintStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanelMain.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panelSelectStatus.SuspendLayout();
            this.autoDrawBorderPanel2.SuspendLayout();
            this.panelTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAttendeeList)).BeginInit();
            this.SuspendLayout();
            // 
            // timerBvent
            // 
            this.timerBvent.Interval = 1000;
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.flowLayoutPanel1, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.panelSelectStatus, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.panelTable, 0, 1);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 3;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(838, 425);
            this.tableLayoutPanelMain.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnBindRfid);
            this.flowLayoutPanel1.Controls.Add(this.btnPrint);
            this.flowLayoutPanel1.Controls.Add(this.btnCancel);
            this.flowLayoutPanel1.Controls.Add(this.lblAutoCollected);
            this.flowLayoutPanel1.Controls.Add(this.ckbAutoReciveCertificate);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 363);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(832, 59);
            this.flowLayoutPanel1.TabIndex = 122;
            // 
            // btnPrint
            // 
            this.btnPrint.ActionBehavior = null;
            this.btnPrint.ActionDataType = null;
            this.btnPrint.ActionDescription = null;
            this.btnPrint.ActionName = null;
            this.btnPrint.AutoSize = true;
            this.btnPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.btnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(101)))), ((int)(((byte)(175)))));
            this.btnPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(101)))), ((int)(((byte)(175)))));
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPrint.ForeColor = System.Drawing.Color.White;
            this.btnPrint.IsOnlineOperation = false;
            this.btnPrint.Location = new System.Drawing.Point(621, 12);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(3, 12, 10, 3);
            this.btnPrint.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnPrint.MouseEnterBackgroundImage = null;
            this.btnPrint.MouseEnterFont = null;
            this.btnPrint.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.NotSupportBackgroundImage = null;
            this.btnPrint.NotSupportFont = null;
            this.btnPrint.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnPrint.NotSupportLanClientModel = false;
            this.btnPrint.NotSupportOfflineModel = false;
            this.btnPrint.NotSupportPartialClientModel = false;
            this.btnPrint.Selectable = false;
            this.btnPrint.Size = new System.Drawing.Size(84, 32);
            this.btnPrint.TabIndex = 122;
            this.btnPrint.Text = "打印证件";
            this.btnPrint.ToolTipText = null;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnBindRfid
            // 
            this.btnBindRfid.ActionBehavior = null;
            this.btnBindRfid.ActionDataType = null;
            this.btnBindRfid.ActionDescription = null;
            this.btnBindRfid.ActionName = null;
            this.btnBindRfid.AutoSize = true;
            this.btnBindRfid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.btnBindRfid.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBindRfid.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(101)))), ((int)(((byte)(175)))));
            this.btnBindRfid.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(101)))), ((int)(((byte)(175)))));
            this.btnBindRfid.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBindRfid.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnBindRfid.ForeColor = System.Drawing.Color.White;
            this.btnBindRfid.IsOnlineOperation = false;
            this.btnBindRfid.Location = new System.Drawing.Point(718, 12);
            this.btnBindRfid.Margin = new System.Windows.Forms.Padding(3, 12, 30, 3);
            this.btnBindRfid.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnBindRfid.MouseEnterBackgroundImage = null;
            this.btnBindRfid.MouseEnterFont = null;
            this.btnBindRfid.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnBindRfid.Name = "btnBindRfid";
            this.btnBindRfid.NotSupportBackgroundImage = null;
            this.btnBindRfid.NotSupportFont = null;
            this.btnBindRfid.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnBindRfid.NotSupportLanClientModel = false;
            this.btnBindRfid.NotSupportOfflineModel = false;
            this.btnBindRfid.NotSupportPartialClientModel = false;
            this.btnBindRfid.Selectable = false;
            this.btnBindRfid.Size = new System.Drawing.Size(84, 32);
            this.btnBindRfid.TabIndex = 126;
            this.btnBindRfid.Text = "匹配RFID";
            this.btnBindRfid.ToolTipText = null;
            this.btnBindRfid.UseVisualStyleBackColor = false;
            this.btnBindRfid.Click += new System.EventHandler(this.btnBindRfid_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.ActionBehavior = null;
            this.btnCancel.ActionDataType = null;
            this.btnCancel.ActionDescription = null;
            this.btnCancel.ActionName = null;
            this.btnCancel.AutoSize = true;
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.IsOnlineOperation = false;
            this.btnCancel.Location = new System.Drawing.Point(524, 12);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 12, 10, 3);
            this.btnCancel.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnCancel.MouseEnterBackgroundImage = null;
            this.btnCancel.MouseEnterFont = null;
            this.btnCancel.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NotSupportBackgroundImage = null;
            this.btnCancel.NotSupportFont = null;
            this.btnCancel.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnCancel.NotSupportLanClientModel = false;
            this.btnCancel.NotSupportOfflineModel = false;
            this.btnCancel.NotSupportPartialClientModel = false;
            this.btnCancel.Selectable = false;
            this.btnCancel.Size = new System.Drawing.Size(84, 32);
            this.btnCancel.TabIndex = 123;
            this.btnCancel.Text = "取消";
            this.btnCancel.ToolTipText = null;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblAutoCollected
            // 
            this.lblAutoCollected.AutoSize = true;
            this.lblAutoCollected.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblAutoCollected.Location = new System.Drawing.Point(334, 18);
            this.lblAutoCollected.Margin = new System.Windows.Forms.Padding(3, 18, 10, 0);
            this.lblAutoCollected.Name = "lblAutoCollected";
            this.lblAutoCollected.Size = new System.Drawing.Size(177, 20);
            this.lblAutoCollected.TabIndex = 124;
            this.lblAutoCollected.Text = "将打印的证件设置为已领取";
            // 
            // ckbAutoReciveCertificate
            // 
            this.ckbAutoReciveCertificate.BackColor = System.Drawing.Color.Transparent;
            this.ckbAutoReciveCertificate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ckbAutoReciveCertificate.BackgroundImage")));
            this.ckbAutoReciveCertificate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ckbAutoReciveCertificate.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.ckbAutoReciveCertificate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ckbAutoReciveCertificate.Location = new System.Drawing.Point(312, 19);
            this.ckbAutoReciveCertificate.Margin = new System.Windows.Forms.Padding(0, 19, 3, 0);
            this.ckbAutoReciveCertificate.Name = "ckbAutoReciveCertificate";
            this.ckbAutoReciveCertificate.Size = new System.Drawing.Size(16, 16);
            this.ckbAutoReciveCertificate.TabIndex = 125;
            this.ckbAutoReciveCertificate.Click += new System.EventHandler(this.ckbAutoReciveCertificate_Click);
            // 
            // panelSelectStatus
            // 
            this.panelSelectStatus.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelSelectStatus.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.panelSelectStatus.BorderType = Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Bottom;
            this.panelSelectStatus.Controls.Add(this.btnAdd);
            this.panelSelectStatus.Controls.Add(this.autoDrawBorderPanel2);
            this.panelSelectStatus.Controls.Add(this.lblSelectStatus);
            this.panelSelectStatus.Controls.Add(this.ucSearchInput);
            this.panelSelectStatus.Location = new System.Drawing.Point(30, 0);
            this.panelSelectStatus.Margin = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.panelSelectStatus.Name = "panelSelectStatus";
            this.panelSelectStatus.Size = new System.Drawing.Size(778, 45);
            this.panelSelectStatus.TabIndex = 2;
            this.panelSelectStatus.ViewImage = null;
            this.panelSelectStatus.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnAdd
            // 
            this.btnAdd.ActionBehavior = null;
            this.btnAdd.ActionDataType = null;
            this.btnAdd.ActionDescription = null;
            this.btnAdd.ActionName = null;
            this.btnAdd.BackColor = System.Drawing.Color.White;
            this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdd.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.btnAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAdd.ForeColor = System.Drawing.Color.Black;
            this.btnAdd.IsOnlineOperation = false;
            this.btnAdd.Location = new System.Drawing.Point(295, 10);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(0);
            this.btnAdd.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnAdd.MouseEnterBackgroundImage = null;
            this.btnAdd.MouseEnterFont = null;
            this.btnAdd.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.NotSupportBackgroundImage = null;
            this.btnAdd.NotSupportFont = null;
            this.btnAdd.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnAdd.NotSupportLanClientModel = false;
            this.btnAdd.NotSupportOfflineModel = false;
            this.btnAdd.NotSupportPartialClientModel = false;
            this.btnAdd.Selectable = false;
            this.btnAdd.Size = new System.Drawing.Size(85, 32);
            this.btnAdd.TabIndex = 112;
            this.btnAdd.Text = "新增";
            this.btnAdd.ToolTipText = null;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // autoDrawBorderPanel2
            // 
            this.autoDrawBorderPanel2.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.autoDrawBorderPanel2.BackColor = System.Drawing.Color.Transparent;
            this.autoDrawBorderPanel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.autoDrawBorderPanel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.autoDrawBorderPanel2.BorderType = Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Left | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Top | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Right | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Bottom;
            this.autoDrawBorderPanel2.Controls.Add(this.cbxPrintStatus);
            this.autoDrawBorderPanel2.Location = new System.Drawing.Point(400, 10);
            this.autoDrawBorderPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.autoDrawBorderPanel2.Name = "autoDrawBorderPanel2";
            this.autoDrawBorderPanel2.Size = new System.Drawing.Size(100, 32);
            this.autoDrawBorderPanel2.TabIndex = 110;
            this.autoDrawBorderPanel2.ViewImage = null;
            this.autoDrawBorderPanel2.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // cbxPrintStatus
            // 
            this.cbxPrintStatus.BackColor = System.Drawing.Color.White;
            this.cbxPrintStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPrintStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxPrintStatus.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cbxPrintStatus.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbxPrintStatus.FormattingEnabled = true;
            this.cbxPrintStatus.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.cbxPrintStatus.Location = new System.Drawing.Point(6, 1);
            this.cbxPrintStatus.Margin = new System.Windows.Forms.Padding(0);
            this.cbxPrintStatus.Name = "cbxPrintStatus";
            this.cbxPrintStatus.Size = new System.Drawing.Size(90, 28);
            this.cbxPrintStatus.TabIndex = 0;
            // 
            // lblSelectStatus
            // 
            this.lblSelectStatus.AutoSize = true;
            this.lblSelectStatus.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblSelectStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(113)))), ((int)(((byte)(113)))));
            this.lblSelectStatus.Location = new System.Drawing.Point(2, 15);
            this.lblSelectStatus.Name = "lblSelectStatus";
            this.lblSelectStatus.Size = new System.Drawing.Size(94, 17);
            this.lblSelectStatus.TabIndex = 3;
            this.lblSelectStatus.Text = "共0人，已选0人";
            // 
            // ucSearchInput
            // 
            this.ucSearchInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucSearchInput.BackColor = System.Drawing.Color.Transparent;
            this.ucSearchInput.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ucSearchInput.Location = new System.Drawing.Point(513, 10);
            this.ucSearchInput.Margin = new System.Windows.Forms.Padding(0);
            this.ucSearchInput.Name = "ucSearchInput";
            this.ucSearchInput.Size = new System.Drawing.Size(263, 30);
            this.ucSearchInput.TabIndex = 6;
            this.ucSearchInput.TipColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.ucSearchInput.TipFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ucSearchInput.TipText = "搜索姓名/手机号/邮箱";
            this.ucSearchInput.TipWidth = 220;
            this.ucSearchInput.Search += new System.EventHandler<Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.SearchEventArgs>(this.UcSearchInput_SearchAsync);
            // 
            // panelTable
            // 
            this.panelTable.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelTable.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.panelTable.Controls.Add(this.dgvAttendeeList);
            this.panelTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTable.Location = new System.Drawing.Point(30, 45);
            this.panelTable.Margin = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.panelTable.Name = "panelTable";
            this.panelTable.Size = new System.Drawing.Size(778, 315);
            this.panelTable.TabIndex = 4;
            this.panelTable.ViewImage = null;
            this.panelTable.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dgvAttendeeList
            // 
            this.dgvAttendeeList.AllowUserToAddRows = false;
            this.dgvAttendeeList.AllowUserToDeleteRows = false;
            this.dgvAttendeeList.AllowUserToResizeRows = false;
            this.dgvAttendeeList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAttendeeList.BackgroundColor = System.Drawing.Color.White;
            this.dgvAttendeeList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvAttendeeList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvAttendeeList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvAttendeeList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAttendeeList.ColumnHeadersHeight = 44;
            this.dgvAttendeeList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAttendeeList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelect,
            this.colFullName,
            this.colMobile,
            this.colEmail,
            this.colAttendStatus,
            this.colCheckinCode,
            this.colPrintStatus});
            this.dgvAttendeeList.Cursor = System.Windows.Forms.Cursors.Default;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAttendeeList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAttendeeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAttendeeList.EnableAutoScaleWidth = true;
            this.dgvAttendeeList.EnableHeadersVisualStyles = false;
            this.dgvAttendeeList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.dgvAttendeeList.IsSelectedAllPage = false;
            this.dgvAttendeeList.Location = new System.Drawing.Point(0, 0);
            this.dgvAttendeeList.Margin = new System.Windows.Forms.Padding(0);
            this.dgvAttendeeList.MultiSelect = false;
            this.dgvAttendeeList.Name = "dgvAttendeeList";
            this.dgvAttendeeList.ReadOnly = true;
            this.dgvAttendeeList.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvAttendeeList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvAttendeeList.RowHeadersVisible = false;
            this.dgvAttendeeList.RowHeadersWidth = 100;
            this.dgvAttendeeList.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.dgvAttendeeList.RowTemplate.Height = 44;
            this.dgvAttendeeList.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAttendeeList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAttendeeList.ShowFirstRowTopHorizontalGrid = false;
            this.dgvAttendeeList.Size = new System.Drawing.Size(778, 315);
            this.dgvAttendeeList.TabIndex = 11;
            this.dgvAttendeeList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAttendeeList_CellValueChanged);
            // 
            // colSelect
            // 
            this.colSelect.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colSelect.CheckedImage = ((System.Drawing.Image)(resources.GetObject("colSelect.CheckedImage")));
            this.colSelect.HeaderText = "";
            this.colSelect.IsAllChecked = false;
            this.colSelect.MinimumWidth = 50;
            this.colSelect.Name = "colSelect";
            this.colSelect.ReadOnly = true;
            this.colSelect.ThreeStateImage = ((System.Drawing.Image)(resources.GetObject("colSelect.ThreeStateImage")));
            this.colSelect.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("colSelect.UncheckedImage")));
            this.colSelect.Width = 50;
            // 
            // colFullName
            // 
            this.colFullName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colFullName.HeaderText = "姓名";
            this.colFullName.MinimumWidth = 100;
            this.colFullName.Name = "colFullName";
            this.colFullName.ReadOnly = true;
            this.colFullName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colMobile
            // 
            this.colMobile.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colMobile.HeaderText = "手机号";
            this.colMobile.MinimumWidth = 110;
            this.colMobile.Name = "colMobile";
            this.colMobile.ReadOnly = true;
            this.colMobile.Width = 110;
            // 
            // colEmail
            // 
            this.colEmail.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colEmail.HeaderText = "邮箱";
            this.colEmail.MinimumWidth = 140;
            this.colEmail.Name = "colEmail";
            this.colEmail.ReadOnly = true;
            this.colEmail.Width = 140;
            // 
            // colAttendStatus
            // 
            this.colAttendStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colAttendStatus.HeaderText = "入场状态";
            this.colAttendStatus.MinimumWidth = 100;
            this.colAttendStatus.Name = "colAttendStatus";
            this.colAttendStatus.ReadOnly = true;
            this.colAttendStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colCheckinCode
            // 
            this.colCheckinCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colCheckinCode.HeaderText = "签到码";
            this.colCheckinCode.MinimumWidth = 130;
            this.colCheckinCode.Name = "colCheckinCode";
            this.colCheckinCode.ReadOnly = true;
            this.colCheckinCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCheckinCode.Width = 130;
            // 
            // colPrintStatus
            // 
            this.colPrintStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colPrintStatus.HeaderText = "制证状态";
            this.colPrintStatus.MinimumWidth = 110;
            this.colPrintStatus.Name = "colPrintStatus";
            this.colPrintStatus.ReadOnly = true;
            this.colPrintStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPrintStatus.Width = 110;
            // 
            // SubUcExhibitorMemberListView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "SubUcExhibitorMemberListView";
            this.Size = new System.Drawing.Size(838, 425);
            this.Load += new System.EventHandler(this.SubUcExhibitorMemberListView_Load);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panelSelectStatus.ResumeLayout(false);
            this.panelSelectStatus.PerformLayout();
            this.autoDrawBorderPanel2.ResumeLayout(false);
            this.panelTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAttendeeList)).EndInit();
            this.ResumeLayout(false);

        }

        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.Timer timerBvent;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel panelSelectStatus;
        private System.Windows.Forms.Label lblSelectStatus;
        private Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcSearchInput ucSearchInput;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel panelTable;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel autoDrawBorderPanel2;
        private System.Windows.Forms.ComboBox cbxPrintStatus;
        private Velraren.OnsiteClient.BaseControls.DataGridViewEx dgvAttendeeList;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnAdd;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnPrint;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnBindRfid;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnCancel;
        private System.Windows.Forms.Label lblAutoCollected;
        private Velraren.OnsiteClient.BaseControls.CheckBoxEx ckbAutoReciveCertificate;
        private Velraren.OnsiteClient.BaseControls.DataGridViewCheckBoxColumnEx colSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFullName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMobile;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmail;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAttendStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCheckinCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrintStatus;
    }
}
