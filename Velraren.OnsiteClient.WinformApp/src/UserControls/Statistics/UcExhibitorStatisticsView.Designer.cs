namespace Velraren.OnsiteClient.WinformApp.UserControls.Statistics
{
    partial class UcExhibitorStatisticsView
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

        /// <summary>
        /// 设计器生成的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvCheckinPointAccessStatics = new Velraren.OnsiteClient.BaseControls.DataGridViewEx();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRecordCountOfAttended = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCountOfAttendedOut = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRecordCountOfAttendedOut = new System.Windows.Forms.DataGridViewTextBoxColumn();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelExportAccessStats = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.lblExportAccessStats = new System.Windows.Forms.Label();
            this.ucSearchInputAccess = new Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcSearchInput();
            this.dgvAttendeeTypeStatics = new Velraren.OnsiteClient.BaseControls.DataGridViewEx();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAttendedCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panelExportAtteTypeStats = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.lblExportExhibitorCategoryStas = new System.Windows.Forms.Label();
            this.ucSearchInputExhibitorCategory = new Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcSearchInput();
            this.tableLayoutPanelMain = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel();
            this.autoDrawBorderTableLayoutPanel1 = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel();
            this.roundPanel4 = new Velraren.OnsiteClient.BaseControls.RoundPanel();
            this.flowLayoutPanel9 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblTotalCertificateCountOfNotPrint = new System.Windows.Forms.Label();
            this.lblUnPrintedCountTitle = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblTotalCertificateCountOfPrint = new System.Windows.Forms.Label();
            this.lblTotalCertificateCountOfPrintTitle = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.lblTotalBadgesPrintedTitle = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.panelAll = new Velraren.OnsiteClient.BaseControls.RoundPanel();
            this.flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblTotalExhibitorMemberCount = new System.Windows.Forms.Label();
            this.lblExhibitorMember = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblTotalExhibitorCount = new System.Windows.Forms.Label();
            this.lblExhibitor = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.lblAllExhibitorCountTitle = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.roundPanel1 = new Velraren.OnsiteClient.BaseControls.RoundPanel();
            this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblTotalExhibitorCountOfNotCheckin = new System.Windows.Forms.Label();
            this.lblUnCheckinCountTitle = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblTotalExhibitorCountOfCheckin = new System.Windows.Forms.Label();
            this.lblTotalExhibitorCountOfCheckinTitle = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.lblExhibitorCheckInTitle = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.roundPanel2 = new Velraren.OnsiteClient.BaseControls.RoundPanel();
            this.flowLayoutPanel10 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblTotalCertificateCountOfNotRecived = new System.Windows.Forms.Label();
            this.lblUnReceivedCountTitle = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblTotalCertificateCountOfRecived = new System.Windows.Forms.Label();
            this.lblTotalCertificateCountOfRecivedTitle = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.lblTotalBadgesCollectedTitle = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.roundPanel3 = new Velraren.OnsiteClient.BaseControls.RoundPanel();
            this.flowLayoutPanel11 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblTotalExhibitorMemberCountOfNotAttended = new System.Windows.Forms.Label();
            this.lblUnAttendedCountTitle = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblTotalExhibitorMemberCountOfAttended = new System.Windows.Forms.Label();
            this.lblTotalExhibitorMemberCountOfAttendedTitle = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.lblTotalAttendeesTitle = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.tabContainer = new Velraren.OnsiteClient.BaseControls.TabControlEx();
            this.tabcheckin = new System.Windows.Forms.TabPage();
            this.panelDetails = new Velraren.OnsiteClient.BaseControls.RoundPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dgvCheckinPointStatics = new Velraren.OnsiteClient.BaseControls.DataGridViewEx();
            this.colCheckPointName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCheckinCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelExportCheckinStats = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.lblExportCheckinStats = new System.Windows.Forms.Label();
            this.ucSearchInput = new Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcSearchInput();
            this.tabAccess = new System.Windows.Forms.TabPage();
            this.taExhibitorCategory = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.queryAll = new System.Windows.Forms.Label();
            this.queryToday = new System.Windows.Forms.Label();
            this.autoDrawBorderPanel1 = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.timeFrom = new Velraren.OnsiteClient.BaseControls.CanClearDateTimePicker();
            this.timeTo = new Velraren.OnsiteClient.BaseControls.CanClearDateTimePicker();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckinPointAccessStatics)).BeginInit();
            tableLayoutPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelExportAccessStats.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAttendeeTypeStatics)).BeginInit();
            tableLayoutPanel3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panelExportAtteTypeStats.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            this.autoDrawBorderTableLayoutPanel1.SuspendLayout();
            this.roundPanel4.SuspendLayout();
            this.flowLayoutPanel9.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.panelAll.SuspendLayout();
            this.flowLayoutPanel7.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.roundPanel1.SuspendLayout();
            this.flowLayoutPanel8.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.roundPanel2.SuspendLayout();
            this.flowLayoutPanel10.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.roundPanel3.SuspendLayout();
            this.flowLayoutPanel11.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            this.tabContainer.SuspendLayout();
            this.tabcheckin.SuspendLayout();
            this.panelDetails.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckinPointStatics)).BeginInit();
            this.panel1.SuspendLayout();
            this.panelExportCheckinStats.SuspendLayout();
            this.tabAccess.SuspendLayout();
            this.taExhibitorCategory.SuspendLayout();
            this.panel3.SuspendLayout();
            this.autoDrawBorderPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvCheckinPointAccessStatics
            // 
            this.dgvCheckinPointAccessStatics.AllowUserToAddRows = false;
            this.dgvCheckinPointAccessStatics.AllowUserToDeleteRows = false;
            this.dgvCheckinPointAccessStatics.AllowUserToResizeColumns = false;
            this.dgvCheckinPointAccessStatics.AllowUserToResizeRows = false;
            this.dgvCheckinPointAccessStatics.BackgroundColor = System.Drawing.Color.White;
            this.dgvCheckinPointAccessStatics.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCheckinPointAccessStatics.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(248)))), ((int)(((byte)(250)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(248)))), ((int)(((byte)(250)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(248)))), ((int)(((byte)(250)))));
            this.dgvCheckinPointAccessStatics.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCheckinPointAccessStatics.ColumnHeadersHeight = 44;
            this.dgvCheckinPointAccessStatics.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCheckinPointAccessStatics.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.colRecordCountOfAttended,
            this.colCountOfAttendedOut,
            this.colRecordCountOfAttendedOut});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCheckinPointAccessStatics.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCheckinPointAccessStatics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCheckinPointAccessStatics.EnableAutoScaleWidth = false;
            this.dgvCheckinPointAccessStatics.EnableHeadersVisualStyles = false;
            this.dgvCheckinPointAccessStatics.GridColor = System.Drawing.Color.White;
            this.dgvCheckinPointAccessStatics.IsSelectedAllPage = false;
            this.dgvCheckinPointAccessStatics.Location = new System.Drawing.Point(0, 60);
            this.dgvCheckinPointAccessStatics.Margin = new System.Windows.Forms.Padding(0);
            this.dgvCheckinPointAccessStatics.MultiSelect = false;
            this.dgvCheckinPointAccessStatics.Name = "dgvCheckinPointAccessStatics";
            this.dgvCheckinPointAccessStatics.ReadOnly = true;
            this.dgvCheckinPointAccessStatics.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCheckinPointAccessStatics.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvCheckinPointAccessStatics.RowHeadersWidth = 15;
            this.dgvCheckinPointAccessStatics.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvCheckinPointAccessStatics.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvCheckinPointAccessStatics.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgvCheckinPointAccessStatics.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvCheckinPointAccessStatics.RowTemplate.Height = 44;
            this.dgvCheckinPointAccessStatics.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCheckinPointAccessStatics.ShowFirstRowTopHorizontalGrid = true;
            this.dgvCheckinPointAccessStatics.Size = new System.Drawing.Size(842, 237);
            this.dgvCheckinPointAccessStatics.TabIndex = 117;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "门禁点名称";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 227;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 227;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.HeaderText = "已入场人数";
            this.dataGridViewTextBoxColumn2.MinimumWidth = 150;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colRecordCountOfAttended
            // 
            this.colRecordCountOfAttended.HeaderText = "已入场人次";
            this.colRecordCountOfAttended.MinimumWidth = 150;
            this.colRecordCountOfAttended.Name = "colRecordCountOfAttended";
            this.colRecordCountOfAttended.ReadOnly = true;
            this.colRecordCountOfAttended.Width = 150;
            // 
            // colCountOfAttendedOut
            // 
            this.colCountOfAttendedOut.HeaderText = "已出场人数";
            this.colCountOfAttendedOut.MinimumWidth = 150;
            this.colCountOfAttendedOut.Name = "colCountOfAttendedOut";
            this.colCountOfAttendedOut.ReadOnly = true;
            this.colCountOfAttendedOut.Width = 150;
            // 
            // colRecordCountOfAttendedOut
            // 
            this.colRecordCountOfAttendedOut.HeaderText = "已出场人次";
            this.colRecordCountOfAttendedOut.MinimumWidth = 150;
            this.colRecordCountOfAttendedOut.Name = "colRecordCountOfAttendedOut";
            this.colRecordCountOfAttendedOut.ReadOnly = true;
            this.colRecordCountOfAttendedOut.Width = 150;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(this.dgvCheckinPointAccessStatics, 0, 1);
            tableLayoutPanel2.Controls.Add(this.panel2, 0, 0);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel2.Size = new System.Drawing.Size(842, 297);
            tableLayoutPanel2.TabIndex = 120;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panelExportAccessStats);
            this.panel2.Controls.Add(this.ucSearchInputAccess);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(842, 60);
            this.panel2.TabIndex = 118;
            // 
            // panelExportAccessStats
            // 
            this.panelExportAccessStats.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelExportAccessStats.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelExportAccessStats.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.panelExportAccessStats.BorderType = Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.BorderAll;
            this.panelExportAccessStats.Controls.Add(this.lblExportAccessStats);
            this.panelExportAccessStats.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelExportAccessStats.Location = new System.Drawing.Point(759, 15);
            this.panelExportAccessStats.Name = "panelExportAccessStats";
            this.panelExportAccessStats.Size = new System.Drawing.Size(80, 32);
            this.panelExportAccessStats.TabIndex = 121;
            this.panelExportAccessStats.ViewImage = null;
            this.panelExportAccessStats.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.panelExportAccessStats.Click += new System.EventHandler(this.lblExportAccessStats_Click);
            // 
            // lblExportAccessStats
            // 
            this.lblExportAccessStats.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblExportAccessStats.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblExportAccessStats.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.lblExportAccessStats.Location = new System.Drawing.Point(3, 6);
            this.lblExportAccessStats.Name = "lblExportAccessStats";
            this.lblExportAccessStats.Size = new System.Drawing.Size(74, 20);
            this.lblExportAccessStats.TabIndex = 0;
            this.lblExportAccessStats.Text = "导出";
            this.lblExportAccessStats.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblExportAccessStats.Click += new System.EventHandler(this.lblExportAccessStats_Click);
            // 
            // ucSearchInputAccess
            // 
            this.ucSearchInputAccess.BackColor = System.Drawing.Color.Transparent;
            this.ucSearchInputAccess.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ucSearchInputAccess.Location = new System.Drawing.Point(17, 15);
            this.ucSearchInputAccess.Margin = new System.Windows.Forms.Padding(0);
            this.ucSearchInputAccess.Name = "ucSearchInputAccess";
            this.ucSearchInputAccess.Size = new System.Drawing.Size(320, 30);
            this.ucSearchInputAccess.TabIndex = 20;
            this.ucSearchInputAccess.TipColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            this.ucSearchInputAccess.TipFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ucSearchInputAccess.TipText = "请输入门禁点名称";
            this.ucSearchInputAccess.TipWidth = 290;
            this.ucSearchInputAccess.Search += new System.EventHandler<Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.SearchEventArgs>(this.ucSearchInputAccess_Search);
            // 
            // dgvAttendeeTypeStatics
            // 
            this.dgvAttendeeTypeStatics.AllowUserToAddRows = false;
            this.dgvAttendeeTypeStatics.AllowUserToDeleteRows = false;
            this.dgvAttendeeTypeStatics.AllowUserToResizeColumns = false;
            this.dgvAttendeeTypeStatics.AllowUserToResizeRows = false;
            this.dgvAttendeeTypeStatics.BackgroundColor = System.Drawing.Color.White;
            this.dgvAttendeeTypeStatics.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvAttendeeTypeStatics.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(248)))), ((int)(((byte)(250)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(248)))), ((int)(((byte)(250)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(248)))), ((int)(((byte)(250)))));
            this.dgvAttendeeTypeStatics.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvAttendeeTypeStatics.ColumnHeadersHeight = 44;
            this.dgvAttendeeTypeStatics.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAttendeeTypeStatics.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7,
            this.colAttendedCount});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAttendeeTypeStatics.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvAttendeeTypeStatics.EnableAutoScaleWidth = false;
            this.dgvAttendeeTypeStatics.EnableHeadersVisualStyles = false;
            this.dgvAttendeeTypeStatics.GridColor = System.Drawing.Color.White;
            this.dgvAttendeeTypeStatics.IsSelectedAllPage = false;
            this.dgvAttendeeTypeStatics.Location = new System.Drawing.Point(0, 60);
            this.dgvAttendeeTypeStatics.Margin = new System.Windows.Forms.Padding(0);
            this.dgvAttendeeTypeStatics.MultiSelect = false;
            this.dgvAttendeeTypeStatics.Name = "dgvAttendeeTypeStatics";
            this.dgvAttendeeTypeStatics.ReadOnly = true;
            this.dgvAttendeeTypeStatics.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAttendeeTypeStatics.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvAttendeeTypeStatics.RowHeadersWidth = 15;
            this.dgvAttendeeTypeStatics.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvAttendeeTypeStatics.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvAttendeeTypeStatics.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgvAttendeeTypeStatics.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvAttendeeTypeStatics.RowTemplate.Height = 44;
            this.dgvAttendeeTypeStatics.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAttendeeTypeStatics.ShowFirstRowTopHorizontalGrid = true;
            this.dgvAttendeeTypeStatics.Size = new System.Drawing.Size(836, 231);
            this.dgvAttendeeTypeStatics.TabIndex = 117;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "参展商类别";
            this.dataGridViewTextBoxColumn3.MinimumWidth = 200;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Width = 200;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn4.HeaderText = "展商数";
            this.dataGridViewTextBoxColumn4.MinimumWidth = 120;
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "已签到展商";
            this.dataGridViewTextBoxColumn5.MinimumWidth = 120;
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Width = 120;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "已打印";
            this.dataGridViewTextBoxColumn6.MinimumWidth = 120;
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Width = 120;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "已领证";
            this.dataGridViewTextBoxColumn7.MinimumWidth = 120;
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.Width = 120;
            // 
            // colAttendedCount
            // 
            this.colAttendedCount.HeaderText = "已入场";
            this.colAttendedCount.MinimumWidth = 120;
            this.colAttendedCount.Name = "colAttendedCount";
            this.colAttendedCount.ReadOnly = true;
            this.colAttendedCount.Width = 120;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 1;
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel3.Controls.Add(this.panel5, 0, 0);
            tableLayoutPanel3.Controls.Add(this.dgvAttendeeTypeStatics, 0, 1);
            tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 2;
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel3.Size = new System.Drawing.Size(842, 297);
            tableLayoutPanel3.TabIndex = 122;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panelExportAtteTypeStats);
            this.panel5.Controls.Add(this.ucSearchInputExhibitorCategory);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(842, 60);
            this.panel5.TabIndex = 0;
            // 
            // panelExportAtteTypeStats
            // 
            this.panelExportAtteTypeStats.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelExportAtteTypeStats.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelExportAtteTypeStats.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.panelExportAtteTypeStats.BorderType = Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.BorderAll;
            this.panelExportAtteTypeStats.Controls.Add(this.lblExportExhibitorCategoryStas);
            this.panelExportAtteTypeStats.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelExportAtteTypeStats.Location = new System.Drawing.Point(759, 15);
            this.panelExportAtteTypeStats.Name = "panelExportAtteTypeStats";
            this.panelExportAtteTypeStats.Size = new System.Drawing.Size(80, 32);
            this.panelExportAtteTypeStats.TabIndex = 121;
            this.panelExportAtteTypeStats.ViewImage = null;
            this.panelExportAtteTypeStats.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.panelExportAtteTypeStats.Click += new System.EventHandler(this.lblExportAtteTypeStats_Click);
            // 
            // lblExportExhibitorCategoryStas
            // 
            this.lblExportExhibitorCategoryStas.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblExportExhibitorCategoryStas.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblExportExhibitorCategoryStas.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.lblExportExhibitorCategoryStas.Location = new System.Drawing.Point(3, 6);
            this.lblExportExhibitorCategoryStas.Name = "lblExportExhibitorCategoryStas";
            this.lblExportExhibitorCategoryStas.Size = new System.Drawing.Size(74, 20);
            this.lblExportExhibitorCategoryStas.TabIndex = 0;
            this.lblExportExhibitorCategoryStas.Text = "导出";
            this.lblExportExhibitorCategoryStas.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblExportExhibitorCategoryStas.Click += new System.EventHandler(this.lblExportAtteTypeStats_Click);
            // 
            // ucSearchInputExhibitorCategory
            // 
            this.ucSearchInputExhibitorCategory.BackColor = System.Drawing.Color.Transparent;
            this.ucSearchInputExhibitorCategory.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ucSearchInputExhibitorCategory.Location = new System.Drawing.Point(17, 15);
            this.ucSearchInputExhibitorCategory.Margin = new System.Windows.Forms.Padding(0);
            this.ucSearchInputExhibitorCategory.Name = "ucSearchInputExhibitorCategory";
            this.ucSearchInputExhibitorCategory.Size = new System.Drawing.Size(320, 30);
            this.ucSearchInputExhibitorCategory.TabIndex = 16;
            this.ucSearchInputExhibitorCategory.TipColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            this.ucSearchInputExhibitorCategory.TipFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ucSearchInputExhibitorCategory.TipText = "请输入参展商类别名称";
            this.ucSearchInputExhibitorCategory.TipWidth = 290;
            this.ucSearchInputExhibitorCategory.Search += new System.EventHandler<Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.SearchEventArgs>(this.ucSearchInputAttendeeType_Search);
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.autoDrawBorderTableLayoutPanel1, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.tabContainer, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 4;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(850, 548);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // autoDrawBorderTableLayoutPanel1
            // 
            this.autoDrawBorderTableLayoutPanel1.ColumnCount = 11;
            this.autoDrawBorderTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0.4548974F));
            this.autoDrawBorderTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.35734F));
            this.autoDrawBorderTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0.5516841F));
            this.autoDrawBorderTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.35734F));
            this.autoDrawBorderTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0.5516841F));
            this.autoDrawBorderTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.35734F));
            this.autoDrawBorderTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0.5516841F));
            this.autoDrawBorderTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.35734F));
            this.autoDrawBorderTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0.5516841F));
            this.autoDrawBorderTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.35734F));
            this.autoDrawBorderTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0.5516841F));
            this.autoDrawBorderTableLayoutPanel1.Controls.Add(this.roundPanel4, 5, 0);
            this.autoDrawBorderTableLayoutPanel1.Controls.Add(this.panelAll, 1, 0);
            this.autoDrawBorderTableLayoutPanel1.Controls.Add(this.roundPanel1, 3, 0);
            this.autoDrawBorderTableLayoutPanel1.Controls.Add(this.roundPanel2, 7, 0);
            this.autoDrawBorderTableLayoutPanel1.Controls.Add(this.roundPanel3, 9, 0);
            this.autoDrawBorderTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.autoDrawBorderTableLayoutPanel1.Location = new System.Drawing.Point(0, 38);
            this.autoDrawBorderTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.autoDrawBorderTableLayoutPanel1.Name = "autoDrawBorderTableLayoutPanel1";
            this.autoDrawBorderTableLayoutPanel1.RowCount = 1;
            this.autoDrawBorderTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.autoDrawBorderTableLayoutPanel1.Size = new System.Drawing.Size(850, 106);
            this.autoDrawBorderTableLayoutPanel1.TabIndex = 13;
            // 
            // roundPanel4
            // 
            this.roundPanel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(61)))), ((int)(((byte)(87)))));
            this.roundPanel4.Controls.Add(this.flowLayoutPanel9);
            this.roundPanel4.Controls.Add(this.flowLayoutPanel3);
            this.roundPanel4.Controls.Add(this.lblTotalBadgesPrintedTitle);
            this.roundPanel4.Curvature = 6;
            this.roundPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.roundPanel4.GradientBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(138)))), ((int)(((byte)(72)))));
            this.roundPanel4.GradientMode = Velraren.OnsiteClient.BaseControls.RoundPanel.LinearGradientMode.ForwardDiagonal;
            this.roundPanel4.Location = new System.Drawing.Point(339, 0);
            this.roundPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.roundPanel4.Name = "roundPanel4";
            this.roundPanel4.Opacity = 0;
            this.roundPanel4.Selected = false;
            this.roundPanel4.SelectedBorderColor = System.Drawing.Color.Empty;
            this.roundPanel4.Size = new System.Drawing.Size(164, 106);
            this.roundPanel4.TabIndex = 5;
            // 
            // flowLayoutPanel9
            // 
            this.flowLayoutPanel9.Controls.Add(this.lblTotalCertificateCountOfNotPrint);
            this.flowLayoutPanel9.Controls.Add(this.lblUnPrintedCountTitle);
            this.flowLayoutPanel9.Location = new System.Drawing.Point(0, 71);
            this.flowLayoutPanel9.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel9.Name = "flowLayoutPanel9";
            this.flowLayoutPanel9.Size = new System.Drawing.Size(161, 27);
            this.flowLayoutPanel9.TabIndex = 128;
            // 
            // lblTotalCertificateCountOfNotPrint
            // 
            this.lblTotalCertificateCountOfNotPrint.AutoSize = true;
            this.lblTotalCertificateCountOfNotPrint.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTotalCertificateCountOfNotPrint.ForeColor = System.Drawing.Color.White;
            this.lblTotalCertificateCountOfNotPrint.Location = new System.Drawing.Point(4, 0);
            this.lblTotalCertificateCountOfNotPrint.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.lblTotalCertificateCountOfNotPrint.Name = "lblTotalCertificateCountOfNotPrint";
            this.lblTotalCertificateCountOfNotPrint.Size = new System.Drawing.Size(18, 19);
            this.lblTotalCertificateCountOfNotPrint.TabIndex = 28;
            this.lblTotalCertificateCountOfNotPrint.Tag = "0";
            this.lblTotalCertificateCountOfNotPrint.Text = "0";
            this.lblTotalCertificateCountOfNotPrint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUnPrintedCountTitle
            // 
            this.lblUnPrintedCountTitle.ActionBehavior = null;
            this.lblUnPrintedCountTitle.ActionDataType = null;
            this.lblUnPrintedCountTitle.ActionDescription = null;
            this.lblUnPrintedCountTitle.ActionName = null;
            this.lblUnPrintedCountTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUnPrintedCountTitle.AutoSize = true;
            this.lblUnPrintedCountTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUnPrintedCountTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblUnPrintedCountTitle.ForeColor = System.Drawing.Color.White;
            this.lblUnPrintedCountTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUnPrintedCountTitle.IsOnlineOperation = false;
            this.lblUnPrintedCountTitle.Location = new System.Drawing.Point(22, 1);
            this.lblUnPrintedCountTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblUnPrintedCountTitle.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.lblUnPrintedCountTitle.MouseEnterBackgroundImage = null;
            this.lblUnPrintedCountTitle.MouseEnterFont = null;
            this.lblUnPrintedCountTitle.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.lblUnPrintedCountTitle.Name = "lblUnPrintedCountTitle";
            this.lblUnPrintedCountTitle.NotSupportBackgroundImage = null;
            this.lblUnPrintedCountTitle.NotSupportFont = null;
            this.lblUnPrintedCountTitle.NotSupportForeColor = System.Drawing.Color.Empty;
            this.lblUnPrintedCountTitle.NotSupportLanClientModel = false;
            this.lblUnPrintedCountTitle.NotSupportOfflineModel = false;
            this.lblUnPrintedCountTitle.NotSupportPartialClientModel = false;
            this.lblUnPrintedCountTitle.Size = new System.Drawing.Size(44, 17);
            this.lblUnPrintedCountTitle.TabIndex = 27;
            this.lblUnPrintedCountTitle.Text = "未打印";
            this.lblUnPrintedCountTitle.ToolTipText = null;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.lblTotalCertificateCountOfPrint);
            this.flowLayoutPanel3.Controls.Add(this.lblTotalCertificateCountOfPrintTitle);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(0, 42);
            this.flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(161, 27);
            this.flowLayoutPanel3.TabIndex = 124;
            // 
            // lblTotalCertificateCountOfPrint
            // 
            this.lblTotalCertificateCountOfPrint.AutoSize = true;
            this.lblTotalCertificateCountOfPrint.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTotalCertificateCountOfPrint.ForeColor = System.Drawing.Color.White;
            this.lblTotalCertificateCountOfPrint.Location = new System.Drawing.Point(4, 0);
            this.lblTotalCertificateCountOfPrint.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.lblTotalCertificateCountOfPrint.Name = "lblTotalCertificateCountOfPrint";
            this.lblTotalCertificateCountOfPrint.Size = new System.Drawing.Size(18, 19);
            this.lblTotalCertificateCountOfPrint.TabIndex = 25;
            this.lblTotalCertificateCountOfPrint.Tag = "0";
            this.lblTotalCertificateCountOfPrint.Text = "0";
            this.lblTotalCertificateCountOfPrint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTotalCertificateCountOfPrintTitle
            // 
            this.lblTotalCertificateCountOfPrintTitle.ActionBehavior = null;
            this.lblTotalCertificateCountOfPrintTitle.ActionDataType = null;
            this.lblTotalCertificateCountOfPrintTitle.ActionDescription = null;
            this.lblTotalCertificateCountOfPrintTitle.ActionName = null;
            this.lblTotalCertificateCountOfPrintTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTotalCertificateCountOfPrintTitle.AutoSize = true;
            this.lblTotalCertificateCountOfPrintTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTotalCertificateCountOfPrintTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblTotalCertificateCountOfPrintTitle.ForeColor = System.Drawing.Color.White;
            this.lblTotalCertificateCountOfPrintTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTotalCertificateCountOfPrintTitle.IsOnlineOperation = false;
            this.lblTotalCertificateCountOfPrintTitle.Location = new System.Drawing.Point(22, 1);
            this.lblTotalCertificateCountOfPrintTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTotalCertificateCountOfPrintTitle.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.lblTotalCertificateCountOfPrintTitle.MouseEnterBackgroundImage = null;
            this.lblTotalCertificateCountOfPrintTitle.MouseEnterFont = null;
            this.lblTotalCertificateCountOfPrintTitle.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.lblTotalCertificateCountOfPrintTitle.Name = "lblTotalCertificateCountOfPrintTitle";
            this.lblTotalCertificateCountOfPrintTitle.NotSupportBackgroundImage = null;
            this.lblTotalCertificateCountOfPrintTitle.NotSupportFont = null;
            this.lblTotalCertificateCountOfPrintTitle.NotSupportForeColor = System.Drawing.Color.Empty;
            this.lblTotalCertificateCountOfPrintTitle.NotSupportLanClientModel = false;
            this.lblTotalCertificateCountOfPrintTitle.NotSupportOfflineModel = false;
            this.lblTotalCertificateCountOfPrintTitle.NotSupportPartialClientModel = false;
            this.lblTotalCertificateCountOfPrintTitle.Size = new System.Drawing.Size(44, 17);
            this.lblTotalCertificateCountOfPrintTitle.TabIndex = 26;
            this.lblTotalCertificateCountOfPrintTitle.Text = "已打印";
            this.lblTotalCertificateCountOfPrintTitle.ToolTipText = null;
            // 
            // lblTotalBadgesPrintedTitle
            // 
            this.lblTotalBadgesPrintedTitle.ActionBehavior = null;
            this.lblTotalBadgesPrintedTitle.ActionDataType = null;
            this.lblTotalBadgesPrintedTitle.ActionDescription = null;
            this.lblTotalBadgesPrintedTitle.ActionName = null;
            this.lblTotalBadgesPrintedTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTotalBadgesPrintedTitle.AutoSize = true;
            this.lblTotalBadgesPrintedTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTotalBadgesPrintedTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblTotalBadgesPrintedTitle.ForeColor = System.Drawing.Color.White;
            this.lblTotalBadgesPrintedTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTotalBadgesPrintedTitle.IsOnlineOperation = false;
            this.lblTotalBadgesPrintedTitle.Location = new System.Drawing.Point(2, 8);
            this.lblTotalBadgesPrintedTitle.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.lblTotalBadgesPrintedTitle.MouseEnterBackgroundImage = null;
            this.lblTotalBadgesPrintedTitle.MouseEnterFont = null;
            this.lblTotalBadgesPrintedTitle.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.lblTotalBadgesPrintedTitle.Name = "lblTotalBadgesPrintedTitle";
            this.lblTotalBadgesPrintedTitle.NotSupportBackgroundImage = null;
            this.lblTotalBadgesPrintedTitle.NotSupportFont = null;
            this.lblTotalBadgesPrintedTitle.NotSupportForeColor = System.Drawing.Color.Empty;
            this.lblTotalBadgesPrintedTitle.NotSupportLanClientModel = false;
            this.lblTotalBadgesPrintedTitle.NotSupportOfflineModel = false;
            this.lblTotalBadgesPrintedTitle.NotSupportPartialClientModel = false;
            this.lblTotalBadgesPrintedTitle.Size = new System.Drawing.Size(79, 19);
            this.lblTotalBadgesPrintedTitle.TabIndex = 24;
            this.lblTotalBadgesPrintedTitle.Text = "总制证数量";
            this.lblTotalBadgesPrintedTitle.ToolTipText = null;
            // 
            // panelAll
            // 
            this.panelAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(129)))), ((int)(((byte)(255)))));
            this.panelAll.BorderColor = System.Drawing.Color.White;
            this.panelAll.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelAll.Controls.Add(this.flowLayoutPanel7);
            this.panelAll.Controls.Add(this.flowLayoutPanel1);
            this.panelAll.Controls.Add(this.lblAllExhibitorCountTitle);
            this.panelAll.Curvature = 6;
            this.panelAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAll.GradientBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(204)))), ((int)(((byte)(226)))));
            this.panelAll.GradientMode = Velraren.OnsiteClient.BaseControls.RoundPanel.LinearGradientMode.ForwardDiagonal;
            this.panelAll.Location = new System.Drawing.Point(3, 0);
            this.panelAll.Margin = new System.Windows.Forms.Padding(0);
            this.panelAll.Name = "panelAll";
            this.panelAll.Opacity = 0;
            this.panelAll.Selected = false;
            this.panelAll.SelectedBorderColor = System.Drawing.Color.Empty;
            this.panelAll.Size = new System.Drawing.Size(164, 106);
            this.panelAll.TabIndex = 1;
            // 
            // flowLayoutPanel7
            // 
            this.flowLayoutPanel7.Controls.Add(this.lblTotalExhibitorMemberCount);
            this.flowLayoutPanel7.Controls.Add(this.lblExhibitorMember);
            this.flowLayoutPanel7.Location = new System.Drawing.Point(0, 71);
            this.flowLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel7.Name = "flowLayoutPanel7";
            this.flowLayoutPanel7.Size = new System.Drawing.Size(161, 27);
            this.flowLayoutPanel7.TabIndex = 127;
            // 
            // lblTotalExhibitorMemberCount
            // 
            this.lblTotalExhibitorMemberCount.AutoSize = true;
            this.lblTotalExhibitorMemberCount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTotalExhibitorMemberCount.ForeColor = System.Drawing.Color.White;
            this.lblTotalExhibitorMemberCount.Location = new System.Drawing.Point(4, 0);
            this.lblTotalExhibitorMemberCount.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.lblTotalExhibitorMemberCount.Name = "lblTotalExhibitorMemberCount";
            this.lblTotalExhibitorMemberCount.Size = new System.Drawing.Size(18, 19);
            this.lblTotalExhibitorMemberCount.TabIndex = 18;
            this.lblTotalExhibitorMemberCount.Tag = "0";
            this.lblTotalExhibitorMemberCount.Text = "0";
            this.lblTotalExhibitorMemberCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblExhibitorMember
            // 
            this.lblExhibitorMember.ActionBehavior = null;
            this.lblExhibitorMember.ActionDataType = null;
            this.lblExhibitorMember.ActionDescription = null;
            this.lblExhibitorMember.ActionName = null;
            this.lblExhibitorMember.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblExhibitorMember.AutoSize = true;
            this.lblExhibitorMember.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblExhibitorMember.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblExhibitorMember.ForeColor = System.Drawing.Color.White;
            this.lblExhibitorMember.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblExhibitorMember.IsOnlineOperation = false;
            this.lblExhibitorMember.Location = new System.Drawing.Point(22, 1);
            this.lblExhibitorMember.Margin = new System.Windows.Forms.Padding(0);
            this.lblExhibitorMember.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.lblExhibitorMember.MouseEnterBackgroundImage = null;
            this.lblExhibitorMember.MouseEnterFont = null;
            this.lblExhibitorMember.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.lblExhibitorMember.Name = "lblExhibitorMember";
            this.lblExhibitorMember.NotSupportBackgroundImage = null;
            this.lblExhibitorMember.NotSupportFont = null;
            this.lblExhibitorMember.NotSupportForeColor = System.Drawing.Color.Empty;
            this.lblExhibitorMember.NotSupportLanClientModel = false;
            this.lblExhibitorMember.NotSupportOfflineModel = false;
            this.lblExhibitorMember.NotSupportPartialClientModel = false;
            this.lblExhibitorMember.Size = new System.Drawing.Size(56, 17);
            this.lblExhibitorMember.TabIndex = 17;
            this.lblExhibitorMember.Text = "证件人员";
            this.lblExhibitorMember.ToolTipText = null;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lblTotalExhibitorCount);
            this.flowLayoutPanel1.Controls.Add(this.lblExhibitor);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 42);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(161, 27);
            this.flowLayoutPanel1.TabIndex = 122;
            // 
            // lblTotalExhibitorCount
            // 
            this.lblTotalExhibitorCount.AutoSize = true;
            this.lblTotalExhibitorCount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTotalExhibitorCount.ForeColor = System.Drawing.Color.White;
            this.lblTotalExhibitorCount.Location = new System.Drawing.Point(4, 0);
            this.lblTotalExhibitorCount.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.lblTotalExhibitorCount.Name = "lblTotalExhibitorCount";
            this.lblTotalExhibitorCount.Size = new System.Drawing.Size(18, 19);
            this.lblTotalExhibitorCount.TabIndex = 15;
            this.lblTotalExhibitorCount.Tag = "0";
            this.lblTotalExhibitorCount.Text = "0";
            this.lblTotalExhibitorCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblExhibitor
            // 
            this.lblExhibitor.ActionBehavior = null;
            this.lblExhibitor.ActionDataType = null;
            this.lblExhibitor.ActionDescription = null;
            this.lblExhibitor.ActionName = null;
            this.lblExhibitor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblExhibitor.AutoSize = true;
            this.lblExhibitor.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblExhibitor.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblExhibitor.ForeColor = System.Drawing.Color.White;
            this.lblExhibitor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblExhibitor.IsOnlineOperation = false;
            this.lblExhibitor.Location = new System.Drawing.Point(22, 1);
            this.lblExhibitor.Margin = new System.Windows.Forms.Padding(0);
            this.lblExhibitor.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.lblExhibitor.MouseEnterBackgroundImage = null;
            this.lblExhibitor.MouseEnterFont = null;
            this.lblExhibitor.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.lblExhibitor.Name = "lblExhibitor";
            this.lblExhibitor.NotSupportBackgroundImage = null;
            this.lblExhibitor.NotSupportFont = null;
            this.lblExhibitor.NotSupportForeColor = System.Drawing.Color.Empty;
            this.lblExhibitor.NotSupportLanClientModel = false;
            this.lblExhibitor.NotSupportOfflineModel = false;
            this.lblExhibitor.NotSupportPartialClientModel = false;
            this.lblExhibitor.Size = new System.Drawing.Size(32, 17);
            this.lblExhibitor.TabIndex = 19;
            this.lblExhibitor.Text = "展商";
            this.lblExhibitor.ToolTipText = null;
            // 
            // lblAllExhibitorCountTitle
            // 
            this.lblAllExhibitorCountTitle.ActionBehavior = null;
            this.lblAllExhibitorCountTitle.ActionDataType = null;
            this.lblAllExhibitorCountTitle.ActionDescription = null;
            this.lblAllExhibitorCountTitle.ActionName = null;
            this.lblAllExhibitorCountTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAllExhibitorCountTitle.AutoSize = true;
            this.lblAllExhibitorCountTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAllExhibitorCountTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblAllExhibitorCountTitle.ForeColor = System.Drawing.Color.White;
            this.lblAllExhibitorCountTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAllExhibitorCountTitle.IsOnlineOperation = false;
            this.lblAllExhibitorCountTitle.Location = new System.Drawing.Point(2, 8);
            this.lblAllExhibitorCountTitle.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.lblAllExhibitorCountTitle.MouseEnterBackgroundImage = null;
            this.lblAllExhibitorCountTitle.MouseEnterFont = null;
            this.lblAllExhibitorCountTitle.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.lblAllExhibitorCountTitle.Name = "lblAllExhibitorCountTitle";
            this.lblAllExhibitorCountTitle.NotSupportBackgroundImage = null;
            this.lblAllExhibitorCountTitle.NotSupportFont = null;
            this.lblAllExhibitorCountTitle.NotSupportForeColor = System.Drawing.Color.Empty;
            this.lblAllExhibitorCountTitle.NotSupportLanClientModel = false;
            this.lblAllExhibitorCountTitle.NotSupportOfflineModel = false;
            this.lblAllExhibitorCountTitle.NotSupportPartialClientModel = false;
            this.lblAllExhibitorCountTitle.Size = new System.Drawing.Size(51, 19);
            this.lblAllExhibitorCountTitle.TabIndex = 13;
            this.lblAllExhibitorCountTitle.Text = "总注册";
            this.lblAllExhibitorCountTitle.ToolTipText = null;
            // 
            // roundPanel1
            // 
            this.roundPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(182)))), ((int)(((byte)(109)))));
            this.roundPanel1.Controls.Add(this.flowLayoutPanel8);
            this.roundPanel1.Controls.Add(this.flowLayoutPanel2);
            this.roundPanel1.Controls.Add(this.lblExhibitorCheckInTitle);
            this.roundPanel1.Curvature = 6;
            this.roundPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.roundPanel1.GradientBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(204)))), ((int)(((byte)(226)))));
            this.roundPanel1.GradientMode = Velraren.OnsiteClient.BaseControls.RoundPanel.LinearGradientMode.ForwardDiagonal;
            this.roundPanel1.Location = new System.Drawing.Point(171, 0);
            this.roundPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.roundPanel1.Name = "roundPanel1";
            this.roundPanel1.Opacity = 0;
            this.roundPanel1.Selected = false;
            this.roundPanel1.SelectedBorderColor = System.Drawing.Color.Empty;
            this.roundPanel1.Size = new System.Drawing.Size(164, 106);
            this.roundPanel1.TabIndex = 2;
            // 
            // flowLayoutPanel8
            // 
            this.flowLayoutPanel8.Controls.Add(this.lblTotalExhibitorCountOfNotCheckin);
            this.flowLayoutPanel8.Controls.Add(this.lblUnCheckinCountTitle);
            this.flowLayoutPanel8.Location = new System.Drawing.Point(0, 71);
            this.flowLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel8.Name = "flowLayoutPanel8";
            this.flowLayoutPanel8.Size = new System.Drawing.Size(161, 27);
            this.flowLayoutPanel8.TabIndex = 127;
            // 
            // lblTotalExhibitorCountOfNotCheckin
            // 
            this.lblTotalExhibitorCountOfNotCheckin.AutoSize = true;
            this.lblTotalExhibitorCountOfNotCheckin.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTotalExhibitorCountOfNotCheckin.ForeColor = System.Drawing.Color.White;
            this.lblTotalExhibitorCountOfNotCheckin.Location = new System.Drawing.Point(4, 0);
            this.lblTotalExhibitorCountOfNotCheckin.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.lblTotalExhibitorCountOfNotCheckin.Name = "lblTotalExhibitorCountOfNotCheckin";
            this.lblTotalExhibitorCountOfNotCheckin.Size = new System.Drawing.Size(18, 19);
            this.lblTotalExhibitorCountOfNotCheckin.TabIndex = 23;
            this.lblTotalExhibitorCountOfNotCheckin.Tag = "0";
            this.lblTotalExhibitorCountOfNotCheckin.Text = "0";
            this.lblTotalExhibitorCountOfNotCheckin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUnCheckinCountTitle
            // 
            this.lblUnCheckinCountTitle.ActionBehavior = null;
            this.lblUnCheckinCountTitle.ActionDataType = null;
            this.lblUnCheckinCountTitle.ActionDescription = null;
            this.lblUnCheckinCountTitle.ActionName = null;
            this.lblUnCheckinCountTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUnCheckinCountTitle.AutoSize = true;
            this.lblUnCheckinCountTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUnCheckinCountTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblUnCheckinCountTitle.ForeColor = System.Drawing.Color.White;
            this.lblUnCheckinCountTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUnCheckinCountTitle.IsOnlineOperation = false;
            this.lblUnCheckinCountTitle.Location = new System.Drawing.Point(22, 1);
            this.lblUnCheckinCountTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblUnCheckinCountTitle.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.lblUnCheckinCountTitle.MouseEnterBackgroundImage = null;
            this.lblUnCheckinCountTitle.MouseEnterFont = null;
            this.lblUnCheckinCountTitle.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.lblUnCheckinCountTitle.Name = "lblUnCheckinCountTitle";
            this.lblUnCheckinCountTitle.NotSupportBackgroundImage = null;
            this.lblUnCheckinCountTitle.NotSupportFont = null;
            this.lblUnCheckinCountTitle.NotSupportForeColor = System.Drawing.Color.Empty;
            this.lblUnCheckinCountTitle.NotSupportLanClientModel = false;
            this.lblUnCheckinCountTitle.NotSupportOfflineModel = false;
            this.lblUnCheckinCountTitle.NotSupportPartialClientModel = false;
            this.lblUnCheckinCountTitle.Size = new System.Drawing.Size(44, 17);
            this.lblUnCheckinCountTitle.TabIndex = 22;
            this.lblUnCheckinCountTitle.Text = "未签到";
            this.lblUnCheckinCountTitle.ToolTipText = null;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.lblTotalExhibitorCountOfCheckin);
            this.flowLayoutPanel2.Controls.Add(this.lblTotalExhibitorCountOfCheckinTitle);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 42);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(161, 27);
            this.flowLayoutPanel2.TabIndex = 123;
            // 
            // lblTotalExhibitorCountOfCheckin
            // 
            this.lblTotalExhibitorCountOfCheckin.AutoSize = true;
            this.lblTotalExhibitorCountOfCheckin.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTotalExhibitorCountOfCheckin.ForeColor = System.Drawing.Color.White;
            this.lblTotalExhibitorCountOfCheckin.Location = new System.Drawing.Point(4, 0);
            this.lblTotalExhibitorCountOfCheckin.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.lblTotalExhibitorCountOfCheckin.Name = "lblTotalExhibitorCountOfCheckin";
            this.lblTotalExhibitorCountOfCheckin.Size = new System.Drawing.Size(18, 19);
            this.lblTotalExhibitorCountOfCheckin.TabIndex = 20;
            this.lblTotalExhibitorCountOfCheckin.Tag = "0";
            this.lblTotalExhibitorCountOfCheckin.Text = "0";
            this.lblTotalExhibitorCountOfCheckin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTotalExhibitorCountOfCheckinTitle
            // 
            this.lblTotalExhibitorCountOfCheckinTitle.ActionBehavior = null;
            this.lblTotalExhibitorCountOfCheckinTitle.ActionDataType = null;
            this.lblTotalExhibitorCountOfCheckinTitle.ActionDescription = null;
            this.lblTotalExhibitorCountOfCheckinTitle.ActionName = null;
            this.lblTotalExhibitorCountOfCheckinTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTotalExhibitorCountOfCheckinTitle.AutoSize = true;
            this.lblTotalExhibitorCountOfCheckinTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTotalExhibitorCountOfCheckinTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblTotalExhibitorCountOfCheckinTitle.ForeColor = System.Drawing.Color.White;
            this.lblTotalExhibitorCountOfCheckinTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTotalExhibitorCountOfCheckinTitle.IsOnlineOperation = false;
            this.lblTotalExhibitorCountOfCheckinTitle.Location = new System.Drawing.Point(22, 1);
            this.lblTotalExhibitorCountOfCheckinTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTotalExhibitorCountOfCheckinTitle.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.lblTotalExhibitorCountOfCheckinTitle.MouseEnterBackgroundImage = null;
            this.lblTotalExhibitorCountOfCheckinTitle.MouseEnterFont = null;
            this.lblTotalExhibitorCountOfCheckinTitle.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.lblTotalExhibitorCountOfCheckinTitle.Name = "lblTotalExhibitorCountOfCheckinTitle";
            this.lblTotalExhibitorCountOfCheckinTitle.NotSupportBackgroundImage = null;
            this.lblTotalExhibitorCountOfCheckinTitle.NotSupportFont = null;
            this.lblTotalExhibitorCountOfCheckinTitle.NotSupportForeColor = System.Drawing.Color.Empty;
            this.lblTotalExhibitorCountOfCheckinTitle.NotSupportLanClientModel = false;
            this.lblTotalExhibitorCountOfCheckinTitle.NotSupportOfflineModel = false;
            this.lblTotalExhibitorCountOfCheckinTitle.NotSupportPartialClientModel = false;
            this.lblTotalExhibitorCountOfCheckinTitle.Size = new System.Drawing.Size(44, 17);
            this.lblTotalExhibitorCountOfCheckinTitle.TabIndex = 21;
            this.lblTotalExhibitorCountOfCheckinTitle.Text = "已签到";
            this.lblTotalExhibitorCountOfCheckinTitle.ToolTipText = null;
            // 
            // lblExhibitorCheckInTitle
            // 
            this.lblExhibitorCheckInTitle.ActionBehavior = null;
            this.lblExhibitorCheckInTitle.ActionDataType = null;
            this.lblExhibitorCheckInTitle.ActionDescription = null;
            this.lblExhibitorCheckInTitle.ActionName = null;
            this.lblExhibitorCheckInTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblExhibitorCheckInTitle.AutoSize = true;
            this.lblExhibitorCheckInTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblExhibitorCheckInTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblExhibitorCheckInTitle.ForeColor = System.Drawing.Color.White;
            this.lblExhibitorCheckInTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblExhibitorCheckInTitle.IsOnlineOperation = false;
            this.lblExhibitorCheckInTitle.Location = new System.Drawing.Point(2, 8);
            this.lblExhibitorCheckInTitle.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.lblExhibitorCheckInTitle.MouseEnterBackgroundImage = null;
            this.lblExhibitorCheckInTitle.MouseEnterFont = null;
            this.lblExhibitorCheckInTitle.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.lblExhibitorCheckInTitle.Name = "lblExhibitorCheckInTitle";
            this.lblExhibitorCheckInTitle.NotSupportBackgroundImage = null;
            this.lblExhibitorCheckInTitle.NotSupportFont = null;
            this.lblExhibitorCheckInTitle.NotSupportForeColor = System.Drawing.Color.Empty;
            this.lblExhibitorCheckInTitle.NotSupportLanClientModel = false;
            this.lblExhibitorCheckInTitle.NotSupportOfflineModel = false;
            this.lblExhibitorCheckInTitle.NotSupportPartialClientModel = false;
            this.lblExhibitorCheckInTitle.Size = new System.Drawing.Size(65, 19);
            this.lblExhibitorCheckInTitle.TabIndex = 19;
            this.lblExhibitorCheckInTitle.Text = "展商签到";
            this.lblExhibitorCheckInTitle.ToolTipText = null;
            // 
            // roundPanel2
            // 
            this.roundPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(121)))), ((int)(((byte)(64)))));
            this.roundPanel2.Controls.Add(this.flowLayoutPanel10);
            this.roundPanel2.Controls.Add(this.flowLayoutPanel4);
            this.roundPanel2.Controls.Add(this.lblTotalBadgesCollectedTitle);
            this.roundPanel2.Curvature = 6;
            this.roundPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.roundPanel2.GradientBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(173)))), ((int)(((byte)(107)))));
            this.roundPanel2.GradientMode = Velraren.OnsiteClient.BaseControls.RoundPanel.LinearGradientMode.ForwardDiagonal;
            this.roundPanel2.Location = new System.Drawing.Point(507, 0);
            this.roundPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.roundPanel2.Name = "roundPanel2";
            this.roundPanel2.Opacity = 0;
            this.roundPanel2.Selected = false;
            this.roundPanel2.SelectedBorderColor = System.Drawing.Color.Empty;
            this.roundPanel2.Size = new System.Drawing.Size(164, 106);
            this.roundPanel2.TabIndex = 4;
            // 
            // flowLayoutPanel10
            // 
            this.flowLayoutPanel10.Controls.Add(this.lblTotalCertificateCountOfNotRecived);
            this.flowLayoutPanel10.Controls.Add(this.lblUnReceivedCountTitle);
            this.flowLayoutPanel10.Location = new System.Drawing.Point(2, 71);
            this.flowLayoutPanel10.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel10.Name = "flowLayoutPanel10";
            this.flowLayoutPanel10.Size = new System.Drawing.Size(161, 27);
            this.flowLayoutPanel10.TabIndex = 129;
            // 
            // lblTotalCertificateCountOfNotRecived
            // 
            this.lblTotalCertificateCountOfNotRecived.AutoSize = true;
            this.lblTotalCertificateCountOfNotRecived.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTotalCertificateCountOfNotRecived.ForeColor = System.Drawing.Color.White;
            this.lblTotalCertificateCountOfNotRecived.Location = new System.Drawing.Point(4, 0);
            this.lblTotalCertificateCountOfNotRecived.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.lblTotalCertificateCountOfNotRecived.Name = "lblTotalCertificateCountOfNotRecived";
            this.lblTotalCertificateCountOfNotRecived.Size = new System.Drawing.Size(18, 19);
            this.lblTotalCertificateCountOfNotRecived.TabIndex = 28;
            this.lblTotalCertificateCountOfNotRecived.Tag = "0";
            this.lblTotalCertificateCountOfNotRecived.Text = "0";
            this.lblTotalCertificateCountOfNotRecived.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUnReceivedCountTitle
            // 
            this.lblUnReceivedCountTitle.ActionBehavior = null;
            this.lblUnReceivedCountTitle.ActionDataType = null;
            this.lblUnReceivedCountTitle.ActionDescription = null;
            this.lblUnReceivedCountTitle.ActionName = null;
            this.lblUnReceivedCountTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUnReceivedCountTitle.AutoSize = true;
            this.lblUnReceivedCountTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUnReceivedCountTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblUnReceivedCountTitle.ForeColor = System.Drawing.Color.White;
            this.lblUnReceivedCountTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUnReceivedCountTitle.IsOnlineOperation = false;
            this.lblUnReceivedCountTitle.Location = new System.Drawing.Point(22, 1);
            this.lblUnReceivedCountTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblUnReceivedCountTitle.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.lblUnReceivedCountTitle.MouseEnterBackgroundImage = null;
            this.lblUnReceivedCountTitle.MouseEnterFont = null;
            this.lblUnReceivedCountTitle.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.lblUnReceivedCountTitle.Name = "lblUnReceivedCountTitle";
            this.lblUnReceivedCountTitle.NotSupportBackgroundImage = null;
            this.lblUnReceivedCountTitle.NotSupportFont = null;
            this.lblUnReceivedCountTitle.NotSupportForeColor = System.Drawing.Color.Empty;
            this.lblUnReceivedCountTitle.NotSupportLanClientModel = false;
            this.lblUnReceivedCountTitle.NotSupportOfflineModel = false;
            this.lblUnReceivedCountTitle.NotSupportPartialClientModel = false;
            this.lblUnReceivedCountTitle.Size = new System.Drawing.Size(44, 17);
            this.lblUnReceivedCountTitle.TabIndex = 27;
            this.lblUnReceivedCountTitle.Text = "未领证";
            this.lblUnReceivedCountTitle.ToolTipText = null;
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.lblTotalCertificateCountOfRecived);
            this.flowLayoutPanel4.Controls.Add(this.lblTotalCertificateCountOfRecivedTitle);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(0, 42);
            this.flowLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(161, 27);
            this.flowLayoutPanel4.TabIndex = 125;
            // 
            // lblTotalCertificateCountOfRecived
            // 
            this.lblTotalCertificateCountOfRecived.AutoSize = true;
            this.lblTotalCertificateCountOfRecived.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTotalCertificateCountOfRecived.ForeColor = System.Drawing.Color.White;
            this.lblTotalCertificateCountOfRecived.Location = new System.Drawing.Point(4, 0);
            this.lblTotalCertificateCountOfRecived.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.lblTotalCertificateCountOfRecived.Name = "lblTotalCertificateCountOfRecived";
            this.lblTotalCertificateCountOfRecived.Size = new System.Drawing.Size(18, 19);
            this.lblTotalCertificateCountOfRecived.TabIndex = 25;
            this.lblTotalCertificateCountOfRecived.Tag = "0";
            this.lblTotalCertificateCountOfRecived.Text = "0";
            this.lblTotalCertificateCountOfRecived.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTotalCertificateCountOfRecivedTitle
            // 
            this.lblTotalCertificateCountOfRecivedTitle.ActionBehavior = null;
            this.lblTotalCertificateCountOfRecivedTitle.ActionDataType = null;
            this.lblTotalCertificateCountOfRecivedTitle.ActionDescription = null;
            this.lblTotalCertificateCountOfRecivedTitle.ActionName = null;
            this.lblTotalCertificateCountOfRecivedTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTotalCertificateCountOfRecivedTitle.AutoSize = true;
            this.lblTotalCertificateCountOfRecivedTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTotalCertificateCountOfRecivedTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblTotalCertificateCountOfRecivedTitle.ForeColor = System.Drawing.Color.White;
            this.lblTotalCertificateCountOfRecivedTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTotalCertificateCountOfRecivedTitle.IsOnlineOperation = false;
            this.lblTotalCertificateCountOfRecivedTitle.Location = new System.Drawing.Point(22, 1);
            this.lblTotalCertificateCountOfRecivedTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTotalCertificateCountOfRecivedTitle.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.lblTotalCertificateCountOfRecivedTitle.MouseEnterBackgroundImage = null;
            this.lblTotalCertificateCountOfRecivedTitle.MouseEnterFont = null;
            this.lblTotalCertificateCountOfRecivedTitle.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.lblTotalCertificateCountOfRecivedTitle.Name = "lblTotalCertificateCountOfRecivedTitle";
            this.lblTotalCertificateCountOfRecivedTitle.NotSupportBackgroundImage = null;
            this.lblTotalCertificateCountOfRecivedTitle.NotSupportFont = null;
            this.lblTotalCertificateCountOfRecivedTitle.NotSupportForeColor = System.Drawing.Color.Empty;
            this.lblTotalCertificateCountOfRecivedTitle.NotSupportLanClientModel = false;
            this.lblTotalCertificateCountOfRecivedTitle.NotSupportOfflineModel = false;
            this.lblTotalCertificateCountOfRecivedTitle.NotSupportPartialClientModel = false;
            this.lblTotalCertificateCountOfRecivedTitle.Size = new System.Drawing.Size(44, 17);
            this.lblTotalCertificateCountOfRecivedTitle.TabIndex = 26;
            this.lblTotalCertificateCountOfRecivedTitle.Text = "已领证";
            this.lblTotalCertificateCountOfRecivedTitle.ToolTipText = null;
            // 
            // lblTotalBadgesCollectedTitle
            // 
            this.lblTotalBadgesCollectedTitle.ActionBehavior = null;
            this.lblTotalBadgesCollectedTitle.ActionDataType = null;
            this.lblTotalBadgesCollectedTitle.ActionDescription = null;
            this.lblTotalBadgesCollectedTitle.ActionName = null;
            this.lblTotalBadgesCollectedTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTotalBadgesCollectedTitle.AutoSize = true;
            this.lblTotalBadgesCollectedTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTotalBadgesCollectedTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblTotalBadgesCollectedTitle.ForeColor = System.Drawing.Color.White;
            this.lblTotalBadgesCollectedTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTotalBadgesCollectedTitle.IsOnlineOperation = false;
            this.lblTotalBadgesCollectedTitle.Location = new System.Drawing.Point(2, 8);
            this.lblTotalBadgesCollectedTitle.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.lblTotalBadgesCollectedTitle.MouseEnterBackgroundImage = null;
            this.lblTotalBadgesCollectedTitle.MouseEnterFont = null;
            this.lblTotalBadgesCollectedTitle.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.lblTotalBadgesCollectedTitle.Name = "lblTotalBadgesCollectedTitle";
            this.lblTotalBadgesCollectedTitle.NotSupportBackgroundImage = null;
            this.lblTotalBadgesCollectedTitle.NotSupportFont = null;
            this.lblTotalBadgesCollectedTitle.NotSupportForeColor = System.Drawing.Color.Empty;
            this.lblTotalBadgesCollectedTitle.NotSupportLanClientModel = false;
            this.lblTotalBadgesCollectedTitle.NotSupportOfflineModel = false;
            this.lblTotalBadgesCollectedTitle.NotSupportPartialClientModel = false;
            this.lblTotalBadgesCollectedTitle.Size = new System.Drawing.Size(79, 19);
            this.lblTotalBadgesCollectedTitle.TabIndex = 24;
            this.lblTotalBadgesCollectedTitle.Text = "总领证数量";
            this.lblTotalBadgesCollectedTitle.ToolTipText = null;
            // 
            // roundPanel3
            // 
            this.roundPanel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(73)))), ((int)(((byte)(249)))));
            this.roundPanel3.Controls.Add(this.flowLayoutPanel11);
            this.roundPanel3.Controls.Add(this.flowLayoutPanel6);
            this.roundPanel3.Controls.Add(this.lblTotalAttendeesTitle);
            this.roundPanel3.Curvature = 6;
            this.roundPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.roundPanel3.GradientBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(155)))), ((int)(((byte)(255)))));
            this.roundPanel3.GradientMode = Velraren.OnsiteClient.BaseControls.RoundPanel.LinearGradientMode.ForwardDiagonal;
            this.roundPanel3.Location = new System.Drawing.Point(675, 0);
            this.roundPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.roundPanel3.Name = "roundPanel3";
            this.roundPanel3.Opacity = 0;
            this.roundPanel3.Selected = false;
            this.roundPanel3.SelectedBorderColor = System.Drawing.Color.Empty;
            this.roundPanel3.Size = new System.Drawing.Size(164, 106);
            this.roundPanel3.TabIndex = 5;
            // 
            // flowLayoutPanel11
            // 
            this.flowLayoutPanel11.Controls.Add(this.lblTotalExhibitorMemberCountOfNotAttended);
            this.flowLayoutPanel11.Controls.Add(this.lblUnAttendedCountTitle);
            this.flowLayoutPanel11.Location = new System.Drawing.Point(0, 72);
            this.flowLayoutPanel11.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel11.Name = "flowLayoutPanel11";
            this.flowLayoutPanel11.Size = new System.Drawing.Size(161, 27);
            this.flowLayoutPanel11.TabIndex = 130;
            // 
            // lblTotalExhibitorMemberCountOfNotAttended
            // 
            this.lblTotalExhibitorMemberCountOfNotAttended.AutoSize = true;
            this.lblTotalExhibitorMemberCountOfNotAttended.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTotalExhibitorMemberCountOfNotAttended.ForeColor = System.Drawing.Color.White;
            this.lblTotalExhibitorMemberCountOfNotAttended.Location = new System.Drawing.Point(4, 0);
            this.lblTotalExhibitorMemberCountOfNotAttended.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.lblTotalExhibitorMemberCountOfNotAttended.Name = "lblTotalExhibitorMemberCountOfNotAttended";
            this.lblTotalExhibitorMemberCountOfNotAttended.Size = new System.Drawing.Size(18, 19);
            this.lblTotalExhibitorMemberCountOfNotAttended.TabIndex = 28;
            this.lblTotalExhibitorMemberCountOfNotAttended.Tag = "0";
            this.lblTotalExhibitorMemberCountOfNotAttended.Text = "0";
            this.lblTotalExhibitorMemberCountOfNotAttended.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUnAttendedCountTitle
            // 
            this.lblUnAttendedCountTitle.ActionBehavior = null;
            this.lblUnAttendedCountTitle.ActionDataType = null;
            this.lblUnAttendedCountTitle.ActionDescription = null;
            this.lblUnAttendedCountTitle.ActionName = null;
            this.lblUnAttendedCountTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUnAttendedCountTitle.AutoSize = true;
            this.lblUnAttendedCountTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUnAttendedCountTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblUnAttendedCountTitle.ForeColor = System.Drawing.Color.White;
            this.lblUnAttendedCountTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUnAttendedCountTitle.IsOnlineOperation = false;
            this.lblUnAttendedCountTitle.Location = new System.Drawing.Point(22, 1);
            this.lblUnAttendedCountTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblUnAttendedCountTitle.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.lblUnAttendedCountTitle.MouseEnterBackgroundImage = null;
            this.lblUnAttendedCountTitle.MouseEnterFont = null;
            this.lblUnAttendedCountTitle.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.lblUnAttendedCountTitle.Name = "lblUnAttendedCountTitle";
            this.lblUnAttendedCountTitle.NotSupportBackgroundImage = null;
            this.lblUnAttendedCountTitle.NotSupportFont = null;
            this.lblUnAttendedCountTitle.NotSupportForeColor = System.Drawing.Color.Empty;
            this.lblUnAttendedCountTitle.NotSupportLanClientModel = false;
            this.lblUnAttendedCountTitle.NotSupportOfflineModel = false;
            this.lblUnAttendedCountTitle.NotSupportPartialClientModel = false;
            this.lblUnAttendedCountTitle.Size = new System.Drawing.Size(44, 17);
            this.lblUnAttendedCountTitle.TabIndex = 27;
            this.lblUnAttendedCountTitle.Text = "未入场";
            this.lblUnAttendedCountTitle.ToolTipText = null;
            // 
            // flowLayoutPanel6
            // 
            this.flowLayoutPanel6.Controls.Add(this.lblTotalExhibitorMemberCountOfAttended);
            this.flowLayoutPanel6.Controls.Add(this.lblTotalExhibitorMemberCountOfAttendedTitle);
            this.flowLayoutPanel6.Location = new System.Drawing.Point(0, 42);
            this.flowLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            this.flowLayoutPanel6.Size = new System.Drawing.Size(161, 27);
            this.flowLayoutPanel6.TabIndex = 127;
            // 
            // lblTotalExhibitorMemberCountOfAttended
            // 
            this.lblTotalExhibitorMemberCountOfAttended.AutoSize = true;
            this.lblTotalExhibitorMemberCountOfAttended.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTotalExhibitorMemberCountOfAttended.ForeColor = System.Drawing.Color.White;
            this.lblTotalExhibitorMemberCountOfAttended.Location = new System.Drawing.Point(4, 0);
            this.lblTotalExhibitorMemberCountOfAttended.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.lblTotalExhibitorMemberCountOfAttended.Name = "lblTotalExhibitorMemberCountOfAttended";
            this.lblTotalExhibitorMemberCountOfAttended.Size = new System.Drawing.Size(18, 19);
            this.lblTotalExhibitorMemberCountOfAttended.TabIndex = 25;
            this.lblTotalExhibitorMemberCountOfAttended.Tag = "0";
            this.lblTotalExhibitorMemberCountOfAttended.Text = "0";
            this.lblTotalExhibitorMemberCountOfAttended.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTotalExhibitorMemberCountOfAttendedTitle
            // 
            this.lblTotalExhibitorMemberCountOfAttendedTitle.ActionBehavior = null;
            this.lblTotalExhibitorMemberCountOfAttendedTitle.ActionDataType = null;
            this.lblTotalExhibitorMemberCountOfAttendedTitle.ActionDescription = null;
            this.lblTotalExhibitorMemberCountOfAttendedTitle.ActionName = null;
            this.lblTotalExhibitorMemberCountOfAttendedTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTotalExhibitorMemberCountOfAttendedTitle.AutoSize = true;
            this.lblTotalExhibitorMemberCountOfAttendedTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalExhibitorMemberCountOfAttendedTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTotalExhibitorMemberCountOfAttendedTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblTotalExhibitorMemberCountOfAttendedTitle.ForeColor = System.Drawing.Color.White;
            this.lblTotalExhibitorMemberCountOfAttendedTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTotalExhibitorMemberCountOfAttendedTitle.IsOnlineOperation = false;
            this.lblTotalExhibitorMemberCountOfAttendedTitle.Location = new System.Drawing.Point(22, 1);
            this.lblTotalExhibitorMemberCountOfAttendedTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTotalExhibitorMemberCountOfAttendedTitle.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.lblTotalExhibitorMemberCountOfAttendedTitle.MouseEnterBackgroundImage = null;
            this.lblTotalExhibitorMemberCountOfAttendedTitle.MouseEnterFont = null;
            this.lblTotalExhibitorMemberCountOfAttendedTitle.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.lblTotalExhibitorMemberCountOfAttendedTitle.Name = "lblTotalExhibitorMemberCountOfAttendedTitle";
            this.lblTotalExhibitorMemberCountOfAttendedTitle.NotSupportBackgroundImage = null;
            this.lblTotalExhibitorMemberCountOfAttendedTitle.NotSupportFont = null;
            this.lblTotalExhibitorMemberCountOfAttendedTitle.NotSupportForeColor = System.Drawing.Color.Empty;
            this.lblTotalExhibitorMemberCountOfAttendedTitle.NotSupportLanClientModel = false;
            this.lblTotalExhibitorMemberCountOfAttendedTitle.NotSupportOfflineModel = false;
            this.lblTotalExhibitorMemberCountOfAttendedTitle.NotSupportPartialClientModel = false;
            this.lblTotalExhibitorMemberCountOfAttendedTitle.Size = new System.Drawing.Size(44, 17);
            this.lblTotalExhibitorMemberCountOfAttendedTitle.TabIndex = 26;
            this.lblTotalExhibitorMemberCountOfAttendedTitle.Text = "已入场";
            this.lblTotalExhibitorMemberCountOfAttendedTitle.ToolTipText = null;
            // 
            // lblTotalAttendeesTitle
            // 
            this.lblTotalAttendeesTitle.ActionBehavior = null;
            this.lblTotalAttendeesTitle.ActionDataType = null;
            this.lblTotalAttendeesTitle.ActionDescription = null;
            this.lblTotalAttendeesTitle.ActionName = null;
            this.lblTotalAttendeesTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTotalAttendeesTitle.AutoSize = true;
            this.lblTotalAttendeesTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTotalAttendeesTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblTotalAttendeesTitle.ForeColor = System.Drawing.Color.White;
            this.lblTotalAttendeesTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTotalAttendeesTitle.IsOnlineOperation = false;
            this.lblTotalAttendeesTitle.Location = new System.Drawing.Point(2, 8);
            this.lblTotalAttendeesTitle.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.lblTotalAttendeesTitle.MouseEnterBackgroundImage = null;
            this.lblTotalAttendeesTitle.MouseEnterFont = null;
            this.lblTotalAttendeesTitle.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.lblTotalAttendeesTitle.Name = "lblTotalAttendeesTitle";
            this.lblTotalAttendeesTitle.NotSupportBackgroundImage = null;
            this.lblTotalAttendeesTitle.NotSupportFont = null;
            this.lblTotalAttendeesTitle.NotSupportForeColor = System.Drawing.Color.Empty;
            this.lblTotalAttendeesTitle.NotSupportLanClientModel = false;
            this.lblTotalAttendeesTitle.NotSupportOfflineModel = false;
            this.lblTotalAttendeesTitle.NotSupportPartialClientModel = false;
            this.lblTotalAttendeesTitle.Size = new System.Drawing.Size(51, 19);
            this.lblTotalAttendeesTitle.TabIndex = 24;
            this.lblTotalAttendeesTitle.Text = "总入场";
            this.lblTotalAttendeesTitle.ToolTipText = null;
            // 
            // tabContainer
            // 
            this.tabContainer.Controls.Add(this.tabcheckin);
            this.tabContainer.Controls.Add(this.tabAccess);
            this.tabContainer.Controls.Add(this.taExhibitorCategory);
            this.tabContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabContainer.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabContainer.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.tabContainer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabContainer.InactiveItemBackColor = System.Drawing.Color.Transparent;
            this.tabContainer.IsBottomHighlight = true;
            this.tabContainer.ItemSize = new System.Drawing.Size(100, 35);
            this.tabContainer.Location = new System.Drawing.Point(0, 144);
            this.tabContainer.Margin = new System.Windows.Forms.Padding(0);
            this.tabContainer.Name = "tabContainer";
            this.tabContainer.Padding = new System.Drawing.Point(0, 0);
            this.tabContainer.SelectedIndex = 0;
            this.tabContainer.SelectedItemBackColor = System.Drawing.Color.White;
            this.tabContainer.SelectedItemForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.tabContainer.SelectedItemHighlightHeight = 2;
            this.tabContainer.SelectedItemHighlightWidthSameAsTextWidth = false;
            this.tabContainer.Size = new System.Drawing.Size(850, 340);
            this.tabContainer.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabContainer.TabIndex = 14;
            // 
            // tabcheckin
            // 
            this.tabcheckin.Controls.Add(this.panelDetails);
            this.tabcheckin.Location = new System.Drawing.Point(4, 39);
            this.tabcheckin.Margin = new System.Windows.Forms.Padding(0);
            this.tabcheckin.Name = "tabcheckin";
            this.tabcheckin.Size = new System.Drawing.Size(842, 297);
            this.tabcheckin.TabIndex = 0;
            this.tabcheckin.Text = "按签到点";
            this.tabcheckin.UseVisualStyleBackColor = true;
            // 
            // panelDetails
            // 
            this.panelDetails.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.panelDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelDetails.Controls.Add(this.tableLayoutPanel1);
            this.panelDetails.Curvature = 3;
            this.panelDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDetails.Location = new System.Drawing.Point(0, 0);
            this.panelDetails.Margin = new System.Windows.Forms.Padding(5, 0, 25, 0);
            this.panelDetails.Name = "panelDetails";
            this.panelDetails.Opacity = 255;
            this.panelDetails.Selected = false;
            this.panelDetails.SelectedBorderColor = System.Drawing.Color.Empty;
            this.panelDetails.Size = new System.Drawing.Size(842, 297);
            this.panelDetails.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.dgvCheckinPointStatics, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(842, 297);
            this.tableLayoutPanel1.TabIndex = 119;
            // 
            // dgvCheckinPointStatics
            // 
            this.dgvCheckinPointStatics.AllowUserToAddRows = false;
            this.dgvCheckinPointStatics.AllowUserToDeleteRows = false;
            this.dgvCheckinPointStatics.AllowUserToResizeColumns = false;
            this.dgvCheckinPointStatics.AllowUserToResizeRows = false;
            this.dgvCheckinPointStatics.BackgroundColor = System.Drawing.Color.White;
            this.dgvCheckinPointStatics.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCheckinPointStatics.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(248)))), ((int)(((byte)(250)))));
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(248)))), ((int)(((byte)(250)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(248)))), ((int)(((byte)(250)))));
            this.dgvCheckinPointStatics.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvCheckinPointStatics.ColumnHeadersHeight = 44;
            this.dgvCheckinPointStatics.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCheckinPointStatics.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheckPointName,
            this.colCheckinCount});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCheckinPointStatics.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgvCheckinPointStatics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCheckinPointStatics.EnableAutoScaleWidth = true;
            this.dgvCheckinPointStatics.EnableHeadersVisualStyles = false;
            this.dgvCheckinPointStatics.GridColor = System.Drawing.Color.White;
            this.dgvCheckinPointStatics.IsSelectedAllPage = false;
            this.dgvCheckinPointStatics.Location = new System.Drawing.Point(0, 60);
            this.dgvCheckinPointStatics.Margin = new System.Windows.Forms.Padding(0);
            this.dgvCheckinPointStatics.MultiSelect = false;
            this.dgvCheckinPointStatics.Name = "dgvCheckinPointStatics";
            this.dgvCheckinPointStatics.ReadOnly = true;
            this.dgvCheckinPointStatics.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCheckinPointStatics.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvCheckinPointStatics.RowHeadersWidth = 15;
            this.dgvCheckinPointStatics.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvCheckinPointStatics.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvCheckinPointStatics.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgvCheckinPointStatics.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvCheckinPointStatics.RowTemplate.Height = 44;
            this.dgvCheckinPointStatics.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCheckinPointStatics.ShowFirstRowTopHorizontalGrid = true;
            this.dgvCheckinPointStatics.Size = new System.Drawing.Size(842, 237);
            this.dgvCheckinPointStatics.TabIndex = 117;
            // 
            // colCheckPointName
            // 
            this.colCheckPointName.HeaderText = "签到点名称";
            this.colCheckPointName.MinimumWidth = 200;
            this.colCheckPointName.Name = "colCheckPointName";
            this.colCheckPointName.ReadOnly = true;
            this.colCheckPointName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colCheckPointName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCheckPointName.Width = 400;
            // 
            // colCheckinCount
            // 
            this.colCheckinCount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colCheckinCount.HeaderText = "已签到展商数";
            this.colCheckinCount.MinimumWidth = 9;
            this.colCheckinCount.Name = "colCheckinCount";
            this.colCheckinCount.ReadOnly = true;
            this.colCheckinCount.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colCheckinCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelExportCheckinStats);
            this.panel1.Controls.Add(this.ucSearchInput);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(842, 60);
            this.panel1.TabIndex = 118;
            // 
            // panelExportCheckinStats
            // 
            this.panelExportCheckinStats.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelExportCheckinStats.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelExportCheckinStats.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.panelExportCheckinStats.BorderType = Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.BorderAll;
            this.panelExportCheckinStats.Controls.Add(this.lblExportCheckinStats);
            this.panelExportCheckinStats.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelExportCheckinStats.Location = new System.Drawing.Point(759, 15);
            this.panelExportCheckinStats.Name = "panelExportCheckinStats";
            this.panelExportCheckinStats.Size = new System.Drawing.Size(80, 32);
            this.panelExportCheckinStats.TabIndex = 121;
            this.panelExportCheckinStats.ViewImage = null;
            this.panelExportCheckinStats.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.panelExportCheckinStats.Click += new System.EventHandler(this.lblExportCheckinStats_Click);
            // 
            // lblExportCheckinStats
            // 
            this.lblExportCheckinStats.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblExportCheckinStats.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblExportCheckinStats.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.lblExportCheckinStats.Location = new System.Drawing.Point(1, 6);
            this.lblExportCheckinStats.Name = "lblExportCheckinStats";
            this.lblExportCheckinStats.Size = new System.Drawing.Size(77, 20);
            this.lblExportCheckinStats.TabIndex = 0;
            this.lblExportCheckinStats.Text = "导出";
            this.lblExportCheckinStats.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblExportCheckinStats.Click += new System.EventHandler(this.lblExportCheckinStats_Click);
            // 
            // ucSearchInput
            // 
            this.ucSearchInput.BackColor = System.Drawing.Color.Transparent;
            this.ucSearchInput.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ucSearchInput.Location = new System.Drawing.Point(17, 15);
            this.ucSearchInput.Margin = new System.Windows.Forms.Padding(0);
            this.ucSearchInput.Name = "ucSearchInput";
            this.ucSearchInput.Size = new System.Drawing.Size(320, 30);
            this.ucSearchInput.TabIndex = 18;
            this.ucSearchInput.TipColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            this.ucSearchInput.TipFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ucSearchInput.TipText = "请输入签到点名称";
            this.ucSearchInput.TipWidth = 290;
            this.ucSearchInput.Search += new System.EventHandler<Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.SearchEventArgs>(this.ucSearchInput_Search);
            // 
            // tabAccess
            // 
            this.tabAccess.Controls.Add(tableLayoutPanel2);
            this.tabAccess.Location = new System.Drawing.Point(4, 39);
            this.tabAccess.Margin = new System.Windows.Forms.Padding(0);
            this.tabAccess.Name = "tabAccess";
            this.tabAccess.Size = new System.Drawing.Size(842, 297);
            this.tabAccess.TabIndex = 1;
            this.tabAccess.Text = "按门禁点";
            this.tabAccess.UseVisualStyleBackColor = true;
            // 
            // taExhibitorCategory
            // 
            this.taExhibitorCategory.Controls.Add(tableLayoutPanel3);
            this.taExhibitorCategory.Location = new System.Drawing.Point(4, 39);
            this.taExhibitorCategory.Margin = new System.Windows.Forms.Padding(0);
            this.taExhibitorCategory.Name = "taExhibitorCategory";
            this.taExhibitorCategory.Size = new System.Drawing.Size(842, 297);
            this.taExhibitorCategory.TabIndex = 2;
            this.taExhibitorCategory.Text = "按参展商类别";
            this.taExhibitorCategory.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.queryAll);
            this.panel3.Controls.Add(this.queryToday);
            this.panel3.Controls.Add(this.autoDrawBorderPanel1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(850, 38);
            this.panel3.TabIndex = 16;
            // 
            // queryAll
            // 
            this.queryAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.queryAll.AutoSize = true;
            this.queryAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.queryAll.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.queryAll.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.queryAll.Location = new System.Drawing.Point(441, 7);
            this.queryAll.Name = "queryAll";
            this.queryAll.Size = new System.Drawing.Size(37, 20);
            this.queryAll.TabIndex = 133;
            this.queryAll.Text = "全部";
            this.queryAll.Click += new System.EventHandler(this.queryAll_Click);
            // 
            // queryToday
            // 
            this.queryToday.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.queryToday.AutoSize = true;
            this.queryToday.Cursor = System.Windows.Forms.Cursors.Hand;
            this.queryToday.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.queryToday.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(89)))), ((int)(((byte)(89)))));
            this.queryToday.Location = new System.Drawing.Point(489, 7);
            this.queryToday.Name = "queryToday";
            this.queryToday.Size = new System.Drawing.Size(37, 20);
            this.queryToday.TabIndex = 132;
            this.queryToday.Text = "今日";
            this.queryToday.Click += new System.EventHandler(this.queryToday_Click);
            // 
            // autoDrawBorderPanel1
            // 
            this.autoDrawBorderPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.autoDrawBorderPanel1.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.autoDrawBorderPanel1.BorderColor = System.Drawing.Color.White;
            this.autoDrawBorderPanel1.BorderType = Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.BorderAll;
            this.autoDrawBorderPanel1.Controls.Add(this.label1);
            this.autoDrawBorderPanel1.Controls.Add(this.timeFrom);
            this.autoDrawBorderPanel1.Controls.Add(this.timeTo);
            this.autoDrawBorderPanel1.Location = new System.Drawing.Point(542, 0);
            this.autoDrawBorderPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.autoDrawBorderPanel1.Name = "autoDrawBorderPanel1";
            this.autoDrawBorderPanel1.Size = new System.Drawing.Size(302, 32);
            this.autoDrawBorderPanel1.TabIndex = 131;
            this.autoDrawBorderPanel1.ViewImage = null;
            this.autoDrawBorderPanel1.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(140, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 1);
            this.label1.TabIndex = 25;
            this.label1.Text = "1";
            // 
            // timeFrom
            // 
            this.timeFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.timeFrom.CalendarFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.timeFrom.CustomFormat = " ";
            this.timeFrom.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.timeFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.timeFrom.Location = new System.Drawing.Point(3, 3);
            this.timeFrom.Margin = new System.Windows.Forms.Padding(0);
            this.timeFrom.Name = "timeFrom";
            this.timeFrom.Size = new System.Drawing.Size(130, 26);
            this.timeFrom.TabIndex = 130;
            this.timeFrom.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.timeFrom.ValueChanged += new System.EventHandler(this.timeFrom_ValueChanged);
            // 
            // timeTo
            // 
            this.timeTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.timeTo.CalendarFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.timeTo.CalendarForeColor = System.Drawing.Color.Black;
            this.timeTo.CustomFormat = " ";
            this.timeTo.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.timeTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.timeTo.Location = new System.Drawing.Point(168, 3);
            this.timeTo.Margin = new System.Windows.Forms.Padding(0);
            this.timeTo.Name = "timeTo";
            this.timeTo.Size = new System.Drawing.Size(130, 26);
            this.timeTo.TabIndex = 130;
            this.timeTo.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.timeTo.ValueChanged += new System.EventHandler(this.timeTo_ValueChanged);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "xlsx";
            this.saveFileDialog.Filter = "excel文件|*.xlsx";
            // 
            // UcExhibitorStatisticsView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcExhibitorStatisticsView";
            this.Size = new System.Drawing.Size(850, 548);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckinPointAccessStatics)).EndInit();
            tableLayoutPanel2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panelExportAccessStats.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAttendeeTypeStatics)).EndInit();
            tableLayoutPanel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panelExportAtteTypeStats.ResumeLayout(false);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.autoDrawBorderTableLayoutPanel1.ResumeLayout(false);
            this.roundPanel4.ResumeLayout(false);
            this.roundPanel4.PerformLayout();
            this.flowLayoutPanel9.ResumeLayout(false);
            this.flowLayoutPanel9.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.panelAll.ResumeLayout(false);
            this.panelAll.PerformLayout();
            this.flowLayoutPanel7.ResumeLayout(false);
            this.flowLayoutPanel7.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.roundPanel1.ResumeLayout(false);
            this.roundPanel1.PerformLayout();
            this.flowLayoutPanel8.ResumeLayout(false);
            this.flowLayoutPanel8.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.roundPanel2.ResumeLayout(false);
            this.roundPanel2.PerformLayout();
            this.flowLayoutPanel10.ResumeLayout(false);
            this.flowLayoutPanel10.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.roundPanel3.ResumeLayout(false);
            this.roundPanel3.PerformLayout();
            this.flowLayoutPanel11.ResumeLayout(false);
            this.flowLayoutPanel11.PerformLayout();
            this.flowLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel6.PerformLayout();
            this.tabContainer.ResumeLayout(false);
            this.tabcheckin.ResumeLayout(false);
            this.panelDetails.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckinPointStatics)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panelExportCheckinStats.ResumeLayout(false);
            this.tabAccess.ResumeLayout(false);
            this.taExhibitorCategory.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.autoDrawBorderPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel autoDrawBorderPanel1;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel autoDrawBorderTableLayoutPanel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAttendedCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCheckPointName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCheckinCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCountOfAttendedOut;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRecordCountOfAttended;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRecordCountOfAttendedOut;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private Velraren.OnsiteClient.BaseControls.DataGridViewEx dgvAttendeeTypeStatics;
        private Velraren.OnsiteClient.BaseControls.DataGridViewEx dgvCheckinPointAccessStatics;
        private Velraren.OnsiteClient.BaseControls.DataGridViewEx dgvCheckinPointStatics;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel10;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel11;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel7;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel8;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel9;
        private System.Windows.Forms.Label label1;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel lblAllExhibitorCountTitle;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel lblExhibitor;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel lblExhibitorCheckInTitle;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel lblExhibitorMember;
        private System.Windows.Forms.Label lblExportAccessStats;
        private System.Windows.Forms.Label lblExportCheckinStats;
        private System.Windows.Forms.Label lblExportExhibitorCategoryStas;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel lblTotalAttendeesTitle;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel lblTotalBadgesCollectedTitle;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel lblTotalBadgesPrintedTitle;
        private System.Windows.Forms.Label lblTotalCertificateCountOfNotPrint;
        private System.Windows.Forms.Label lblTotalCertificateCountOfNotRecived;
        private System.Windows.Forms.Label lblTotalCertificateCountOfPrint;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel lblTotalCertificateCountOfPrintTitle;
        private System.Windows.Forms.Label lblTotalCertificateCountOfRecived;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel lblTotalCertificateCountOfRecivedTitle;
        private System.Windows.Forms.Label lblTotalExhibitorCount;
        private System.Windows.Forms.Label lblTotalExhibitorCountOfCheckin;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel lblTotalExhibitorCountOfCheckinTitle;
        private System.Windows.Forms.Label lblTotalExhibitorCountOfNotCheckin;
        private System.Windows.Forms.Label lblTotalExhibitorMemberCount;
        private System.Windows.Forms.Label lblTotalExhibitorMemberCountOfAttended;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel lblTotalExhibitorMemberCountOfAttendedTitle;
        private System.Windows.Forms.Label lblTotalExhibitorMemberCountOfNotAttended;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel lblUnAttendedCountTitle;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel lblUnCheckinCountTitle;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel lblUnPrintedCountTitle;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel lblUnReceivedCountTitle;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel5;
        private Velraren.OnsiteClient.BaseControls.RoundPanel panelAll;
        private Velraren.OnsiteClient.BaseControls.RoundPanel panelDetails;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel panelExportAccessStats;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel panelExportAtteTypeStats;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel panelExportCheckinStats;
        private System.Windows.Forms.Label queryAll;
        private System.Windows.Forms.Label queryToday;
        private Velraren.OnsiteClient.BaseControls.RoundPanel roundPanel1;
        private Velraren.OnsiteClient.BaseControls.RoundPanel roundPanel2;
        private Velraren.OnsiteClient.BaseControls.RoundPanel roundPanel3;
        private Velraren.OnsiteClient.BaseControls.RoundPanel roundPanel4;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.TabPage taExhibitorCategory;
        private System.Windows.Forms.TabPage tabAccess;
        private Velraren.OnsiteClient.BaseControls.TabControlEx tabContainer;
        private System.Windows.Forms.TabPage tabcheckin;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel tableLayoutPanelMain;
        private Velraren.OnsiteClient.BaseControls.CanClearDateTimePicker timeFrom;
        private Velraren.OnsiteClient.BaseControls.CanClearDateTimePicker timeTo;
        private Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcSearchInput ucSearchInput;
        private Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcSearchInput ucSearchInputAccess;
        private Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcSearchInput ucSearchInputExhibitorCategory;
    }
}
