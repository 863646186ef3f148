namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
	partial class UcCheckinOrganizationMultipleView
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

		#region 组件设计器生成的代码

		/// <summary> 
		/// 设计器支持所需的方法 - 不要修改
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel();
            this.dgvOrganizations = new Velraren.OnsiteClient.BaseControls.DataGridViewEx();
            this.panelStatus = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.btnContinue = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.lblStatus = new Velraren.OnsiteClient.BaseControls.UserActionLabel();
            this.dataGridViewButtonColumnEx1 = new Velraren.OnsiteClient.BaseControls.DataGridViewButtonColumnEx();
            this.dataGridViewButtonColumnEx2 = new Velraren.OnsiteClient.BaseControls.DataGridViewButtonColumnEx();
            this.dataGridViewButtonColumnEx3 = new Velraren.OnsiteClient.BaseControls.DataGridViewButtonColumnEx();
            this.colCheckIn = new Velraren.OnsiteClient.BaseControls.DataGridViewButtonColumnEx();
            this.colPrint = new Velraren.OnsiteClient.BaseControls.DataGridViewButtonColumnEx();
            this.colReceive = new Velraren.OnsiteClient.BaseControls.DataGridViewButtonColumnEx();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCheckinStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBoothNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBoothArea = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAgencyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContactName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContactsPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCertificateCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrintCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCertReceivedCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCheckInUserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCheckInUserPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrganizations)).BeginInit();
            this.panelStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.dgvOrganizations, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.panelStatus, 0, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(820, 438);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // dgvOrganizations
            // 
            this.dgvOrganizations.AllowUserToAddRows = false;
            this.dgvOrganizations.AllowUserToDeleteRows = false;
            this.dgvOrganizations.AllowUserToResizeColumns = false;
            this.dgvOrganizations.AllowUserToResizeRows = false;
            this.dgvOrganizations.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.dgvOrganizations.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvOrganizations.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvOrganizations.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvOrganizations.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvOrganizations.ColumnHeadersHeight = 44;
            this.dgvOrganizations.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvOrganizations.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheckIn,
            this.colPrint,
            this.colReceive,
            this.colName,
            this.colCheckinStatus,
            this.colStatus,
            this.colBoothNumber,
            this.colBoothArea,
            this.colRemark,
            this.colAgencyName,
            this.colContactName,
            this.colContactsPhone,
            this.colCertificateCount,
            this.colPrintCount,
            this.colCertReceivedCount,
            this.colCheckInUserName,
            this.colCheckInUserPhone});
            this.dgvOrganizations.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(57)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(57)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvOrganizations.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvOrganizations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOrganizations.EnableAutoScaleWidth = true;
            this.dgvOrganizations.EnableHeadersVisualStyles = false;
            this.dgvOrganizations.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.dgvOrganizations.IsSelectedAllPage = false;
            this.dgvOrganizations.Location = new System.Drawing.Point(0, 70);
            this.dgvOrganizations.Margin = new System.Windows.Forms.Padding(0);
            this.dgvOrganizations.MultiSelect = false;
            this.dgvOrganizations.Name = "dgvOrganizations";
            this.dgvOrganizations.ReadOnly = true;
            this.dgvOrganizations.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvOrganizations.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvOrganizations.RowHeadersVisible = false;
            this.dgvOrganizations.RowHeadersWidth = 20;
            this.dgvOrganizations.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvOrganizations.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.dgvOrganizations.RowTemplate.Height = 64;
            this.dgvOrganizations.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvOrganizations.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrganizations.ShowFirstRowTopHorizontalGrid = false;
            this.dgvOrganizations.Size = new System.Drawing.Size(820, 368);
            this.dgvOrganizations.TabIndex = 10;
            this.dgvOrganizations.CellButtonClick += new System.EventHandler<System.Windows.Forms.DataGridViewCellMouseEventArgs>(this.dgvAttendees_CellButtonClick);
            this.dgvOrganizations.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOrganizations_CellContentClick);
            this.dgvOrganizations.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAttendees_CellDoubleClick);
            this.dgvOrganizations.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvOrganizations_CellFormatting);
            this.dgvOrganizations.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOrganizations_CellMouseEnter);
            this.dgvOrganizations.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.DgvAttendees_RowPostPaint);
            this.dgvOrganizations.Click += new System.EventHandler(this.space_Click);
            // 
            // panelStatus
            // 
            this.panelStatus.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(255)))));
            this.panelStatus.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.panelStatus.Controls.Add(this.btnContinue);
            this.panelStatus.Controls.Add(this.lblStatus);
            this.panelStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelStatus.Location = new System.Drawing.Point(0, 0);
            this.panelStatus.Margin = new System.Windows.Forms.Padding(0);
            this.panelStatus.Name = "panelStatus";
            this.panelStatus.Size = new System.Drawing.Size(820, 70);
            this.panelStatus.TabIndex = 0;
            this.panelStatus.ViewImage = null;
            this.panelStatus.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.panelStatus.Click += new System.EventHandler(this.space_Click);
            // 
            // btnContinue
            // 
            this.btnContinue.ActionBehavior = null;
            this.btnContinue.ActionDataType = null;
            this.btnContinue.ActionDescription = null;
            this.btnContinue.ActionName = null;
            this.btnContinue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnContinue.BackColor = System.Drawing.Color.White;
            this.btnContinue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnContinue.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.btnContinue.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnContinue.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnContinue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnContinue.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnContinue.ForeColor = System.Drawing.Color.Black;
            this.btnContinue.IsOnlineOperation = false;
            this.btnContinue.Location = new System.Drawing.Point(705, 19);
            this.btnContinue.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnContinue.MouseEnterBackgroundImage = null;
            this.btnContinue.MouseEnterFont = null;
            this.btnContinue.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.NotSupportBackgroundImage = null;
            this.btnContinue.NotSupportFont = null;
            this.btnContinue.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnContinue.NotSupportLanClientModel = false;
            this.btnContinue.NotSupportOfflineModel = false;
            this.btnContinue.NotSupportPartialClientModel = false;
            this.btnContinue.Selectable = false;
            this.btnContinue.Size = new System.Drawing.Size(85, 32);
            this.btnContinue.TabIndex = 3;
            this.btnContinue.Text = "取消";
            this.btnContinue.ToolTipText = null;
            this.btnContinue.UseVisualStyleBackColor = false;
            this.btnContinue.Click += new System.EventHandler(this.BtnContinue_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.ActionBehavior = null;
            this.lblStatus.ActionDataType = null;
            this.lblStatus.ActionDescription = null;
            this.lblStatus.ActionName = null;
            this.lblStatus.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(101)))), ((int)(((byte)(175)))));
            this.lblStatus.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_checkin_status_foundmultiple;
            this.lblStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStatus.IsOnlineOperation = false;
            this.lblStatus.Location = new System.Drawing.Point(27, 18);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(340, 34);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "查找到 {0} 人，请选择人员进行签到";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblStatus.Click += new System.EventHandler(this.space_Click);
            // 
            // dataGridViewButtonColumnEx1
            // 
            this.dataGridViewButtonColumnEx1.ButtonBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(101)))), ((int)(((byte)(175)))));
            this.dataGridViewButtonColumnEx1.ButtonBorderColor = System.Drawing.Color.Empty;
            this.dataGridViewButtonColumnEx1.ButtonFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGridViewButtonColumnEx1.ButtonForeColor = System.Drawing.Color.White;
            this.dataGridViewButtonColumnEx1.ButtonImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_checkin;
            this.dataGridViewButtonColumnEx1.ButtonSize = new System.Drawing.Size(96, 28);
            this.dataGridViewButtonColumnEx1.ButtonText = "确认签到";
            this.dataGridViewButtonColumnEx1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dataGridViewButtonColumnEx1.Frozen = true;
            this.dataGridViewButtonColumnEx1.HeaderText = "操作";
            this.dataGridViewButtonColumnEx1.ImageSize = new System.Drawing.Size(14, 14);
            this.dataGridViewButtonColumnEx1.MinimumWidth = 9;
            this.dataGridViewButtonColumnEx1.Name = "dataGridViewButtonColumnEx1";
            this.dataGridViewButtonColumnEx1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumnEx1.Width = 87;
            // 
            // dataGridViewButtonColumnEx2
            // 
            this.dataGridViewButtonColumnEx2.ButtonBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(101)))), ((int)(((byte)(175)))));
            this.dataGridViewButtonColumnEx2.ButtonBorderColor = System.Drawing.Color.Empty;
            this.dataGridViewButtonColumnEx2.ButtonFont = null;
            this.dataGridViewButtonColumnEx2.ButtonForeColor = System.Drawing.Color.White;
            this.dataGridViewButtonColumnEx2.ButtonImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_print_certificate;
            this.dataGridViewButtonColumnEx2.ButtonSize = new System.Drawing.Size(96, 28);
            this.dataGridViewButtonColumnEx2.ButtonText = "制证";
            this.dataGridViewButtonColumnEx2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dataGridViewButtonColumnEx2.Frozen = true;
            this.dataGridViewButtonColumnEx2.HeaderText = "";
            this.dataGridViewButtonColumnEx2.ImageSize = new System.Drawing.Size(14, 14);
            this.dataGridViewButtonColumnEx2.MinimumWidth = 9;
            this.dataGridViewButtonColumnEx2.Name = "dataGridViewButtonColumnEx2";
            this.dataGridViewButtonColumnEx2.Width = 175;
            // 
            // dataGridViewButtonColumnEx3
            // 
            this.dataGridViewButtonColumnEx3.ButtonBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(101)))), ((int)(((byte)(175)))));
            this.dataGridViewButtonColumnEx3.ButtonBorderColor = System.Drawing.Color.Empty;
            this.dataGridViewButtonColumnEx3.ButtonFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGridViewButtonColumnEx3.ButtonForeColor = System.Drawing.Color.White;
            this.dataGridViewButtonColumnEx3.ButtonImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_checkin;
            this.dataGridViewButtonColumnEx3.ButtonSize = new System.Drawing.Size(80, 30);
            this.dataGridViewButtonColumnEx3.ButtonText = "领证";
            this.dataGridViewButtonColumnEx3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dataGridViewButtonColumnEx3.Frozen = true;
            this.dataGridViewButtonColumnEx3.HeaderText = "";
            this.dataGridViewButtonColumnEx3.ImageSize = new System.Drawing.Size(14, 14);
            this.dataGridViewButtonColumnEx3.MinimumWidth = 9;
            this.dataGridViewButtonColumnEx3.Name = "dataGridViewButtonColumnEx3";
            this.dataGridViewButtonColumnEx3.Width = 175;
            // 
            // colCheckIn
            // 
            this.colCheckIn.ButtonBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.colCheckIn.ButtonBorderColor = System.Drawing.Color.Empty;
            this.colCheckIn.ButtonFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.colCheckIn.ButtonForeColor = System.Drawing.Color.White;
            this.colCheckIn.ButtonImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_checkin;
            this.colCheckIn.ButtonSize = new System.Drawing.Size(90, 32);
            this.colCheckIn.ButtonText = "签到";
            this.colCheckIn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.colCheckIn.Frozen = true;
            this.colCheckIn.HeaderText = "";
            this.colCheckIn.ImageSize = new System.Drawing.Size(14, 14);
            this.colCheckIn.MinimumWidth = 90;
            this.colCheckIn.Name = "colCheckIn";
            this.colCheckIn.ReadOnly = true;
            this.colCheckIn.Width = 90;
            // 
            // colPrint
            // 
            this.colPrint.ButtonBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.colPrint.ButtonBorderColor = System.Drawing.Color.Empty;
            this.colPrint.ButtonFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.colPrint.ButtonForeColor = System.Drawing.Color.White;
            this.colPrint.ButtonImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_print_white;
            this.colPrint.ButtonSize = new System.Drawing.Size(80, 32);
            this.colPrint.ButtonText = "制证";
            this.colPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.colPrint.Frozen = true;
            this.colPrint.HeaderText = "";
            this.colPrint.ImageSize = new System.Drawing.Size(14, 14);
            this.colPrint.MinimumWidth = 9;
            this.colPrint.Name = "colPrint";
            this.colPrint.ReadOnly = true;
            this.colPrint.Width = 80;
            // 
            // colReceive
            // 
            this.colReceive.ButtonBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.colReceive.ButtonBorderColor = System.Drawing.Color.Empty;
            this.colReceive.ButtonFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.colReceive.ButtonForeColor = System.Drawing.Color.White;
            this.colReceive.ButtonImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_receive_badge;
            this.colReceive.ButtonSize = new System.Drawing.Size(85, 32);
            this.colReceive.ButtonText = "领证";
            this.colReceive.Cursor = System.Windows.Forms.Cursors.Hand;
            this.colReceive.Frozen = true;
            this.colReceive.HeaderText = "";
            this.colReceive.ImageSize = new System.Drawing.Size(14, 14);
            this.colReceive.MinimumWidth = 9;
            this.colReceive.Name = "colReceive";
            this.colReceive.ReadOnly = true;
            this.colReceive.Width = 85;
            // 
            // colName
            // 
            this.colName.Frozen = true;
            this.colName.HeaderText = "展商名称";
            this.colName.MinimumWidth = 9;
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colName.Width = 160;
            // 
            // colCheckinStatus
            // 
            this.colCheckinStatus.HeaderText = "签到状态";
            this.colCheckinStatus.MinimumWidth = 9;
            this.colCheckinStatus.Name = "colCheckinStatus";
            this.colCheckinStatus.ReadOnly = true;
            this.colCheckinStatus.Width = 130;
            // 
            // colStatus
            // 
            this.colStatus.HeaderText = "报名状态";
            this.colStatus.MinimumWidth = 9;
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            // 
            // colBoothNumber
            // 
            this.colBoothNumber.HeaderText = "展位号";
            this.colBoothNumber.MinimumWidth = 9;
            this.colBoothNumber.Name = "colBoothNumber";
            this.colBoothNumber.ReadOnly = true;
            this.colBoothNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBoothNumber.Width = 160;
            // 
            // colBoothArea
            // 
            this.colBoothArea.HeaderText = "展位面积";
            this.colBoothArea.MinimumWidth = 9;
            this.colBoothArea.Name = "colBoothArea";
            this.colBoothArea.ReadOnly = true;
            this.colBoothArea.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBoothArea.Width = 120;
            // 
            // colRemark
            // 
            this.colRemark.HeaderText = "备注";
            this.colRemark.Name = "colRemark";
            this.colRemark.ReadOnly = true;
            this.colRemark.Width = 200;
            // 
            // colAgencyName
            // 
            this.colAgencyName.HeaderText = "所属展团";
            this.colAgencyName.Name = "colAgencyName";
            this.colAgencyName.ReadOnly = true;
            this.colAgencyName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAgencyName.Width = 160;
            // 
            // colContactName
            // 
            this.colContactName.HeaderText = "联系人姓名";
            this.colContactName.MinimumWidth = 9;
            this.colContactName.Name = "colContactName";
            this.colContactName.ReadOnly = true;
            this.colContactName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colContactName.Width = 150;
            // 
            // colContactsPhone
            // 
            this.colContactsPhone.HeaderText = "联系人手机";
            this.colContactsPhone.MinimumWidth = 9;
            this.colContactsPhone.Name = "colContactsPhone";
            this.colContactsPhone.ReadOnly = true;
            this.colContactsPhone.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colContactsPhone.Width = 150;
            // 
            // colCertificateCount
            // 
            this.colCertificateCount.HeaderText = "已申领";
            this.colCertificateCount.MinimumWidth = 9;
            this.colCertificateCount.Name = "colCertificateCount";
            this.colCertificateCount.ReadOnly = true;
            this.colCertificateCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCertificateCount.Width = 80;
            // 
            // colPrintCount
            // 
            this.colPrintCount.HeaderText = "已打印";
            this.colPrintCount.MinimumWidth = 9;
            this.colPrintCount.Name = "colPrintCount";
            this.colPrintCount.ReadOnly = true;
            this.colPrintCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPrintCount.Width = 80;
            // 
            // colCertReceivedCount
            // 
            this.colCertReceivedCount.HeaderText = "已领取";
            this.colCertReceivedCount.MinimumWidth = 9;
            this.colCertReceivedCount.Name = "colCertReceivedCount";
            this.colCertReceivedCount.ReadOnly = true;
            this.colCertReceivedCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCertReceivedCount.Width = 80;
            // 
            // colCheckInUserName
            // 
            this.colCheckInUserName.HeaderText = "签到人";
            this.colCheckInUserName.MinimumWidth = 9;
            this.colCheckInUserName.Name = "colCheckInUserName";
            this.colCheckInUserName.ReadOnly = true;
            this.colCheckInUserName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCheckInUserName.Width = 175;
            // 
            // colCheckInUserPhone
            // 
            this.colCheckInUserPhone.HeaderText = "签到人手机";
            this.colCheckInUserPhone.MinimumWidth = 9;
            this.colCheckInUserPhone.Name = "colCheckInUserPhone";
            this.colCheckInUserPhone.ReadOnly = true;
            this.colCheckInUserPhone.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCheckInUserPhone.Width = 175;
            // 
            // UcCheckinOrganizationMultipleView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcCheckinOrganizationMultipleView";
            this.Size = new System.Drawing.Size(820, 438);
            this.tableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrganizations)).EndInit();
            this.panelStatus.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion
		private Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel tableLayoutPanel;
		private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel panelStatus;
		private BaseControls.UserActionLabel lblStatus;
		private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnContinue;
        private Velraren.OnsiteClient.BaseControls.DataGridViewEx dgvOrganizations;
        private Velraren.OnsiteClient.BaseControls.DataGridViewButtonColumnEx dataGridViewButtonColumnEx1;
        private Velraren.OnsiteClient.BaseControls.DataGridViewButtonColumnEx dataGridViewButtonColumnEx2;
        private Velraren.OnsiteClient.BaseControls.DataGridViewButtonColumnEx dataGridViewButtonColumnEx3;
        private Velraren.OnsiteClient.BaseControls.DataGridViewButtonColumnEx colCheckIn;
        private Velraren.OnsiteClient.BaseControls.DataGridViewButtonColumnEx colPrint;
        private Velraren.OnsiteClient.BaseControls.DataGridViewButtonColumnEx colReceive;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCheckinStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBoothNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBoothArea;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAgencyName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContactName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContactsPhone;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCertificateCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrintCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCertReceivedCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCheckInUserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCheckInUserPhone;
    }
}
