namespace Velraren.OnsiteClient.WinformApp.UserControls.Attendees
{
    partial class SubUcOfflineAttendeeListView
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubUcOfflineAttendeeListView));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelSelectStatus = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.cbPrintStatus = new System.Windows.Forms.ComboBox();
            this.flowPanelBvents = new System.Windows.Forms.FlowLayoutPanel();
            this.lblPrintStatus = new System.Windows.Forms.Label();
            this.lblSelectStatus = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.ucSearchInput = new Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcSearchInput();
            this.tableLayoutPanelMain = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel();
            this.panelTable = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.dgvOfflineAttendeeList = new Velraren.OnsiteClient.BaseControls.DataGridViewEx();
            this.colSelect = new Velraren.OnsiteClient.BaseControls.DataGridViewCheckBoxColumnEx();
            this.colCheckinCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelSelectStatus.SuspendLayout();
            this.flowPanelBvents.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            this.panelTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOfflineAttendeeList)).BeginInit();
            this.SuspendLayout();
            // 
            // panelSelectStatus
            // 
            this.panelSelectStatus.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelSelectStatus.BorderColor = System.Drawing.Color.FromArgb(236, 235, 240);
            this.panelSelectStatus.BorderType = Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Bottom;
            this.panelSelectStatus.Controls.Add(this.flowPanelBvents);
            this.panelSelectStatus.Controls.Add(this.lblSelectStatus);
            this.panelSelectStatus.Controls.Add(this.flowLayoutPanel1);
            this.panelSelectStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSelectStatus.Location = new System.Drawing.Point(30, 0);
            this.panelSelectStatus.Margin = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.panelSelectStatus.Name = "panelSelectStatus";
            this.panelSelectStatus.Size = new System.Drawing.Size(820, 45);
            this.panelSelectStatus.TabIndex = 2;
            this.panelSelectStatus.ViewImage = null;
            this.panelSelectStatus.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // cbPrintStatus
            // 
            this.cbPrintStatus.FormattingEnabled = true;
            this.cbPrintStatus.Location = new System.Drawing.Point(65, 6);
            this.cbPrintStatus.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.cbPrintStatus.Name = "cbPrintStatus";
            this.cbPrintStatus.Size = new System.Drawing.Size(121, 25);
            this.cbPrintStatus.TabIndex = 6;
            // 
            // flowPanelBvents
            // 
            this.flowPanelBvents.BackColor = System.Drawing.Color.Transparent;
            this.flowPanelBvents.Controls.Add(this.lblPrintStatus);
            this.flowPanelBvents.Controls.Add(this.cbPrintStatus);
            this.flowPanelBvents.Location = new System.Drawing.Point(376, 4);
            this.flowPanelBvents.Name = "flowPanelBvents";
            this.flowPanelBvents.Size = new System.Drawing.Size(204, 39);
            this.flowPanelBvents.TabIndex = 5;
            // 
            // lblPrintStatus
            // 
            this.lblPrintStatus.AutoSize = true;
            this.lblPrintStatus.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblPrintStatus.Location = new System.Drawing.Point(3, 10);
            this.lblPrintStatus.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.lblPrintStatus.Name = "lblPrintStatus";
            this.lblPrintStatus.Size = new System.Drawing.Size(56, 17);
            this.lblPrintStatus.TabIndex = 0;
            this.lblPrintStatus.Text = "打印状态";
            // 
            // lblSelectStatus
            // 
            this.lblSelectStatus.AutoSize = true;
            this.lblSelectStatus.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblSelectStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSelectStatus.Location = new System.Drawing.Point(1, 13);
            this.lblSelectStatus.Name = "lblSelectStatus";
            this.lblSelectStatus.Size = new System.Drawing.Size(94, 17);
            this.lblSelectStatus.TabIndex = 3;
            this.lblSelectStatus.Text = "共0人，已选0人";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.ucSearchInput);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(586, 4);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(236, 38);
            this.flowLayoutPanel1.TabIndex = 4;
            // 
            // ucSearchInput
            // 
            this.ucSearchInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucSearchInput.BackColor = System.Drawing.Color.Transparent;
            this.ucSearchInput.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ucSearchInput.Location = new System.Drawing.Point(9, 5);
            this.ucSearchInput.Margin = new System.Windows.Forms.Padding(0, 5, 6, 0);
            this.ucSearchInput.Name = "ucSearchInput";
            this.ucSearchInput.Size = new System.Drawing.Size(221, 30);
            this.ucSearchInput.TabIndex = 6;
            this.ucSearchInput.TipColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.ucSearchInput.TipFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ucSearchInput.TipText = "搜索参会人手机号/邮箱/公司";
            this.ucSearchInput.TipWidth = 160;
            this.ucSearchInput.Search += new System.EventHandler<Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.SearchEventArgs>(this.UcSearchInput_SearchAsync);
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.panelSelectStatus, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.panelTable, 0, 1);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 3;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(880, 465);
            this.tableLayoutPanelMain.TabIndex = 1;
            // 
            // panelTable
            // 
            this.panelTable.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.panelTable.BorderColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.panelTable.Controls.Add(this.dgvOfflineAttendeeList);
            this.panelTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTable.Location = new System.Drawing.Point(30, 45);
            this.panelTable.Margin = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.panelTable.Name = "panelTable";
            this.panelTable.Size = new System.Drawing.Size(820, 345);
            this.panelTable.TabIndex = 3;
            this.panelTable.ViewImage = null;
            this.panelTable.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dgvOfflineAttendeeList
            // 
            this.dgvOfflineAttendeeList.AllowUserToAddRows = false;
            this.dgvOfflineAttendeeList.AllowUserToDeleteRows = false;
            this.dgvOfflineAttendeeList.AllowUserToResizeColumns = false;
            this.dgvOfflineAttendeeList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvOfflineAttendeeList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvOfflineAttendeeList.BackgroundColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.dgvOfflineAttendeeList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvOfflineAttendeeList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvOfflineAttendeeList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(127, 127, 127, 127);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvOfflineAttendeeList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvOfflineAttendeeList.ColumnHeadersHeight = 44;
            this.dgvOfflineAttendeeList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvOfflineAttendeeList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelect,
            this.colCheckinCode});
            this.dgvOfflineAttendeeList.Cursor = System.Windows.Forms.Cursors.Default;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvOfflineAttendeeList.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvOfflineAttendeeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOfflineAttendeeList.EnableAutoScaleWidth = true;
            this.dgvOfflineAttendeeList.EnableHeadersVisualStyles = false;
            this.dgvOfflineAttendeeList.GridColor = System.Drawing.Color.FromArgb(236, 235, 240);
            this.dgvOfflineAttendeeList.IsSelectedAllPage = false;
            this.dgvOfflineAttendeeList.Location = new System.Drawing.Point(0, 0);
            this.dgvOfflineAttendeeList.Margin = new System.Windows.Forms.Padding(0);
            this.dgvOfflineAttendeeList.MultiSelect = false;
            this.dgvOfflineAttendeeList.Name = "dgvOfflineAttendeeList";
            this.dgvOfflineAttendeeList.ReadOnly = true;
            this.dgvOfflineAttendeeList.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvOfflineAttendeeList.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvOfflineAttendeeList.RowHeadersVisible = false;
            this.dgvOfflineAttendeeList.RowHeadersWidth = 50;
            this.dgvOfflineAttendeeList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvOfflineAttendeeList.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvOfflineAttendeeList.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.dgvOfflineAttendeeList.RowTemplate.Height = 44;
            this.dgvOfflineAttendeeList.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvOfflineAttendeeList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOfflineAttendeeList.ShowFirstRowTopHorizontalGrid = false;
            this.dgvOfflineAttendeeList.Size = new System.Drawing.Size(820, 345);
            this.dgvOfflineAttendeeList.TabIndex = 9;
            this.dgvOfflineAttendeeList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAttendeeList_CellContentClick);
            this.dgvOfflineAttendeeList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAttendeeList_CellValueChanged);
            this.dgvOfflineAttendeeList.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.DgvCheckinPointList_RowPostPaint);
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
            this.colSelect.Width = 30;
            // 
            // colCheckinCode
            // 
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.colCheckinCode.DefaultCellStyle = dataGridViewCellStyle6;
            this.colCheckinCode.Frozen = true;
            this.colCheckinCode.HeaderText = "签到码";
            this.colCheckinCode.MinimumWidth = 9;
            this.colCheckinCode.Name = "colCheckinCode";
            this.colCheckinCode.ReadOnly = true;
            this.colCheckinCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCheckinCode.Width = 175;
            // 
            // SubUcOfflineAttendeeListView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "SubUcOfflineAttendeeListView";
            this.Size = new System.Drawing.Size(880, 465);
            this.Load += new System.EventHandler(this.SubUcAttendeeListView_Load);
            this.panelSelectStatus.ResumeLayout(false);
            this.panelSelectStatus.PerformLayout();
            this.flowPanelBvents.ResumeLayout(false);
            this.flowPanelBvents.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.panelTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOfflineAttendeeList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel panelSelectStatus;
        private System.Windows.Forms.Label lblSelectStatus;
        private Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcSearchInput ucSearchInput;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel tableLayoutPanelMain;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel panelTable;
        private System.Windows.Forms.Label lblPrintStatus;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowPanelBvents;
        private Velraren.OnsiteClient.BaseControls.DataGridViewEx dgvOfflineAttendeeList;
        private Velraren.OnsiteClient.BaseControls.DataGridViewCheckBoxColumnEx colSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCheckinCode;
        private System.Windows.Forms.ComboBox cbPrintStatus;
    }
}
