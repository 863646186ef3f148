namespace Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints
{
    partial class UcCheckinPointBadgePrintList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcCheckinPointAccessList));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.tableLayoutPanelMain = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.ucSearchInput = new UcSearchInput();
            this.btnRefresh = new UcButtonEx();
            this.btnBatchDelete = new UcButtonEx();
            this.btnExport = new UcButtonEx();
            this.btnCreateCheckinPoint = new UcButtonEx();
            this.panelSelectStatus = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.lblCheckinPointClerk = new Velraren.OnsiteClient.BaseControls.CanSelectedExLabel();
            this.lblFiled = new Velraren.OnsiteClient.BaseControls.CanSelectedExLabel();
            this.lblSelectStatus = new System.Windows.Forms.Label();
            this.panelTable = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.dgvCheckinPointList = new Velraren.OnsiteClient.BaseControls.DataGridViewEx();
            this.dataGridViewCheckBoxColumnEx1 = new Velraren.OnsiteClient.BaseControls.DataGridViewCheckBoxColumnEx();
            this.dataGridViewButtonColumnEx1 = new Velraren.OnsiteClient.BaseControls.DataGridViewButtonColumnEx();
            this.dataGridViewButtonColumnEx2 = new Velraren.OnsiteClient.BaseControls.DataGridViewButtonColumnEx();
            this.dataGridViewButtonColumnEx3 = new Velraren.OnsiteClient.BaseControls.DataGridViewButtonColumnEx();
            this.dataGridViewButtonColumnEx4 = new Velraren.OnsiteClient.BaseControls.DataGridViewButtonColumnEx();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.colSelect = new Velraren.OnsiteClient.BaseControls.DataGridViewCheckBoxColumnEx();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colShow = new Velraren.OnsiteClient.BaseControls.DataGridViewButtonColumnEx();
            this.colOperation = new Velraren.OnsiteClient.BaseControls.DataGridViewButtonColumnEx();
            this.colEdit = new Velraren.OnsiteClient.BaseControls.DataGridViewButtonColumnEx();
            this.colCopy = new Velraren.OnsiteClient.BaseControls.DataGridViewButtonColumnEx();
            this.colSwitchOfflineCheckin = new Velraren.OnsiteClient.BaseControls.DataGridViewButtonColumnEx();
            this.tableLayoutPanelMain.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.panelSelectStatus.SuspendLayout();
            this.panelTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckinPointList)).BeginInit();
            this.SuspendLayout();
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "*.zip";
            this.saveFileDialog.Filter = "excel文件|*.zip";
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.panelButtons, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.panelSelectStatus, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.panelTable, 0, 2);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 4;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(880, 580);
            this.tableLayoutPanelMain.TabIndex = 0;
            this.tableLayoutPanelMain.Click += new System.EventHandler(this.space_Click);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.ucSearchInput);
            this.panelButtons.Controls.Add(this.btnRefresh);
            this.panelButtons.Controls.Add(this.btnBatchDelete);
            this.panelButtons.Controls.Add(this.btnExport);
            this.panelButtons.Controls.Add(this.btnCreateCheckinPoint);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelButtons.Location = new System.Drawing.Point(0, 0);
            this.panelButtons.Margin = new System.Windows.Forms.Padding(0);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(880, 60);
            this.panelButtons.TabIndex = 1;
            this.panelButtons.Click += new System.EventHandler(this.space_Click);
            // 
            // ucSearchInput
            // 
            this.ucSearchInput.BackColor = System.Drawing.Color.Transparent;
            this.ucSearchInput.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ucSearchInput.Location = new System.Drawing.Point(530, 12);
            this.ucSearchInput.Margin = new System.Windows.Forms.Padding(0);
            this.ucSearchInput.Name = "ucSearchInput";
            this.ucSearchInput.Size = new System.Drawing.Size(320, 32);
            this.ucSearchInput.TabIndex = 19;
            this.ucSearchInput.TipColor = System.Drawing.Color.FromArgb(191, 191, 191);
            this.ucSearchInput.TipFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ucSearchInput.TipText = "请输入展商签到点名称";
            this.ucSearchInput.TipWidth = 290;
            this.ucSearchInput.Search += new System.EventHandler<SearchEventArgs>(this.UcSearchInput_Search);
            // 
            // btnRefresh
            // 
            this.btnRefresh.ActionBehavior = null;
            this.btnRefresh.ActionDataType = null;
            this.btnRefresh.ActionDescription = null;
            this.btnRefresh.ActionName = null;
            this.btnRefresh.BackColor = System.Drawing.Color.White;
            this.btnRefresh.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.btnRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefresh.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRefresh.ForeColor = System.Drawing.Color.Black;
            this.btnRefresh.Icon = Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_refresh;
            this.btnRefresh.IconLocation = new System.Drawing.Point(12, 6);
            this.btnRefresh.IconSize = new System.Drawing.Size(16, 16);
            this.btnRefresh.IsOnlineOperation = true;
            this.btnRefresh.Location = new System.Drawing.Point(354, 16);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(0);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnRefresh.Size = new System.Drawing.Size(96, 28);
            this.btnRefresh.TabIndex = 3;
            this.btnRefresh.Title = "刷新";
            this.btnRefresh.TitleLocation = new System.Drawing.Point(32, 5);
            this.btnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // btnBatchDelete
            // 
            this.btnBatchDelete.ActionBehavior = null;
            this.btnBatchDelete.ActionDataType = null;
            this.btnBatchDelete.ActionDescription = null;
            this.btnBatchDelete.ActionName = null;
            this.btnBatchDelete.BackColor = System.Drawing.Color.White;
            this.btnBatchDelete.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.btnBatchDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBatchDelete.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnBatchDelete.ForeColor = System.Drawing.Color.Black;
            this.btnBatchDelete.Icon = Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_delete;
            this.btnBatchDelete.IconLocation = new System.Drawing.Point(12, 6);
            this.btnBatchDelete.IconSize = new System.Drawing.Size(16, 16);
            this.btnBatchDelete.IsOnlineOperation = true;
            this.btnBatchDelete.Location = new System.Drawing.Point(250, 16);
            this.btnBatchDelete.Margin = new System.Windows.Forms.Padding(0);
            this.btnBatchDelete.Name = "btnBatchDelete";
            this.btnBatchDelete.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnBatchDelete.Size = new System.Drawing.Size(96, 28);
            this.btnBatchDelete.TabIndex = 2;
            this.btnBatchDelete.Title = "批量删除";
            this.btnBatchDelete.TitleLocation = new System.Drawing.Point(32, 5);
            this.btnBatchDelete.Click += new System.EventHandler(this.BtnBatchDelete_Click);
            // 
            // btnExport
            // 
            this.btnExport.ActionBehavior = null;
            this.btnExport.ActionDataType = null;
            this.btnExport.ActionDescription = null;
            this.btnExport.ActionName = null;
            this.btnExport.BackColor = System.Drawing.Color.White;
            this.btnExport.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.btnExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExport.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnExport.ForeColor = System.Drawing.Color.Black;
            this.btnExport.Icon = Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_export_2;
            this.btnExport.IconLocation = new System.Drawing.Point(12, 6);
            this.btnExport.IconSize = new System.Drawing.Size(16, 16);
            this.btnExport.IsOnlineOperation = false;
            this.btnExport.Location = new System.Drawing.Point(146, 16);
            this.btnExport.Margin = new System.Windows.Forms.Padding(0);
            this.btnExport.Name = "btnExport";
            this.btnExport.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnExport.Size = new System.Drawing.Size(96, 28);
            this.btnExport.TabIndex = 1;
            this.btnExport.Title = "导出全部";
            this.btnExport.TitleLocation = new System.Drawing.Point(32, 5);
            this.btnExport.Click += new System.EventHandler(this.BtnExport_Click);
            // 
            // btnCreateCheckinPoint
            // 
            this.btnCreateCheckinPoint.ActionBehavior = null;
            this.btnCreateCheckinPoint.ActionDataType = null;
            this.btnCreateCheckinPoint.ActionDescription = null;
            this.btnCreateCheckinPoint.ActionName = null;
            this.btnCreateCheckinPoint.BackColor = System.Drawing.Color.White;
            this.btnCreateCheckinPoint.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.btnCreateCheckinPoint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCreateCheckinPoint.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCreateCheckinPoint.ForeColor = System.Drawing.Color.Black;
            this.btnCreateCheckinPoint.Icon = ((System.Drawing.Image)(resources.GetObject("btnCreateCheckinPoint.Icon")));
            this.btnCreateCheckinPoint.IconLocation = new System.Drawing.Point(12, 6);
            this.btnCreateCheckinPoint.IconSize = new System.Drawing.Size(16, 16);
            this.btnCreateCheckinPoint.IsOnlineOperation = true;
            this.btnCreateCheckinPoint.Location = new System.Drawing.Point(30, 16);
            this.btnCreateCheckinPoint.Margin = new System.Windows.Forms.Padding(0);
            this.btnCreateCheckinPoint.Name = "btnCreateCheckinPoint";
            this.btnCreateCheckinPoint.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCreateCheckinPoint.Size = new System.Drawing.Size(108, 28);
            this.btnCreateCheckinPoint.TabIndex = 0;
            this.btnCreateCheckinPoint.Title = "创建门禁点";
            this.btnCreateCheckinPoint.TitleLocation = new System.Drawing.Point(32, 5);
            this.btnCreateCheckinPoint.Click += new System.EventHandler(this.BtnCreateCheckinPoint_Click);
            // 
            // panelSelectStatus
            // 
            this.panelSelectStatus.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelSelectStatus.BorderColor = System.Drawing.Color.FromArgb(236, 235, 240);
            this.panelSelectStatus.BorderType = Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Bottom;
            this.panelSelectStatus.Controls.Add(this.lblCheckinPointClerk);
            this.panelSelectStatus.Controls.Add(this.lblFiled);
            this.panelSelectStatus.Controls.Add(this.lblSelectStatus);
            this.panelSelectStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSelectStatus.Location = new System.Drawing.Point(30, 60);
            this.panelSelectStatus.Margin = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.panelSelectStatus.Name = "panelSelectStatus";
            this.panelSelectStatus.Size = new System.Drawing.Size(820, 28);
            this.panelSelectStatus.TabIndex = 2;
            this.panelSelectStatus.ViewImage = null;
            this.panelSelectStatus.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblCheckinPointClerk
            // 
            this.lblCheckinPointClerk.ActionBehavior = null;
            this.lblCheckinPointClerk.ActionDataType = null;
            this.lblCheckinPointClerk.ActionDescription = null;
            this.lblCheckinPointClerk.ActionName = null;
            this.lblCheckinPointClerk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCheckinPointClerk.AutoBorderColor = false;
            this.lblCheckinPointClerk.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.lblCheckinPointClerk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCheckinPointClerk.ForeColor = System.Drawing.Color.FromArgb(149, 150, 156);
            this.lblCheckinPointClerk.Image = Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_账号互通;
            this.lblCheckinPointClerk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCheckinPointClerk.IsOnlineOperation = false;
            this.lblCheckinPointClerk.Location = new System.Drawing.Point(574, 0);
            this.lblCheckinPointClerk.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.lblCheckinPointClerk.MouseEnterBackgroundImage = null;
            this.lblCheckinPointClerk.MouseEnterFont = null;
            this.lblCheckinPointClerk.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.lblCheckinPointClerk.Name = "lblCheckinPointClerk";
            this.lblCheckinPointClerk.NotSupportBackgroundImage = null;
            this.lblCheckinPointClerk.NotSupportFont = null;
            this.lblCheckinPointClerk.NotSupportForeColor = System.Drawing.Color.Empty;
            this.lblCheckinPointClerk.NotSupportLanClientModel = false;
            this.lblCheckinPointClerk.NotSupportOfflineModel = false;
            this.lblCheckinPointClerk.NotSupportPartialClientModel = false;
            this.lblCheckinPointClerk.SelectedStateBackColor = System.Drawing.Color.Empty;
            this.lblCheckinPointClerk.SelectedStateBackgroundImage = null;
            this.lblCheckinPointClerk.SelectedStateFont = null;
            this.lblCheckinPointClerk.SelectedStateForeColor = System.Drawing.Color.Empty;
            this.lblCheckinPointClerk.SelectedStateImage = Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_账号互通;
            this.lblCheckinPointClerk.SelectGroupName = null;
            this.lblCheckinPointClerk.Size = new System.Drawing.Size(105, 16);
            this.lblCheckinPointClerk.SupportAutoCancelSelectState = true;
            this.lblCheckinPointClerk.TabIndex = 7;
            this.lblCheckinPointClerk.Text = "签到点账号互通";
            this.lblCheckinPointClerk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCheckinPointClerk.ToolTipText = null;
            this.lblCheckinPointClerk.Visible = false;
            this.lblCheckinPointClerk.Click += new System.EventHandler(this.lblCheckinPointClerk_Click);
            // 
            // lblFiled
            // 
            this.lblFiled.ActionBehavior = null;
            this.lblFiled.ActionDataType = null;
            this.lblFiled.ActionDescription = null;
            this.lblFiled.ActionName = null;
            this.lblFiled.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFiled.AutoBorderColor = false;
            this.lblFiled.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.lblFiled.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFiled.ForeColor = System.Drawing.Color.FromArgb(149, 150, 156);
            this.lblFiled.Image = Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_delete_gray;
            this.lblFiled.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFiled.IsOnlineOperation = false;
            this.lblFiled.Location = new System.Drawing.Point(722, -1);
            this.lblFiled.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.lblFiled.MouseEnterBackgroundImage = null;
            this.lblFiled.MouseEnterFont = null;
            this.lblFiled.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.lblFiled.Name = "lblFiled";
            this.lblFiled.NotSupportBackgroundImage = null;
            this.lblFiled.NotSupportFont = null;
            this.lblFiled.NotSupportForeColor = System.Drawing.Color.Empty;
            this.lblFiled.NotSupportLanClientModel = false;
            this.lblFiled.NotSupportOfflineModel = false;
            this.lblFiled.NotSupportPartialClientModel = false;
            this.lblFiled.SelectedStateBackColor = System.Drawing.Color.Empty;
            this.lblFiled.SelectedStateBackgroundImage = null;
            this.lblFiled.SelectedStateFont = null;
            this.lblFiled.SelectedStateForeColor = System.Drawing.Color.Empty;
            this.lblFiled.SelectedStateImage = Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_delete_gray;
            this.lblFiled.SelectGroupName = null;
            this.lblFiled.Size = new System.Drawing.Size(85, 16);
            this.lblFiled.SupportAutoCancelSelectState = true;
            this.lblFiled.TabIndex = 6;
            this.lblFiled.Text = "归档 {0}";
            this.lblFiled.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFiled.ToolTipText = null;
            this.lblFiled.Visible = false;
            this.lblFiled.Click += new System.EventHandler(this.LblFiled_Click);
            // 
            // lblSelectStatus
            // 
            this.lblSelectStatus.AutoSize = true;
            this.lblSelectStatus.ForeColor = System.Drawing.Color.FromArgb(206, 207, 211);
            this.lblSelectStatus.Location = new System.Drawing.Point(1, -2);
            this.lblSelectStatus.Name = "lblSelectStatus";
            this.lblSelectStatus.Size = new System.Drawing.Size(82, 17);
            this.lblSelectStatus.TabIndex = 3;
            this.lblSelectStatus.Text = "共0个，已选0";
            // 
            // panelTable
            // 
            this.panelTable.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelTable.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.panelTable.Controls.Add(this.dgvCheckinPointList);
            this.panelTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTable.Location = new System.Drawing.Point(30, 88);
            this.panelTable.Margin = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.panelTable.Name = "panelTable";
            this.panelTable.Size = new System.Drawing.Size(820, 418);
            this.panelTable.TabIndex = 3;
            this.panelTable.ViewImage = null;
            this.panelTable.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dgvCheckinPointList
            // 
            this.dgvCheckinPointList.AllowUserToAddRows = false;
            this.dgvCheckinPointList.AllowUserToDeleteRows = false;
            this.dgvCheckinPointList.AllowUserToResizeColumns = false;
            this.dgvCheckinPointList.AllowUserToResizeRows = false;
            this.dgvCheckinPointList.BackgroundColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.dgvCheckinPointList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCheckinPointList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvCheckinPointList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(127, 127, 127);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(127, 127, 127);
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCheckinPointList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCheckinPointList.ColumnHeadersHeight = 44;
            this.dgvCheckinPointList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCheckinPointList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelect,
            this.colName,
            this.colShow,
            this.colOperation,
            this.colEdit,
            this.colCopy,
            this.colSwitchOfflineCheckin});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCheckinPointList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCheckinPointList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCheckinPointList.EnableAutoScaleWidth = true;
            this.dgvCheckinPointList.EnableHeadersVisualStyles = false;
            this.dgvCheckinPointList.GridColor = System.Drawing.Color.FromArgb(236, 235, 240);
            this.dgvCheckinPointList.IsSelectedAllPage = false;
            this.dgvCheckinPointList.Location = new System.Drawing.Point(0, 0);
            this.dgvCheckinPointList.Margin = new System.Windows.Forms.Padding(0);
            this.dgvCheckinPointList.MultiSelect = false;
            this.dgvCheckinPointList.Name = "dgvCheckinPointList";
            this.dgvCheckinPointList.ReadOnly = true;
            this.dgvCheckinPointList.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCheckinPointList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvCheckinPointList.RowHeadersVisible = false;
            this.dgvCheckinPointList.RowHeadersWidth = 50;
            this.dgvCheckinPointList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvCheckinPointList.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvCheckinPointList.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.dgvCheckinPointList.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvCheckinPointList.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgvCheckinPointList.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.dgvCheckinPointList.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvCheckinPointList.RowTemplate.Height = 64;
            this.dgvCheckinPointList.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCheckinPointList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCheckinPointList.ShowFirstRowTopHorizontalGrid = true;
            this.dgvCheckinPointList.Size = new System.Drawing.Size(820, 418);
            this.dgvCheckinPointList.TabIndex = 9;
            this.dgvCheckinPointList.CellButtonClick += new System.EventHandler<System.Windows.Forms.DataGridViewCellMouseEventArgs>(this.DgvCheckinPointList_CellButtonClick);
            this.dgvCheckinPointList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvCheckinPointList_CellContentClick);
            this.dgvCheckinPointList.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvCheckinPointList_CellMouseEnter);
            this.dgvCheckinPointList.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvCheckinPointList_CellMouseLeave);
            this.dgvCheckinPointList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCheckinPointList_CellValueChanged);
            this.dgvCheckinPointList.Click += new System.EventHandler(this.space_Click);
            // 
            // dataGridViewCheckBoxColumnEx1
            // 
            this.dataGridViewCheckBoxColumnEx1.CheckedImage = ((System.Drawing.Image)(resources.GetObject("dataGridViewCheckBoxColumnEx1.CheckedImage")));
            this.dataGridViewCheckBoxColumnEx1.Frozen = true;
            this.dataGridViewCheckBoxColumnEx1.HeaderText = "";
            this.dataGridViewCheckBoxColumnEx1.IsAllChecked = false;
            this.dataGridViewCheckBoxColumnEx1.MinimumWidth = 9;
            this.dataGridViewCheckBoxColumnEx1.Name = "dataGridViewCheckBoxColumnEx1";
            this.dataGridViewCheckBoxColumnEx1.ThreeStateImage = ((System.Drawing.Image)(resources.GetObject("dataGridViewCheckBoxColumnEx1.ThreeStateImage")));
            this.dataGridViewCheckBoxColumnEx1.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("dataGridViewCheckBoxColumnEx1.UncheckedImage")));
            this.dataGridViewCheckBoxColumnEx1.Width = 20;
            // 
            // dataGridViewButtonColumnEx1
            // 
            this.dataGridViewButtonColumnEx1.ButtonBackColor = System.Drawing.Color.White;
            this.dataGridViewButtonColumnEx1.ButtonBorderColor = System.Drawing.Color.Empty;
            this.dataGridViewButtonColumnEx1.ButtonFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dataGridViewButtonColumnEx1.ButtonForeColor = System.Drawing.Color.Black;
            this.dataGridViewButtonColumnEx1.ButtonImage = Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_预览;
            this.dataGridViewButtonColumnEx1.ButtonSize = new System.Drawing.Size(100, 30);
            this.dataGridViewButtonColumnEx1.ButtonText = "账号";
            this.dataGridViewButtonColumnEx1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dataGridViewButtonColumnEx1.Frozen = true;
            this.dataGridViewButtonColumnEx1.HeaderText = "签到点账号";
            this.dataGridViewButtonColumnEx1.ImageSize = new System.Drawing.Size(14, 14);
            this.dataGridViewButtonColumnEx1.MinimumWidth = 9;
            this.dataGridViewButtonColumnEx1.Name = "dataGridViewButtonColumnEx1";
            this.dataGridViewButtonColumnEx1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewButtonColumnEx1.Width = 150;
            // 
            // dataGridViewButtonColumnEx2
            // 
            this.dataGridViewButtonColumnEx2.ButtonBackColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.dataGridViewButtonColumnEx2.ButtonBorderColor = System.Drawing.Color.Empty;
            this.dataGridViewButtonColumnEx2.ButtonFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dataGridViewButtonColumnEx2.ButtonForeColor = System.Drawing.Color.White;
            this.dataGridViewButtonColumnEx2.ButtonImage = Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_checkin;
            this.dataGridViewButtonColumnEx2.ButtonSize = new System.Drawing.Size(104, 30);
            this.dataGridViewButtonColumnEx2.ButtonText = "立即签到";
            this.dataGridViewButtonColumnEx2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dataGridViewButtonColumnEx2.Frozen = true;
            this.dataGridViewButtonColumnEx2.HeaderText = "操作";
            this.dataGridViewButtonColumnEx2.ImageSize = new System.Drawing.Size(14, 14);
            this.dataGridViewButtonColumnEx2.MinimumWidth = 9;
            this.dataGridViewButtonColumnEx2.Name = "dataGridViewButtonColumnEx2";
            this.dataGridViewButtonColumnEx2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewButtonColumnEx2.Width = 120;
            // 
            // dataGridViewButtonColumnEx3
            // 
            this.dataGridViewButtonColumnEx3.ButtonBackColor = System.Drawing.Color.White;
            this.dataGridViewButtonColumnEx3.ButtonBorderColor = System.Drawing.Color.Empty;
            this.dataGridViewButtonColumnEx3.ButtonFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dataGridViewButtonColumnEx3.ButtonForeColor = System.Drawing.Color.Black;
            this.dataGridViewButtonColumnEx3.ButtonImage = Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_edit;
            this.dataGridViewButtonColumnEx3.ButtonSize = new System.Drawing.Size(65, 30);
            this.dataGridViewButtonColumnEx3.ButtonText = "设置";
            this.dataGridViewButtonColumnEx3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dataGridViewButtonColumnEx3.Frozen = true;
            this.dataGridViewButtonColumnEx3.HeaderText = "";
            this.dataGridViewButtonColumnEx3.ImageSize = new System.Drawing.Size(14, 14);
            this.dataGridViewButtonColumnEx3.MinimumWidth = 9;
            this.dataGridViewButtonColumnEx3.Name = "dataGridViewButtonColumnEx3";
            this.dataGridViewButtonColumnEx3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewButtonColumnEx3.Width = 65;
            // 
            // dataGridViewButtonColumnEx4
            // 
            this.dataGridViewButtonColumnEx4.ButtonBackColor = System.Drawing.Color.White;
            this.dataGridViewButtonColumnEx4.ButtonBorderColor = System.Drawing.Color.Empty;
            this.dataGridViewButtonColumnEx4.ButtonFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dataGridViewButtonColumnEx4.ButtonForeColor = System.Drawing.Color.Black;
            this.dataGridViewButtonColumnEx4.ButtonImage = Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_copy;
            this.dataGridViewButtonColumnEx4.ButtonSize = new System.Drawing.Size(65, 30);
            this.dataGridViewButtonColumnEx4.ButtonText = "复制";
            this.dataGridViewButtonColumnEx4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dataGridViewButtonColumnEx4.Frozen = true;
            this.dataGridViewButtonColumnEx4.HeaderText = "";
            this.dataGridViewButtonColumnEx4.ImageSize = new System.Drawing.Size(14, 14);
            this.dataGridViewButtonColumnEx4.MinimumWidth = 9;
            this.dataGridViewButtonColumnEx4.Name = "dataGridViewButtonColumnEx4";
            this.dataGridViewButtonColumnEx4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewButtonColumnEx4.Width = 65;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.Frozen = true;
            this.dataGridViewImageColumn1.HeaderText = "Column1";
            this.dataGridViewImageColumn1.Image = Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_switch_close;
            this.dataGridViewImageColumn1.MinimumWidth = 9;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Width = 175;
            // 
            // colSelect
            // 
            this.colSelect.CheckedImage = ((System.Drawing.Image)(resources.GetObject("colSelect.CheckedImage")));
            this.colSelect.Frozen = true;
            this.colSelect.HeaderText = "";
            this.colSelect.IsAllChecked = false;
            this.colSelect.MinimumWidth = 9;
            this.colSelect.Name = "colSelect";
            this.colSelect.ReadOnly = true;
            this.colSelect.ThreeStateImage = ((System.Drawing.Image)(resources.GetObject("colSelect.ThreeStateImage")));
            this.colSelect.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("colSelect.UncheckedImage")));
            this.colSelect.Width = 20;
            // 
            // colName
            // 
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.colName.DefaultCellStyle = dataGridViewCellStyle5;
            this.colName.Frozen = true;
            this.colName.HeaderText = "门禁点";
            this.colName.MinimumWidth = 9;
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colName.Width = 300;
            // 
            // colShow
            // 
            this.colShow.ButtonBackColor = System.Drawing.Color.White;
            this.colShow.ButtonBorderColor = System.Drawing.Color.Empty;
            this.colShow.ButtonFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.colShow.ButtonForeColor = System.Drawing.Color.Black;
            this.colShow.ButtonImage = Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_预览;
            this.colShow.ButtonSize = new System.Drawing.Size(150, 30);
            this.colShow.ButtonText = "账号";
            this.colShow.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.colShow.DefaultCellStyle = dataGridViewCellStyle6;
            this.colShow.Frozen = true;
            this.colShow.HeaderText = "门禁点账号";
            this.colShow.ImageSize = new System.Drawing.Size(14, 14);
            this.colShow.MinimumWidth = 9;
            this.colShow.Name = "colShow";
            this.colShow.ReadOnly = true;
            this.colShow.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colShow.Width = 200;
            // 
            // colOperation
            // 
            this.colOperation.ButtonBackColor = System.Drawing.Color.FromArgb(32, 97, 230);
            this.colOperation.ButtonBorderColor = System.Drawing.Color.Empty;
            this.colOperation.ButtonFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.colOperation.ButtonForeColor = System.Drawing.Color.White;
            this.colOperation.ButtonImage = Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_checkin;
            this.colOperation.ButtonSize = new System.Drawing.Size(100, 32);
            this.colOperation.ButtonText = "立即入场";
            this.colOperation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.colOperation.Frozen = true;
            this.colOperation.HeaderText = "操作";
            this.colOperation.ImageSize = new System.Drawing.Size(14, 14);
            this.colOperation.MinimumWidth = 9;
            this.colOperation.Name = "colOperation";
            this.colOperation.ReadOnly = true;
            this.colOperation.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colOperation.Width = 120;
            // 
            // colEdit
            // 
            this.colEdit.ButtonBackColor = System.Drawing.Color.White;
            this.colEdit.ButtonBorderColor = System.Drawing.Color.Empty;
            this.colEdit.ButtonFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.colEdit.ButtonForeColor = System.Drawing.Color.Black;
            this.colEdit.ButtonImage = Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_edit;
            this.colEdit.ButtonSize = new System.Drawing.Size(100, 32);
            this.colEdit.ButtonText = "设置";
            this.colEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.colEdit.Frozen = true;
            this.colEdit.HeaderText = "";
            this.colEdit.ImageSize = new System.Drawing.Size(14, 14);
            this.colEdit.MinimumWidth = 9;
            this.colEdit.Name = "colEdit";
            this.colEdit.ReadOnly = true;
            this.colEdit.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // colCopy
            // 
            this.colCopy.ButtonBackColor = System.Drawing.Color.White;
            this.colCopy.ButtonBorderColor = System.Drawing.Color.Empty;
            this.colCopy.ButtonFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.colCopy.ButtonForeColor = System.Drawing.Color.Black;
            this.colCopy.ButtonImage = Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_copy;
            this.colCopy.ButtonSize = new System.Drawing.Size(100, 32);
            this.colCopy.ButtonText = "复制";
            this.colCopy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.colCopy.Frozen = true;
            this.colCopy.HeaderText = "";
            this.colCopy.ImageSize = new System.Drawing.Size(14, 14);
            this.colCopy.MinimumWidth = 9;
            this.colCopy.Name = "colCopy";
            this.colCopy.ReadOnly = true;
            this.colCopy.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // colSwitchOfflineCheckin
            // 
            this.colSwitchOfflineCheckin.ButtonBackColor = System.Drawing.Color.White;
            this.colSwitchOfflineCheckin.ButtonBorderColor = System.Drawing.Color.Empty;
            this.colSwitchOfflineCheckin.ButtonFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.colSwitchOfflineCheckin.ButtonForeColor = System.Drawing.Color.Black;
            this.colSwitchOfflineCheckin.ButtonImage = Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_switch_close;
            this.colSwitchOfflineCheckin.ButtonSize = new System.Drawing.Size(20, 30);
            this.colSwitchOfflineCheckin.ButtonText = "离线扫码";
            this.colSwitchOfflineCheckin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.colSwitchOfflineCheckin.Frozen = true;
            this.colSwitchOfflineCheckin.HeaderText = "";
            this.colSwitchOfflineCheckin.ImageSize = new System.Drawing.Size(40, 22);
            this.colSwitchOfflineCheckin.MinimumWidth = 9;
            this.colSwitchOfflineCheckin.Name = "colSwitchOfflineCheckin";
            this.colSwitchOfflineCheckin.ReadOnly = true;
            this.colSwitchOfflineCheckin.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colSwitchOfflineCheckin.Visible = false;
            this.colSwitchOfflineCheckin.Width = 20;
            // 
            // UcCheckinPointBadgePrintList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcCheckinPointAccessList";
            this.Size = new System.Drawing.Size(880, 580);
            this.Load += new System.EventHandler(this.UcCheckinPointList_Load);
            this.Click += new System.EventHandler(this.space_Click);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.panelSelectStatus.ResumeLayout(false);
            this.panelSelectStatus.PerformLayout();
            this.panelTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckinPointList)).EndInit();
            this.ResumeLayout(false);
        }

        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.Panel panelButtons;
        private UcButtonEx btnCreateCheckinPoint;
        private UcButtonEx btnExport;
        private UcButtonEx btnBatchDelete;
        private UcButtonEx btnRefresh;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel panelSelectStatus;
        private System.Windows.Forms.Label lblSelectStatus;
        private Velraren.OnsiteClient.BaseControls.CanSelectedExLabel lblFiled;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel panelTable;
        private Velraren.OnsiteClient.BaseControls.DataGridViewEx dgvCheckinPointList;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private Velraren.OnsiteClient.BaseControls.CanSelectedExLabel lblCheckinPointClerk;
        private Velraren.OnsiteClient.BaseControls.DataGridViewCheckBoxColumnEx dataGridViewCheckBoxColumnEx1;
        private Velraren.OnsiteClient.BaseControls.DataGridViewButtonColumnEx dataGridViewButtonColumnEx1;
        private Velraren.OnsiteClient.BaseControls.DataGridViewButtonColumnEx dataGridViewButtonColumnEx2;
        private Velraren.OnsiteClient.BaseControls.DataGridViewButtonColumnEx dataGridViewButtonColumnEx3;
        private Velraren.OnsiteClient.BaseControls.DataGridViewButtonColumnEx dataGridViewButtonColumnEx4;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private UcSearchInput ucSearchInput;
        private Velraren.OnsiteClient.BaseControls.DataGridViewCheckBoxColumnEx colSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private Velraren.OnsiteClient.BaseControls.DataGridViewButtonColumnEx colShow;
        private Velraren.OnsiteClient.BaseControls.DataGridViewButtonColumnEx colOperation;
        private Velraren.OnsiteClient.BaseControls.DataGridViewButtonColumnEx colEdit;
        private Velraren.OnsiteClient.BaseControls.DataGridViewButtonColumnEx colCopy;
        private Velraren.OnsiteClient.BaseControls.DataGridViewButtonColumnEx colSwitchOfflineCheckin;
    }
}
