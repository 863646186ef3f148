namespace Velraren.OnsiteClient.WinformApp.UserControls.Statistics
{
    partial class UcCheckinRecordStatisticsView
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanelMain = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel();
            this.flowPanelCounts = new System.Windows.Forms.FlowLayoutPanel();
            this.flowPanelQuery = new System.Windows.Forms.FlowLayoutPanel();
            this.cmbCheckinPointType = new System.Windows.Forms.ComboBox();
            this.queryAll = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.queryToday = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.timeFrom = new Velraren.OnsiteClient.BaseControls.CanClearDateTimePicker();
            this.timeTo = new Velraren.OnsiteClient.BaseControls.CanClearDateTimePicker();
            this.tabContainer = new Velraren.OnsiteClient.BaseControls.TabControlEx();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.panelCount0 = new Velraren.OnsiteClient.BaseControls.RoundPanel();
            this.lblAllAttendeeCountTitle = new System.Windows.Forms.Label();
            this.lblAllAttendeeCount = new System.Windows.Forms.Label();
            this.panelCount1 = new Velraren.OnsiteClient.BaseControls.RoundPanel();
            this.lblCheckinCountTitle = new System.Windows.Forms.Label();
            this.lblCheckinCount = new System.Windows.Forms.Label();
            this.panelCount2 = new Velraren.OnsiteClient.BaseControls.RoundPanel();
            this.lblUnCheckinCountTitle = new System.Windows.Forms.Label();
            this.lblUnCheckinCount = new System.Windows.Forms.Label();
            this.panelCount3 = new Velraren.OnsiteClient.BaseControls.RoundPanel();
            this.lblPrintedCountTitle = new System.Windows.Forms.Label();
            this.lblPrintedCount = new System.Windows.Forms.Label();
            this.panelCount4 = new Velraren.OnsiteClient.BaseControls.RoundPanel();
            this.lblNotPrintedCountTitle = new System.Windows.Forms.Label();
            this.lblNotPrintedCount = new System.Windows.Forms.Label();
            this.panelCount5 = new Velraren.OnsiteClient.BaseControls.RoundPanel();
            this.lblCertificateReceviedTitle = new System.Windows.Forms.Label();
            this.lblCertificateReceviedCount = new System.Windows.Forms.Label();
            this.panelCount6 = new Velraren.OnsiteClient.BaseControls.RoundPanel();
            this.lblCertificateNotReceviedTitle = new System.Windows.Forms.Label();
            this.lblCertificateNotReceviedCount = new System.Windows.Forms.Label();
            this.panelCount7 = new Velraren.OnsiteClient.BaseControls.RoundPanel();
            this.lblAccessOfAttendedTitle = new System.Windows.Forms.Label();
            this.lblAccessOfAttendedCount = new System.Windows.Forms.Label();
            this.panelCount8 = new Velraren.OnsiteClient.BaseControls.RoundPanel();
            this.lblAccessOfUnAttendedTitle = new System.Windows.Forms.Label();
            this.lblAccessOfUnAttendedCount = new System.Windows.Forms.Label();
            this.tabcheckin = new System.Windows.Forms.TabPage();
            this.ucSearchInput = new Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcSearchInput();
            this.lblExportCheckinStats = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.dgvCheckinPointStatics = new Velraren.OnsiteClient.BaseControls.DataGridViewEx();
            this.tabAccess = new System.Windows.Forms.TabPage();
            this.ucSearchInputAccess = new Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcSearchInput();
            this.lblExportAccessStats = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.dgvCheckinPointAccessStatics = new Velraren.OnsiteClient.BaseControls.DataGridViewEx();
            this.tabAttendeeType = new System.Windows.Forms.TabPage();
            this.ucSearchInputAttendeeType = new Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcSearchInput();
            this.lblExportAtteTypeStats = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.dgvAttendeeTypeStatics = new Velraren.OnsiteClient.BaseControls.DataGridViewEx();
            this.tabBySession = new System.Windows.Forms.TabPage();
            this.ucSearchInputTag = new Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcSearchInput();
            this.lblExportTagStats = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.dgvBySession = new Velraren.OnsiteClient.BaseControls.DataGridViewEx();
            this.tableLayoutPanelMain.SuspendLayout();
            this.tabContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.flowPanelQuery, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.flowPanelCounts, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.tabContainer, 0, 2);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 3;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // flowPanelQuery
            // 
            this.flowPanelQuery.Controls.Add(this.cmbCheckinPointType);
            this.flowPanelQuery.Controls.Add(this.queryAll);
            this.flowPanelQuery.Controls.Add(this.queryToday);
            this.flowPanelQuery.Controls.Add(this.timeFrom);
            this.flowPanelQuery.Controls.Add(this.timeTo);
            this.flowPanelQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowPanelQuery.Name = "flowPanelQuery";
            // 
            // cmbCheckinPointType
            // 
            this.cmbCheckinPointType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCheckinPointType.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cmbCheckinPointType.Name = "cmbCheckinPointType";
            this.cmbCheckinPointType.Size = new System.Drawing.Size(160, 28);
            this.cmbCheckinPointType.SelectedIndexChanged += new System.EventHandler(this.cmbCheckinPointType_SelectedIndexChanged);
            // 
            // queryAll
            // 
            this.queryAll.AutoSize = true;
            this.queryAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.queryAll.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.queryAll.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.queryAll.Margin = new System.Windows.Forms.Padding(12, 8, 0, 0);
            this.queryAll.Name = "queryAll";
            this.queryAll.Text = "全部";
            this.queryAll.Click += new System.EventHandler(this.queryAll_Click);
            // 
            // queryToday
            // 
            this.queryToday.AutoSize = true;
            this.queryToday.Cursor = System.Windows.Forms.Cursors.Hand;
            this.queryToday.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.queryToday.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.queryToday.Margin = new System.Windows.Forms.Padding(12, 8, 0, 0);
            this.queryToday.Name = "queryToday";
            this.queryToday.Text = "今日";
            this.queryToday.Click += new System.EventHandler(this.queryToday_Click);
            // 
            // timeFrom
            // 
            this.timeFrom.CustomFormat = "yyyy-MM-dd HH:mm";
            this.timeFrom.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.timeFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.timeFrom.Margin = new System.Windows.Forms.Padding(12, 4, 0, 0);
            this.timeFrom.Name = "timeFrom";
            this.timeFrom.Size = new System.Drawing.Size(180, 28);
            this.timeFrom.Value = this.timeFrom.MinDate;
            this.timeFrom.ValueChanged += new System.EventHandler(this.timeFrom_ValueChanged);
            // 
            // timeTo
            // 
            this.timeTo.CustomFormat = "yyyy-MM-dd HH:mm";
            this.timeTo.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.timeTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.timeTo.Margin = new System.Windows.Forms.Padding(12, 4, 0, 0);
            this.timeTo.Name = "timeTo";
            this.timeTo.Size = new System.Drawing.Size(180, 28);
            this.timeTo.Value = this.timeTo.MinDate;
            this.timeTo.ValueChanged += new System.EventHandler(this.timeTo_ValueChanged);
            // 
            // flowPanelCounts
            // 
            this.flowPanelCounts.Controls.Add(this.panelCount0);
            this.flowPanelCounts.Controls.Add(this.panelCount1);
            this.flowPanelCounts.Controls.Add(this.panelCount2);
            this.flowPanelCounts.Controls.Add(this.panelCount3);
            this.flowPanelCounts.Controls.Add(this.panelCount4);
            this.flowPanelCounts.Controls.Add(this.panelCount5);
            this.flowPanelCounts.Controls.Add(this.panelCount6);
            this.flowPanelCounts.Controls.Add(this.panelCount7);
            this.flowPanelCounts.Controls.Add(this.panelCount8);
            this.flowPanelCounts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowPanelCounts.Name = "flowPanelCounts";
            // 
            // panelCount0
            // 
            this.panelCount0.BackColor = System.Drawing.Color.White;
            this.panelCount0.Controls.Add(this.lblAllAttendeeCount);
            this.panelCount0.Controls.Add(this.lblAllAttendeeCountTitle);
            this.panelCount0.Name = "panelCount0";
            this.panelCount0.Size = new System.Drawing.Size(104, 96);
            // 
            // lblAllAttendeeCountTitle
            // 
            this.lblAllAttendeeCountTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAllAttendeeCountTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblAllAttendeeCountTitle.Name = "lblAllAttendeeCountTitle";
            this.lblAllAttendeeCountTitle.Size = new System.Drawing.Size(104, 36);
            this.lblAllAttendeeCountTitle.Text = "总人数";
            this.lblAllAttendeeCountTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAllAttendeeCount
            // 
            this.lblAllAttendeeCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAllAttendeeCount.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblAllAttendeeCount.Name = "lblAllAttendeeCount";
            this.lblAllAttendeeCount.Text = "0";
            this.lblAllAttendeeCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelCount1
            // 
            this.panelCount1.BackColor = System.Drawing.Color.White;
            this.panelCount1.Controls.Add(this.lblCheckinCount);
            this.panelCount1.Controls.Add(this.lblCheckinCountTitle);
            this.panelCount1.Name = "panelCount1";
            this.panelCount1.Size = new System.Drawing.Size(104, 96);
            // 
            // lblCheckinCountTitle
            // 
            this.lblCheckinCountTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCheckinCountTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblCheckinCountTitle.Name = "lblCheckinCountTitle";
            this.lblCheckinCountTitle.Size = new System.Drawing.Size(104, 36);
            this.lblCheckinCountTitle.Text = "已签到";
            this.lblCheckinCountTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCheckinCount
            // 
            this.lblCheckinCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCheckinCount.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblCheckinCount.Name = "lblCheckinCount";
            this.lblCheckinCount.Text = "0";
            this.lblCheckinCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelCount2
            // 
            this.panelCount2.BackColor = System.Drawing.Color.White;
            this.panelCount2.Controls.Add(this.lblUnCheckinCount);
            this.panelCount2.Controls.Add(this.lblUnCheckinCountTitle);
            this.panelCount2.Name = "panelCount2";
            this.panelCount2.Size = new System.Drawing.Size(104, 96);
            // 
            // lblUnCheckinCountTitle
            // 
            this.lblUnCheckinCountTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblUnCheckinCountTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblUnCheckinCountTitle.Name = "lblUnCheckinCountTitle";
            this.lblUnCheckinCountTitle.Size = new System.Drawing.Size(104, 36);
            this.lblUnCheckinCountTitle.Text = "未签到";
            this.lblUnCheckinCountTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUnCheckinCount
            // 
            this.lblUnCheckinCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUnCheckinCount.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblUnCheckinCount.Name = "lblUnCheckinCount";
            this.lblUnCheckinCount.Text = "0";
            this.lblUnCheckinCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelCount3
            // 
            this.panelCount3.BackColor = System.Drawing.Color.White;
            this.panelCount3.Controls.Add(this.lblPrintedCount);
            this.panelCount3.Controls.Add(this.lblPrintedCountTitle);
            this.panelCount3.Name = "panelCount3";
            this.panelCount3.Size = new System.Drawing.Size(104, 96);
            // 
            // lblPrintedCountTitle
            // 
            this.lblPrintedCountTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPrintedCountTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblPrintedCountTitle.Name = "lblPrintedCountTitle";
            this.lblPrintedCountTitle.Size = new System.Drawing.Size(104, 36);
            this.lblPrintedCountTitle.Text = "已打印";
            this.lblPrintedCountTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPrintedCount
            // 
            this.lblPrintedCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrintedCount.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblPrintedCount.Name = "lblPrintedCount";
            this.lblPrintedCount.Text = "0";
            this.lblPrintedCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelCount4
            // 
            this.panelCount4.BackColor = System.Drawing.Color.White;
            this.panelCount4.Controls.Add(this.lblNotPrintedCount);
            this.panelCount4.Controls.Add(this.lblNotPrintedCountTitle);
            this.panelCount4.Name = "panelCount4";
            this.panelCount4.Size = new System.Drawing.Size(104, 96);
            // 
            // lblNotPrintedCountTitle
            // 
            this.lblNotPrintedCountTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNotPrintedCountTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblNotPrintedCountTitle.Name = "lblNotPrintedCountTitle";
            this.lblNotPrintedCountTitle.Size = new System.Drawing.Size(104, 36);
            this.lblNotPrintedCountTitle.Text = "未打印";
            this.lblNotPrintedCountTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNotPrintedCount
            // 
            this.lblNotPrintedCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotPrintedCount.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblNotPrintedCount.Name = "lblNotPrintedCount";
            this.lblNotPrintedCount.Text = "0";
            this.lblNotPrintedCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelCount5
            // 
            this.panelCount5.BackColor = System.Drawing.Color.White;
            this.panelCount5.Controls.Add(this.lblCertificateReceviedCount);
            this.panelCount5.Controls.Add(this.lblCertificateReceviedTitle);
            this.panelCount5.Name = "panelCount5";
            this.panelCount5.Size = new System.Drawing.Size(104, 96);
            // 
            // lblCertificateReceviedTitle
            // 
            this.lblCertificateReceviedTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCertificateReceviedTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblCertificateReceviedTitle.Name = "lblCertificateReceviedTitle";
            this.lblCertificateReceviedTitle.Size = new System.Drawing.Size(104, 36);
            this.lblCertificateReceviedTitle.Text = "已领证";
            this.lblCertificateReceviedTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCertificateReceviedCount
            // 
            this.lblCertificateReceviedCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCertificateReceviedCount.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblCertificateReceviedCount.Name = "lblCertificateReceviedCount";
            this.lblCertificateReceviedCount.Text = "0";
            this.lblCertificateReceviedCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelCount6
            // 
            this.panelCount6.BackColor = System.Drawing.Color.White;
            this.panelCount6.Controls.Add(this.lblCertificateNotReceviedCount);
            this.panelCount6.Controls.Add(this.lblCertificateNotReceviedTitle);
            this.panelCount6.Name = "panelCount6";
            this.panelCount6.Size = new System.Drawing.Size(104, 96);
            // 
            // lblCertificateNotReceviedTitle
            // 
            this.lblCertificateNotReceviedTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCertificateNotReceviedTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblCertificateNotReceviedTitle.Name = "lblCertificateNotReceviedTitle";
            this.lblCertificateNotReceviedTitle.Size = new System.Drawing.Size(104, 36);
            this.lblCertificateNotReceviedTitle.Text = "未领证";
            this.lblCertificateNotReceviedTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCertificateNotReceviedCount
            // 
            this.lblCertificateNotReceviedCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCertificateNotReceviedCount.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblCertificateNotReceviedCount.Name = "lblCertificateNotReceviedCount";
            this.lblCertificateNotReceviedCount.Text = "0";
            this.lblCertificateNotReceviedCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelCount7
            // 
            this.panelCount7.BackColor = System.Drawing.Color.White;
            this.panelCount7.Controls.Add(this.lblAccessOfAttendedCount);
            this.panelCount7.Controls.Add(this.lblAccessOfAttendedTitle);
            this.panelCount7.Name = "panelCount7";
            this.panelCount7.Size = new System.Drawing.Size(104, 96);
            // 
            // lblAccessOfAttendedTitle
            // 
            this.lblAccessOfAttendedTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAccessOfAttendedTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblAccessOfAttendedTitle.Name = "lblAccessOfAttendedTitle";
            this.lblAccessOfAttendedTitle.Size = new System.Drawing.Size(104, 36);
            this.lblAccessOfAttendedTitle.Text = "已入场";
            this.lblAccessOfAttendedTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAccessOfAttendedCount
            // 
            this.lblAccessOfAttendedCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAccessOfAttendedCount.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblAccessOfAttendedCount.Name = "lblAccessOfAttendedCount";
            this.lblAccessOfAttendedCount.Text = "0";
            this.lblAccessOfAttendedCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelCount8
            // 
            this.panelCount8.BackColor = System.Drawing.Color.White;
            this.panelCount8.Controls.Add(this.lblAccessOfUnAttendedCount);
            this.panelCount8.Controls.Add(this.lblAccessOfUnAttendedTitle);
            this.panelCount8.Name = "panelCount8";
            this.panelCount8.Size = new System.Drawing.Size(104, 96);
            // 
            // lblAccessOfUnAttendedTitle
            // 
            this.lblAccessOfUnAttendedTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAccessOfUnAttendedTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblAccessOfUnAttendedTitle.Name = "lblAccessOfUnAttendedTitle";
            this.lblAccessOfUnAttendedTitle.Size = new System.Drawing.Size(104, 36);
            this.lblAccessOfUnAttendedTitle.Text = "未入场";
            this.lblAccessOfUnAttendedTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAccessOfUnAttendedCount
            // 
            this.lblAccessOfUnAttendedCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAccessOfUnAttendedCount.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblAccessOfUnAttendedCount.Name = "lblAccessOfUnAttendedCount";
            this.lblAccessOfUnAttendedCount.Text = "0";
            this.lblAccessOfUnAttendedCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabContainer
            // 
            this.tabContainer.Controls.Add(this.tabcheckin);
            this.tabContainer.Controls.Add(this.tabAccess);
            this.tabContainer.Controls.Add(this.tabAttendeeType);
            this.tabContainer.Controls.Add(this.tabBySession);
            this.tabContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabContainer.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabContainer.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.tabContainer.InactiveItemBackColor = System.Drawing.Color.Transparent;
            this.tabContainer.IsBottomHighlight = true;
            this.tabContainer.ItemSize = new System.Drawing.Size(120, 40);
            this.tabContainer.Name = "tabContainer";
            this.tabContainer.SelectedItemBackColor = System.Drawing.Color.Transparent;
            this.tabContainer.SelectedItemForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(34)))), ((int)(((byte)(44)))));
            this.tabContainer.SelectedItemHighlightHeight = 3;
            this.tabContainer.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            // 
            // tabcheckin
            // 
            this.tabcheckin.Controls.Add(this.dgvCheckinPointStatics);
            this.tabcheckin.Controls.Add(this.lblExportCheckinStats);
            this.tabcheckin.Controls.Add(this.ucSearchInput);
            this.tabcheckin.Name = "tabcheckin";
            this.tabcheckin.Text = "签到统计";
            // 
            // ucSearchInput
            // 
            this.ucSearchInput.Location = new System.Drawing.Point(8, 8);
            this.ucSearchInput.Name = "ucSearchInput";
            this.ucSearchInput.Size = new System.Drawing.Size(320, 32);
            this.ucSearchInput.TipText = "请输入签到点名称";
            this.ucSearchInput.TipWidth = 290;
            this.ucSearchInput.Search += new System.EventHandler<Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.SearchEventArgs>(this.ucSearchInput_Search);
            // 
            // lblExportCheckinStats
            // 
            this.lblExportCheckinStats.AutoSize = true;
            this.lblExportCheckinStats.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblExportCheckinStats.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblExportCheckinStats.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.lblExportCheckinStats.Location = new System.Drawing.Point(344, 14);
            this.lblExportCheckinStats.Name = "lblExportCheckinStats";
            this.lblExportCheckinStats.Text = "导出";
            this.lblExportCheckinStats.Click += new System.EventHandler(this.lblExportCheckinStats_Click);
            // 
            // dgvCheckinPointStatics
            // 
            this.dgvCheckinPointStatics.AllowUserToAddRows = false;
            this.dgvCheckinPointStatics.AllowUserToDeleteRows = false;
            this.dgvCheckinPointStatics.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCheckinPointStatics.BackgroundColor = System.Drawing.Color.White;
            this.dgvCheckinPointStatics.Location = new System.Drawing.Point(8, 48);
            this.dgvCheckinPointStatics.Name = "dgvCheckinPointStatics";
            this.dgvCheckinPointStatics.ReadOnly = true;
            this.dgvCheckinPointStatics.RowHeadersVisible = false;
            this.dgvCheckinPointStatics.Size = new System.Drawing.Size(960, 300);
            // 
            // tabAccess
            // 
            this.tabAccess.Controls.Add(this.dgvCheckinPointAccessStatics);
            this.tabAccess.Controls.Add(this.lblExportAccessStats);
            this.tabAccess.Controls.Add(this.ucSearchInputAccess);
            this.tabAccess.Name = "tabAccess";
            this.tabAccess.Text = "门禁统计";
            // 
            // ucSearchInputAccess
            // 
            this.ucSearchInputAccess.Location = new System.Drawing.Point(8, 8);
            this.ucSearchInputAccess.Name = "ucSearchInputAccess";
            this.ucSearchInputAccess.Size = new System.Drawing.Size(320, 32);
            this.ucSearchInputAccess.TipText = "请输入门禁点名称";
            this.ucSearchInputAccess.TipWidth = 290;
            this.ucSearchInputAccess.Search += new System.EventHandler<Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.SearchEventArgs>(this.ucSearchInputAccess_Search);
            // 
            // lblExportAccessStats
            // 
            this.lblExportAccessStats.AutoSize = true;
            this.lblExportAccessStats.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblExportAccessStats.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblExportAccessStats.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.lblExportAccessStats.Location = new System.Drawing.Point(344, 14);
            this.lblExportAccessStats.Name = "lblExportAccessStats";
            this.lblExportAccessStats.Text = "导出";
            this.lblExportAccessStats.Click += new System.EventHandler(this.lblExportAccessStats_Click);
            // 
            // dgvCheckinPointAccessStatics
            // 
            this.dgvCheckinPointAccessStatics.AllowUserToAddRows = false;
            this.dgvCheckinPointAccessStatics.AllowUserToDeleteRows = false;
            this.dgvCheckinPointAccessStatics.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCheckinPointAccessStatics.BackgroundColor = System.Drawing.Color.White;
            this.dgvCheckinPointAccessStatics.Location = new System.Drawing.Point(8, 48);
            this.dgvCheckinPointAccessStatics.Name = "dgvCheckinPointAccessStatics";
            this.dgvCheckinPointAccessStatics.ReadOnly = true;
            this.dgvCheckinPointAccessStatics.RowHeadersVisible = false;
            this.dgvCheckinPointAccessStatics.Size = new System.Drawing.Size(960, 300);
            // 
            // tabAttendeeType
            // 
            this.tabAttendeeType.Controls.Add(this.dgvAttendeeTypeStatics);
            this.tabAttendeeType.Controls.Add(this.lblExportAtteTypeStats);
            this.tabAttendeeType.Controls.Add(this.ucSearchInputAttendeeType);
            this.tabAttendeeType.Name = "tabAttendeeType";
            this.tabAttendeeType.Text = "人群类别统计";
            // 
            // ucSearchInputAttendeeType
            // 
            this.ucSearchInputAttendeeType.Location = new System.Drawing.Point(8, 8);
            this.ucSearchInputAttendeeType.Name = "ucSearchInputAttendeeType";
            this.ucSearchInputAttendeeType.Size = new System.Drawing.Size(320, 32);
            this.ucSearchInputAttendeeType.TipText = "请输入人群类别名称";
            this.ucSearchInputAttendeeType.TipWidth = 290;
            this.ucSearchInputAttendeeType.Search += new System.EventHandler<Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.SearchEventArgs>(this.ucSearchInputAttendeeType_Search);
            // 
            // lblExportAtteTypeStats
            // 
            this.lblExportAtteTypeStats.AutoSize = true;
            this.lblExportAtteTypeStats.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblExportAtteTypeStats.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblExportAtteTypeStats.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.lblExportAtteTypeStats.Location = new System.Drawing.Point(344, 14);
            this.lblExportAtteTypeStats.Name = "lblExportAtteTypeStats";
            this.lblExportAtteTypeStats.Text = "导出";
            this.lblExportAtteTypeStats.Click += new System.EventHandler(this.lblExportAtteTypeStats_Click);
            // 
            // dgvAttendeeTypeStatics
            // 
            this.dgvAttendeeTypeStatics.AllowUserToAddRows = false;
            this.dgvAttendeeTypeStatics.AllowUserToDeleteRows = false;
            this.dgvAttendeeTypeStatics.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvAttendeeTypeStatics.BackgroundColor = System.Drawing.Color.White;
            this.dgvAttendeeTypeStatics.Location = new System.Drawing.Point(8, 48);
            this.dgvAttendeeTypeStatics.Name = "dgvAttendeeTypeStatics";
            this.dgvAttendeeTypeStatics.ReadOnly = true;
            this.dgvAttendeeTypeStatics.RowHeadersVisible = false;
            this.dgvAttendeeTypeStatics.Size = new System.Drawing.Size(960, 300);
            // 
            // tabBySession
            // 
            this.tabBySession.Controls.Add(this.dgvBySession);
            this.tabBySession.Controls.Add(this.lblExportTagStats);
            this.tabBySession.Controls.Add(this.ucSearchInputTag);
            this.tabBySession.Name = "tabBySession";
            this.tabBySession.Text = "议程统计";
            // 
            // ucSearchInputTag
            // 
            this.ucSearchInputTag.Location = new System.Drawing.Point(8, 8);
            this.ucSearchInputTag.Name = "ucSearchInputTag";
            this.ucSearchInputTag.Size = new System.Drawing.Size(320, 32);
            this.ucSearchInputTag.TipText = "请输入议程名称";
            this.ucSearchInputTag.TipWidth = 290;
            this.ucSearchInputTag.Search += new System.EventHandler<Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.SearchEventArgs>(this.ucSearchInputTag_Search);
            // 
            // lblExportTagStats
            // 
            this.lblExportTagStats.AutoSize = true;
            this.lblExportTagStats.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblExportTagStats.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblExportTagStats.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.lblExportTagStats.Location = new System.Drawing.Point(344, 14);
            this.lblExportTagStats.Name = "lblExportTagStats";
            this.lblExportTagStats.Text = "导出";
            this.lblExportTagStats.Click += new System.EventHandler(this.lblExportTagStats_Click);
            // 
            // dgvBySession
            // 
            this.dgvBySession.AllowUserToAddRows = false;
            this.dgvBySession.AllowUserToDeleteRows = false;
            this.dgvBySession.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvBySession.BackgroundColor = System.Drawing.Color.White;
            this.dgvBySession.Location = new System.Drawing.Point(8, 48);
            this.dgvBySession.Name = "dgvBySession";
            this.dgvBySession.ReadOnly = true;
            this.dgvBySession.RowHeadersVisible = false;
            this.dgvBySession.Size = new System.Drawing.Size(960, 300);
            // 
            // UcCheckinRecordStatisticsView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Name = "UcCheckinRecordStatisticsView";
            this.Size = new System.Drawing.Size(992, 548);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tabContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.FlowLayoutPanel flowPanelCounts;
        private System.Windows.Forms.FlowLayoutPanel flowPanelQuery;
        private System.Windows.Forms.ComboBox cmbCheckinPointType;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel queryAll;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel queryToday;
        private Velraren.OnsiteClient.BaseControls.CanClearDateTimePicker timeFrom;
        private Velraren.OnsiteClient.BaseControls.CanClearDateTimePicker timeTo;
        private Velraren.OnsiteClient.BaseControls.TabControlEx tabContainer;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private Velraren.OnsiteClient.BaseControls.RoundPanel panelCount0;
        private System.Windows.Forms.Label lblAllAttendeeCountTitle;
        private System.Windows.Forms.Label lblAllAttendeeCount;
        private Velraren.OnsiteClient.BaseControls.RoundPanel panelCount1;
        private System.Windows.Forms.Label lblCheckinCountTitle;
        private System.Windows.Forms.Label lblCheckinCount;
        private Velraren.OnsiteClient.BaseControls.RoundPanel panelCount2;
        private System.Windows.Forms.Label lblUnCheckinCountTitle;
        private System.Windows.Forms.Label lblUnCheckinCount;
        private Velraren.OnsiteClient.BaseControls.RoundPanel panelCount3;
        private System.Windows.Forms.Label lblPrintedCountTitle;
        private System.Windows.Forms.Label lblPrintedCount;
        private Velraren.OnsiteClient.BaseControls.RoundPanel panelCount4;
        private System.Windows.Forms.Label lblNotPrintedCountTitle;
        private System.Windows.Forms.Label lblNotPrintedCount;
        private Velraren.OnsiteClient.BaseControls.RoundPanel panelCount5;
        private System.Windows.Forms.Label lblCertificateReceviedTitle;
        private System.Windows.Forms.Label lblCertificateReceviedCount;
        private Velraren.OnsiteClient.BaseControls.RoundPanel panelCount6;
        private System.Windows.Forms.Label lblCertificateNotReceviedTitle;
        private System.Windows.Forms.Label lblCertificateNotReceviedCount;
        private Velraren.OnsiteClient.BaseControls.RoundPanel panelCount7;
        private System.Windows.Forms.Label lblAccessOfAttendedTitle;
        private System.Windows.Forms.Label lblAccessOfAttendedCount;
        private Velraren.OnsiteClient.BaseControls.RoundPanel panelCount8;
        private System.Windows.Forms.Label lblAccessOfUnAttendedTitle;
        private System.Windows.Forms.Label lblAccessOfUnAttendedCount;
        private System.Windows.Forms.TabPage tabcheckin;
        private Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcSearchInput ucSearchInput;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel lblExportCheckinStats;
        private Velraren.OnsiteClient.BaseControls.DataGridViewEx dgvCheckinPointStatics;
        private System.Windows.Forms.TabPage tabAccess;
        private Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcSearchInput ucSearchInputAccess;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel lblExportAccessStats;
        private Velraren.OnsiteClient.BaseControls.DataGridViewEx dgvCheckinPointAccessStatics;
        private System.Windows.Forms.TabPage tabAttendeeType;
        private Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcSearchInput ucSearchInputAttendeeType;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel lblExportAtteTypeStats;
        private Velraren.OnsiteClient.BaseControls.DataGridViewEx dgvAttendeeTypeStatics;
        private System.Windows.Forms.TabPage tabBySession;
        private Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcSearchInput ucSearchInputTag;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel lblExportTagStats;
        private Velraren.OnsiteClient.BaseControls.DataGridViewEx dgvBySession;
    }
}
