namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    partial class UcScanBatchCheckinView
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcScanBatchCheckinView));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel();
            this.dgvAttendees = new Velraren.OnsiteClient.BaseControls.DataGridViewEx();
            this.colSelect = new Velraren.OnsiteClient.BaseControls.DataGridViewCheckBoxColumnEx();
            this.colAction = new Velraren.OnsiteClient.BaseControls.DataGridViewButtonColumnEx();
            this.colRemove = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colFullName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAttendeeStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrintStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBindRfid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCertificateReceiveStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAttendeeRole = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCompany = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPosition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelFooter = new System.Windows.Forms.Panel();
            this.ucDownloadAttendees = new Velraren.OnsiteClient.BaseControls.UserActionLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowPanelBvents = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSelectStatus = new System.Windows.Forms.Label();
            this.lblAttendeeRole = new System.Windows.Forms.Label();
            this.cbAttendeeRole = new System.Windows.Forms.ComboBox();
            this.lblPrintStatus = new System.Windows.Forms.Label();
            this.cbPrintStatus = new System.Windows.Forms.ComboBox();
            this.lblCollectStatus = new System.Windows.Forms.Label();
            this.cbCollectStatus = new System.Windows.Forms.ComboBox();
            this.topMenuRight = new System.Windows.Forms.FlowLayoutPanel();
            this.tipsIncSearchResult = new AForge.Controls.PictureBox();
            this.lblIncResultListState = new System.Windows.Forms.Label();
            this.cxbIncResultListState = new Velraren.OnsiteClient.BaseControls.CheckBoxEx();
            this.dataGridViewCheckBoxColumnEx1 = new Velraren.OnsiteClient.BaseControls.DataGridViewCheckBoxColumnEx();
            this.dataGridViewButtonColumnEx1 = new Velraren.OnsiteClient.BaseControls.DataGridViewButtonColumnEx();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.btnBatchReceive = new Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcButtonEx();
            this.btnBatchCheckin = new Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcButtonEx();
            this.btnBatchPrint = new Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcButtonEx();
            this.btnBack = new UcLinkLabelEx();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAttendees)).BeginInit();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.panelFooter.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowPanelBvents.SuspendLayout();
            this.topMenuRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipsIncSearchResult)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.dgvAttendees, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 4;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(820, 450);
            this.tableLayoutPanel.TabIndex = 0;
            this.tableLayoutPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel_Paint);
            // 
            // dgvAttendees
            // 
            this.dgvAttendees.AllowUserToAddRows = false;
            this.dgvAttendees.AllowUserToDeleteRows = false;
            this.dgvAttendees.AllowUserToResizeColumns = false;
            this.dgvAttendees.AllowUserToResizeRows = false;
            this.dgvAttendees.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgvAttendees.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.dgvAttendees.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvAttendees.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvAttendees.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAttendees.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAttendees.ColumnHeadersHeight = 38;
            this.dgvAttendees.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAttendees.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelect,
            this.colAction,
            this.colRemove,
            this.colFullName,
            this.colAttendeeStatus,
            this.colPrintStatus,
            this.colBindRfid,
            this.colCertificateReceiveStatus,
            this.colAttendeeRole,
            this.colCompany,
            this.colMobile,
            this.colPosition});
            this.dgvAttendees.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(57)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(57)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAttendees.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAttendees.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAttendees.EnableAutoScaleWidth = true;
            this.dgvAttendees.EnableHeadersVisualStyles = false;
            this.dgvAttendees.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.dgvAttendees.IsSelectedAllPage = false;
            this.dgvAttendees.Location = new System.Drawing.Point(0, 36);
            this.dgvAttendees.Margin = new System.Windows.Forms.Padding(0);
            this.dgvAttendees.MultiSelect = false;
            this.dgvAttendees.Name = "dgvAttendees";
            this.dgvAttendees.ReadOnly = true;
            this.dgvAttendees.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAttendees.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvAttendees.RowHeadersVisible = false;
            this.dgvAttendees.RowHeadersWidth = 20;
            this.dgvAttendees.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvAttendees.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.dgvAttendees.RowTemplate.Height = 52;
            this.dgvAttendees.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAttendees.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAttendees.ShowFirstRowTopHorizontalGrid = false;
            this.dgvAttendees.Size = new System.Drawing.Size(820, 356);
            this.dgvAttendees.TabIndex = 10;
            this.dgvAttendees.CellButtonClick += new System.EventHandler<System.Windows.Forms.DataGridViewCellMouseEventArgs>(this.dgvAttendees_CellButtonClick);
            this.dgvAttendees.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAttendees_CellContentClick);
            this.dgvAttendees.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAttendees_CellMouseEnter);
            this.dgvAttendees.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAttendees_CellMouseLeave);
            this.dgvAttendees.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAttendees_CellValueChanged);
            this.dgvAttendees.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.DgvAttendees_RowPostPaint);
            this.dgvAttendees.Click += new System.EventHandler(this.space_Click);
            // 
            // colSelect
            // 
            this.colSelect.CheckedImage = ((System.Drawing.Image)(resources.GetObject("colSelect.CheckedImage")));
            this.colSelect.Frozen = true;
            this.colSelect.HeaderText = "";
            this.colSelect.IsAllChecked = false;
            this.colSelect.MinimumWidth = 30;
            this.colSelect.Name = "colSelect";
            this.colSelect.ReadOnly = true;
            this.colSelect.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colSelect.ThreeStateImage = ((System.Drawing.Image)(resources.GetObject("colSelect.ThreeStateImage")));
            this.colSelect.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("colSelect.UncheckedImage")));
            this.colSelect.Width = 30;
            // 
            // colAction
            // 
            this.colAction.ButtonBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.colAction.ButtonBorderColor = System.Drawing.Color.Empty;
            this.colAction.ButtonFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.colAction.ButtonForeColor = System.Drawing.Color.White;
            this.colAction.ButtonImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_checkin;
            this.colAction.ButtonSize = new System.Drawing.Size(96, 28);
            this.colAction.ButtonText = "确认签到";
            this.colAction.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.colAction.DefaultCellStyle = dataGridViewCellStyle4;
            this.colAction.Frozen = true;
            this.colAction.HeaderText = "操作";
            this.colAction.ImageSize = new System.Drawing.Size(14, 14);
            this.colAction.MinimumWidth = 100;
            this.colAction.Name = "colAction";
            this.colAction.ReadOnly = true;
            this.colAction.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // colRemove
            // 
            this.colRemove.Frozen = true;
            this.colRemove.HeaderText = "";
            this.colRemove.MinimumWidth = 80;
            this.colRemove.Name = "colRemove";
            this.colRemove.ReadOnly = true;
            this.colRemove.Text = "移除";
            this.colRemove.Width = 80;
            // 
            // colFullName
            // 
            this.colFullName.Frozen = true;
            this.colFullName.HeaderText = "姓名";
            this.colFullName.MinimumWidth = 100;
            this.colFullName.Name = "colFullName";
            this.colFullName.ReadOnly = true;
            this.colFullName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colAttendeeStatus
            // 
            this.colAttendeeStatus.HeaderText = "报名状态";
            this.colAttendeeStatus.MinimumWidth = 9;
            this.colAttendeeStatus.Name = "colAttendeeStatus";
            this.colAttendeeStatus.ReadOnly = true;
            this.colAttendeeStatus.Width = 79;
            // 
            // colPrintStatus
            // 
            this.colPrintStatus.HeaderText = "制证状态";
            this.colPrintStatus.Name = "colPrintStatus";
            this.colPrintStatus.ReadOnly = true;
            this.colPrintStatus.Width = 79;
            // 
            // colBindRfid
            // 
            this.colBindRfid.HeaderText = "RFID";
            this.colBindRfid.MinimumWidth = 140;
            this.colBindRfid.Name = "colBindRfid";
            this.colBindRfid.ReadOnly = true;
            this.colBindRfid.Width = 140;
            // 
            // colCertificateReceiveStatus
            // 
            this.colCertificateReceiveStatus.HeaderText = "领证状态";
            this.colCertificateReceiveStatus.Name = "colCertificateReceiveStatus";
            this.colCertificateReceiveStatus.ReadOnly = true;
            this.colCertificateReceiveStatus.Width = 79;
            // 
            // colAttendeeRole
            // 
            this.colAttendeeRole.HeaderText = "参会人角色";
            this.colAttendeeRole.MinimumWidth = 9;
            this.colAttendeeRole.Name = "colAttendeeRole";
            this.colAttendeeRole.ReadOnly = true;
            this.colAttendeeRole.Width = 91;
            // 
            // colCompany
            // 
            this.colCompany.HeaderText = "公司";
            this.colCompany.MinimumWidth = 9;
            this.colCompany.Name = "colCompany";
            this.colCompany.ReadOnly = true;
            this.colCompany.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCompany.Width = 36;
            // 
            // colMobile
            // 
            this.colMobile.HeaderText = "手机号";
            this.colMobile.MinimumWidth = 9;
            this.colMobile.Name = "colMobile";
            this.colMobile.ReadOnly = true;
            this.colMobile.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMobile.Width = 48;
            // 
            // colPosition
            // 
            this.colPosition.HeaderText = "职务";
            this.colPosition.MinimumWidth = 9;
            this.colPosition.Name = "colPosition";
            this.colPosition.ReadOnly = true;
            this.colPosition.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPosition.Width = 36;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.flowLayoutPanel2);
            this.panel1.Controls.Add(this.panelFooter);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 392);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(820, 38);
            this.panel1.TabIndex = 12;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel2.Controls.Add(this.btnBatchReceive);
            this.flowLayoutPanel2.Controls.Add(this.btnBatchCheckin);
            this.flowLayoutPanel2.Controls.Add(this.btnBatchPrint);
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(361, 0);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(450, 38);
            this.flowLayoutPanel2.TabIndex = 12;
            // 
            // panelFooter
            // 
            this.panelFooter.Controls.Add(this.ucDownloadAttendees);
            this.panelFooter.Location = new System.Drawing.Point(10, 0);
            this.panelFooter.Margin = new System.Windows.Forms.Padding(0);
            this.panelFooter.Name = "panelFooter";
            this.panelFooter.Size = new System.Drawing.Size(312, 38);
            this.panelFooter.TabIndex = 11;
            // 
            // ucDownloadAttendees
            // 
            this.ucDownloadAttendees.ActionBehavior = null;
            this.ucDownloadAttendees.ActionDataType = null;
            this.ucDownloadAttendees.ActionDescription = null;
            this.ucDownloadAttendees.ActionName = null;
            this.ucDownloadAttendees.AutoSize = true;
            this.ucDownloadAttendees.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucDownloadAttendees.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ucDownloadAttendees.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.ucDownloadAttendees.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_download1;
            this.ucDownloadAttendees.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDownloadAttendees.IsOnlineOperation = false;
            this.ucDownloadAttendees.Location = new System.Drawing.Point(6, 10);
            this.ucDownloadAttendees.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.ucDownloadAttendees.Name = "ucDownloadAttendees";
            this.ucDownloadAttendees.Size = new System.Drawing.Size(65, 19);
            this.ucDownloadAttendees.TabIndex = 16;
            this.ucDownloadAttendees.Text = "下载清单";
            this.ucDownloadAttendees.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ucDownloadAttendees.Click += new System.EventHandler(this.ucDownloadAttendees_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel1.Controls.Add(this.flowPanelBvents, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.topMenuRight, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(820, 36);
            this.tableLayoutPanel1.TabIndex = 13;
            // 
            // flowPanelBvents
            // 
            this.flowPanelBvents.BackColor = System.Drawing.Color.Transparent;
            this.flowPanelBvents.Controls.Add(this.lblSelectStatus);
            this.flowPanelBvents.Controls.Add(this.lblAttendeeRole);
            this.flowPanelBvents.Controls.Add(this.cbAttendeeRole);
            this.flowPanelBvents.Controls.Add(this.lblPrintStatus);
            this.flowPanelBvents.Controls.Add(this.cbPrintStatus);
            this.flowPanelBvents.Controls.Add(this.lblCollectStatus);
            this.flowPanelBvents.Controls.Add(this.cbCollectStatus);
            this.flowPanelBvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowPanelBvents.Location = new System.Drawing.Point(0, 3);
            this.flowPanelBvents.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.flowPanelBvents.Name = "flowPanelBvents";
            this.flowPanelBvents.Size = new System.Drawing.Size(590, 33);
            this.flowPanelBvents.TabIndex = 12;
            // 
            // lblSelectStatus
            // 
            this.lblSelectStatus.AutoSize = true;
            this.lblSelectStatus.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblSelectStatus.ForeColor = System.Drawing.Color.Black;
            this.lblSelectStatus.Location = new System.Drawing.Point(3, 7);
            this.lblSelectStatus.Margin = new System.Windows.Forms.Padding(3, 7, 3, 8);
            this.lblSelectStatus.Name = "lblSelectStatus";
            this.lblSelectStatus.Size = new System.Drawing.Size(82, 17);
            this.lblSelectStatus.TabIndex = 4;
            this.lblSelectStatus.Text = "共0个，已选0";
            // 
            // lblAttendeeRole
            // 
            this.lblAttendeeRole.AutoSize = true;
            this.lblAttendeeRole.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblAttendeeRole.Location = new System.Drawing.Point(91, 7);
            this.lblAttendeeRole.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lblAttendeeRole.Name = "lblAttendeeRole";
            this.lblAttendeeRole.Size = new System.Drawing.Size(32, 17);
            this.lblAttendeeRole.TabIndex = 7;
            this.lblAttendeeRole.Text = "类别";
            // 
            // cbAttendeeRole
            // 
            this.cbAttendeeRole.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cbAttendeeRole.FormattingEnabled = true;
            this.cbAttendeeRole.Location = new System.Drawing.Point(129, 3);
            this.cbAttendeeRole.Name = "cbAttendeeRole";
            this.cbAttendeeRole.Size = new System.Drawing.Size(100, 25);
            this.cbAttendeeRole.TabIndex = 8;
            // 
            // lblPrintStatus
            // 
            this.lblPrintStatus.AutoSize = true;
            this.lblPrintStatus.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblPrintStatus.Location = new System.Drawing.Point(235, 7);
            this.lblPrintStatus.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lblPrintStatus.Name = "lblPrintStatus";
            this.lblPrintStatus.Size = new System.Drawing.Size(56, 17);
            this.lblPrintStatus.TabIndex = 0;
            this.lblPrintStatus.Text = "打印状态";
            // 
            // cbPrintStatus
            // 
            this.cbPrintStatus.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cbPrintStatus.FormattingEnabled = true;
            this.cbPrintStatus.Location = new System.Drawing.Point(297, 3);
            this.cbPrintStatus.Name = "cbPrintStatus";
            this.cbPrintStatus.Size = new System.Drawing.Size(100, 25);
            this.cbPrintStatus.TabIndex = 6;
            // 
            // lblCollectStatus
            // 
            this.lblCollectStatus.AutoSize = true;
            this.lblCollectStatus.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblCollectStatus.Location = new System.Drawing.Point(403, 7);
            this.lblCollectStatus.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lblCollectStatus.Name = "lblCollectStatus";
            this.lblCollectStatus.Size = new System.Drawing.Size(56, 17);
            this.lblCollectStatus.TabIndex = 9;
            this.lblCollectStatus.Text = "领取状态";
            // 
            // cbCollectStatus
            // 
            this.cbCollectStatus.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cbCollectStatus.FormattingEnabled = true;
            this.cbCollectStatus.Location = new System.Drawing.Point(465, 3);
            this.cbCollectStatus.Name = "cbCollectStatus";
            this.cbCollectStatus.Size = new System.Drawing.Size(100, 25);
            this.cbCollectStatus.TabIndex = 10;
            // 
            // topMenuRight
            // 
            this.topMenuRight.Controls.Add(this.tipsIncSearchResult);
            this.topMenuRight.Controls.Add(this.lblIncResultListState);
            this.topMenuRight.Controls.Add(this.cxbIncResultListState);
            this.topMenuRight.Controls.Add(this.btnBack);
            this.topMenuRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topMenuRight.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.topMenuRight.Location = new System.Drawing.Point(590, 0);
            this.topMenuRight.Margin = new System.Windows.Forms.Padding(0);
            this.topMenuRight.Name = "topMenuRight";
            this.topMenuRight.Size = new System.Drawing.Size(230, 36);
            this.topMenuRight.TabIndex = 13;
            // 
            // tipsIncSearchResult
            // 
            this.tipsIncSearchResult.BackgroundImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_question;
            this.tipsIncSearchResult.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tipsIncSearchResult.Image = null;
            this.tipsIncSearchResult.Location = new System.Drawing.Point(206, 10);
            this.tipsIncSearchResult.Margin = new System.Windows.Forms.Padding(0, 10, 10, 0);
            this.tipsIncSearchResult.Name = "tipsIncSearchResult";
            this.tipsIncSearchResult.Size = new System.Drawing.Size(14, 14);
            this.tipsIncSearchResult.TabIndex = 109;
            this.tipsIncSearchResult.TabStop = false;
            // 
            // lblIncResultListState
            // 
            this.lblIncResultListState.AutoSize = true;
            this.lblIncResultListState.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblIncResultListState.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblIncResultListState.Location = new System.Drawing.Point(126, 10);
            this.lblIncResultListState.Margin = new System.Windows.Forms.Padding(3, 10, 0, 0);
            this.lblIncResultListState.Name = "lblIncResultListState";
            this.lblIncResultListState.Size = new System.Drawing.Size(80, 17);
            this.lblIncResultListState.TabIndex = 0;
            this.lblIncResultListState.Text = "列表数据累加";
            this.lblIncResultListState.Click += new System.EventHandler(this.lblResetResultListState_Click);
            // 
            // cxbIncResultListState
            // 
            this.cxbIncResultListState.BackColor = System.Drawing.Color.Transparent;
            this.cxbIncResultListState.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cxbIncResultListState.BackgroundImage")));
            this.cxbIncResultListState.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cxbIncResultListState.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.cxbIncResultListState.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cxbIncResultListState.Location = new System.Drawing.Point(107, 10);
            this.cxbIncResultListState.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.cxbIncResultListState.Name = "cxbIncResultListState";
            this.cxbIncResultListState.Size = new System.Drawing.Size(16, 16);
            this.cxbIncResultListState.TabIndex = 119;
            this.cxbIncResultListState.Text = "checkBoxEx1";
            this.cxbIncResultListState.CheckStateChanged += new System.EventHandler(this.cxbResetResultListState_CheckStateChanged);
            this.cxbIncResultListState.Click += new System.EventHandler(this.cxbResetResultListState_Click);
            // 
            // dataGridViewCheckBoxColumnEx1
            // 
            this.dataGridViewCheckBoxColumnEx1.CheckedImage = ((System.Drawing.Image)(resources.GetObject("dataGridViewCheckBoxColumnEx1.CheckedImage")));
            this.dataGridViewCheckBoxColumnEx1.Frozen = true;
            this.dataGridViewCheckBoxColumnEx1.HeaderText = "";
            this.dataGridViewCheckBoxColumnEx1.IsAllChecked = false;
            this.dataGridViewCheckBoxColumnEx1.MinimumWidth = 30;
            this.dataGridViewCheckBoxColumnEx1.Name = "dataGridViewCheckBoxColumnEx1";
            this.dataGridViewCheckBoxColumnEx1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumnEx1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumnEx1.ThreeStateImage = ((System.Drawing.Image)(resources.GetObject("dataGridViewCheckBoxColumnEx1.ThreeStateImage")));
            this.dataGridViewCheckBoxColumnEx1.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("dataGridViewCheckBoxColumnEx1.UncheckedImage")));
            this.dataGridViewCheckBoxColumnEx1.Width = 30;
            // 
            // dataGridViewButtonColumnEx1
            // 
            this.dataGridViewButtonColumnEx1.ButtonBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.dataGridViewButtonColumnEx1.ButtonBorderColor = System.Drawing.Color.Empty;
            this.dataGridViewButtonColumnEx1.ButtonFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.dataGridViewButtonColumnEx1.ButtonForeColor = System.Drawing.Color.White;
            this.dataGridViewButtonColumnEx1.ButtonImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_checkin;
            this.dataGridViewButtonColumnEx1.ButtonSize = new System.Drawing.Size(96, 28);
            this.dataGridViewButtonColumnEx1.ButtonText = "确认签到";
            this.dataGridViewButtonColumnEx1.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.dataGridViewButtonColumnEx1.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewButtonColumnEx1.Frozen = true;
            this.dataGridViewButtonColumnEx1.HeaderText = "操作";
            this.dataGridViewButtonColumnEx1.ImageSize = new System.Drawing.Size(14, 14);
            this.dataGridViewButtonColumnEx1.MinimumWidth = 100;
            this.dataGridViewButtonColumnEx1.Name = "dataGridViewButtonColumnEx1";
            this.dataGridViewButtonColumnEx1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "*.xlsx";
            this.saveFileDialog.Filter = "excel文件|*.xlsx";
            // 
            // btnBatchReceive
            // 
            this.btnBatchReceive.ActionBehavior = null;
            this.btnBatchReceive.ActionDataType = null;
            this.btnBatchReceive.ActionDescription = null;
            this.btnBatchReceive.ActionName = null;
            this.btnBatchReceive.AutoSize = true;
            this.btnBatchReceive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.btnBatchReceive.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.btnBatchReceive.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBatchReceive.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnBatchReceive.ForeColor = System.Drawing.Color.White;
            this.btnBatchReceive.Icon = null;
            this.btnBatchReceive.IconLocation = new System.Drawing.Point(0, 0);
            this.btnBatchReceive.IconSize = new System.Drawing.Size(0, 0);
            this.btnBatchReceive.IsOnlineOperation = false;
            this.btnBatchReceive.Location = new System.Drawing.Point(365, 4);
            this.btnBatchReceive.Margin = new System.Windows.Forms.Padding(6, 4, 0, 0);
            this.btnBatchReceive.Name = "btnBatchReceive";
            this.btnBatchReceive.Padding = new System.Windows.Forms.Padding(9);
            this.btnBatchReceive.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnBatchReceive.Size = new System.Drawing.Size(85, 37);
            this.btnBatchReceive.TabIndex = 1;
            this.btnBatchReceive.Title = "领证登记";
            this.btnBatchReceive.TitleLocation = new System.Drawing.Point(8, 8);
            this.btnBatchReceive.Click += new System.EventHandler(this.btnBatchReceive_Click);
            // 
            // btnBatchCheckin
            // 
            this.btnBatchCheckin.ActionBehavior = null;
            this.btnBatchCheckin.ActionDataType = null;
            this.btnBatchCheckin.ActionDescription = null;
            this.btnBatchCheckin.ActionName = null;
            this.btnBatchCheckin.AutoSize = true;
            this.btnBatchCheckin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.btnBatchCheckin.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.btnBatchCheckin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBatchCheckin.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnBatchCheckin.ForeColor = System.Drawing.Color.White;
            this.btnBatchCheckin.Icon = null;
            this.btnBatchCheckin.IconLocation = new System.Drawing.Point(0, 0);
            this.btnBatchCheckin.IconSize = new System.Drawing.Size(0, 0);
            this.btnBatchCheckin.IsOnlineOperation = false;
            this.btnBatchCheckin.Location = new System.Drawing.Point(274, 4);
            this.btnBatchCheckin.Margin = new System.Windows.Forms.Padding(6, 4, 0, 0);
            this.btnBatchCheckin.Name = "btnBatchCheckin";
            this.btnBatchCheckin.Padding = new System.Windows.Forms.Padding(9);
            this.btnBatchCheckin.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnBatchCheckin.Size = new System.Drawing.Size(85, 37);
            this.btnBatchCheckin.TabIndex = 2;
            this.btnBatchCheckin.Title = "批量签到";
            this.btnBatchCheckin.TitleLocation = new System.Drawing.Point(8, 8);
            this.btnBatchCheckin.Click += new System.EventHandler(this.btnBatchCheckin_Click);
            // 
            // btnBatchPrint
            // 
            this.btnBatchPrint.ActionBehavior = null;
            this.btnBatchPrint.ActionDataType = null;
            this.btnBatchPrint.ActionDescription = null;
            this.btnBatchPrint.ActionName = null;
            this.btnBatchPrint.AutoSize = true;
            this.btnBatchPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.btnBatchPrint.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.btnBatchPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBatchPrint.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnBatchPrint.ForeColor = System.Drawing.Color.White;
            this.btnBatchPrint.Icon = null;
            this.btnBatchPrint.IconLocation = new System.Drawing.Point(0, 0);
            this.btnBatchPrint.IconSize = new System.Drawing.Size(0, 0);
            this.btnBatchPrint.IsOnlineOperation = false;
            this.btnBatchPrint.Location = new System.Drawing.Point(184, 4);
            this.btnBatchPrint.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.btnBatchPrint.Name = "btnBatchPrint";
            this.btnBatchPrint.Padding = new System.Windows.Forms.Padding(8);
            this.btnBatchPrint.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnBatchPrint.Size = new System.Drawing.Size(84, 35);
            this.btnBatchPrint.TabIndex = 3;
            this.btnBatchPrint.Title = "打印胸卡";
            this.btnBatchPrint.TitleLocation = new System.Drawing.Point(8, 7);
            this.btnBatchPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBack.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.btnBack.Location = new System.Drawing.Point(31, 3);
            this.btnBack.Name = "btnBack";
            this.btnBack.SelectedStateFont = null;
            this.btnBack.SelectedStateForeColor = System.Drawing.Color.Empty;
            this.btnBack.SelectGroupName = null;
            this.btnBack.Size = new System.Drawing.Size(73, 30);
            this.btnBack.SupportAutoCancelSelectState = false;
            this.btnBack.TabIndex = 11;
            this.btnBack.Text = "清空列表";
            this.btnBack.Click += new System.EventHandler(this.BtnContinue_Click);
            // 
            // UcScanBatchCheckinView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcScanBatchCheckinView";
            this.Size = new System.Drawing.Size(820, 450);
            this.tableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAttendees)).EndInit();
            this.panel1.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.panelFooter.ResumeLayout(false);
            this.panelFooter.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.flowPanelBvents.ResumeLayout(false);
            this.flowPanelBvents.PerformLayout();
            this.topMenuRight.ResumeLayout(false);
            this.topMenuRight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipsIncSearchResult)).EndInit();
            this.ResumeLayout(false);

        }

        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel tableLayoutPanel;
        private Velraren.OnsiteClient.BaseControls.DataGridViewEx dgvAttendees;
        private Velraren.OnsiteClient.BaseControls.DataGridViewCheckBoxColumnEx dataGridViewCheckBoxColumnEx1;
        private Velraren.OnsiteClient.BaseControls.DataGridViewButtonColumnEx dataGridViewButtonColumnEx1;
        private System.Windows.Forms.Panel panelFooter;
        private Velraren.OnsiteClient.BaseControls.UserActionLabel ucDownloadAttendees;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcButtonEx btnBatchReceive;
        private Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcButtonEx btnBatchCheckin;
        private Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcButtonEx btnBatchPrint;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private UcLinkLabelEx btnBack;
        private System.Windows.Forms.FlowLayoutPanel flowPanelBvents;
        private System.Windows.Forms.Label lblSelectStatus;
        private System.Windows.Forms.Label lblPrintStatus;
        private System.Windows.Forms.ComboBox cbPrintStatus;
        private System.Windows.Forms.Label lblAttendeeRole;
        private System.Windows.Forms.ComboBox cbAttendeeRole;
        private System.Windows.Forms.Label lblCollectStatus;
        private System.Windows.Forms.ComboBox cbCollectStatus;
        private Velraren.OnsiteClient.BaseControls.DataGridViewCheckBoxColumnEx colSelect;
        private Velraren.OnsiteClient.BaseControls.DataGridViewButtonColumnEx colAction;
        private System.Windows.Forms.DataGridViewLinkColumn colRemove;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFullName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAttendeeStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrintStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBindRfid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCertificateReceiveStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAttendeeRole;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCompany;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMobile;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPosition;
        private Velraren.OnsiteClient.BaseControls.CheckBoxEx cxbIncResultListState;
        private System.Windows.Forms.FlowLayoutPanel topMenuRight;
        private System.Windows.Forms.Label lblIncResultListState;
        private AForge.Controls.PictureBox tipsIncSearchResult;
    }
}
