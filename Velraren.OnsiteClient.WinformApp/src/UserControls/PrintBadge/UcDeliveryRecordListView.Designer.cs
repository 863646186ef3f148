using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.WinformApp.Properties;

namespace Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
	partial class UcDeliveryRecordListView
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

		#region Component Designer generated code

		/// <summary> 
		/// 设计器支持所需的方法 - 不要修改
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.tableLayoutPanelMain = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel();
			this.panelTable = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
			this.dgv = new Velraren.OnsiteClient.BaseControls.DataGridViewEx();
			this.colOperation = new System.Windows.Forms.DataGridViewLinkColumn();
			this.colAttendeeFullName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCheckPointName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCheckInTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDeviceId = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDirection = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCheckinCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colAttendeeMobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colAttendeeCompany = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colAttendeeEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.autoDrawBorderPanel1 = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
			this.lblTotalCount = new System.Windows.Forms.Label();
			this.flowPanelTopMenu = new System.Windows.Forms.FlowLayoutPanel();
			this.btnResetCondition = new System.Windows.Forms.Label();
			this.lblScreen = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
			this.ucSearchInput = new Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcSearchInput();
			this.tableLayoutPanelMain.SuspendLayout();
			this.panelTable.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
			this.autoDrawBorderPanel1.SuspendLayout();
			this.flowPanelTopMenu.SuspendLayout();
			this.SuspendLayout();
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
			this.dgv.BackgroundColor = System.Drawing.Color.FromArgb(252,252,252);
			this.dgv.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgv.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
			this.dgv.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(252,252,252);
			dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(127,127,127);
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(252,252,252);
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(127,127,127);
			this.dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgv.ColumnHeadersHeight = 44;
			this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colOperation,
			this.colAttendeeFullName,
			this.colCheckPointName,
			this.colCheckInTime,
			this.colDeviceId,
			this.colDirection,
			this.colCount,
			this.colCheckinCode,
			this.colAttendeeMobile,
			this.colAttendeeCompany,
			this.colAttendeeEmail});
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(252,252,252);
			dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(252,252,252);
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgv.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgv.EnableAutoScaleWidth = true;
			this.dgv.EnableHeadersVisualStyles = false;
			this.dgv.GridColor = System.Drawing.Color.FromArgb(236,235,240);
			this.dgv.IsSelectedAllPage = false;
			this.dgv.Location = new System.Drawing.Point(0, 0);
			this.dgv.Margin = new System.Windows.Forms.Padding(0);
			this.dgv.MultiSelect = false;
			this.dgv.Name = "dgv";
			this.dgv.ReadOnly = true;
			this.dgv.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(252,252,252);
			dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(252,252,252);
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dgv.RowHeadersVisible = false;
			this.dgv.RowHeadersWidth = 50;
			this.dgv.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dgv.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(252,252,252);
			this.dgv.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.dgv.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
			this.dgv.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(252,252,252);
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
			// colOperation
			// 
			this.colOperation.ActiveLinkColor = System.Drawing.Color.FromArgb(75,101,175);
			this.colOperation.Frozen = true;
			this.colOperation.HeaderText = "";
			this.colOperation.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.colOperation.LinkColor = System.Drawing.Color.FromArgb(75,101,175);
			this.colOperation.MinimumWidth = 9;
			this.colOperation.Name = "colOperation";
			this.colOperation.ReadOnly = true;
			this.colOperation.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colOperation.Text = "详情";
			this.colOperation.VisitedLinkColor = System.Drawing.Color.FromArgb(75,101,175);
			this.colOperation.Width = 82;
			// 
			// colAttendeeFullName
			// 
			this.colAttendeeFullName.Frozen = true;
			this.colAttendeeFullName.HeaderText = "姓名";
			this.colAttendeeFullName.MinimumWidth = 9;
			this.colAttendeeFullName.Name = "colAttendeeFullName";
			this.colAttendeeFullName.ReadOnly = true;
			this.colAttendeeFullName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colAttendeeFullName.Width = 132;
			// 
			// colCheckPointName
			// 
			this.colCheckPointName.HeaderText = "签到点名称";
			this.colCheckPointName.MinimumWidth = 9;
			this.colCheckPointName.Name = "colCheckPointName";
			this.colCheckPointName.ReadOnly = true;
			this.colCheckPointName.Width = 132;
			// 
			// colCheckInTime
			// 
			this.colCheckInTime.HeaderText = "核销时间";
			this.colCheckInTime.MinimumWidth = 9;
			this.colCheckInTime.Name = "colCheckInTime";
			this.colCheckInTime.ReadOnly = true;
			this.colCheckInTime.Width = 244;
			// 
			// colDeviceId
			// 
			this.colDeviceId.HeaderText = "核销设备";
			this.colDeviceId.MinimumWidth = 9;
			this.colDeviceId.Name = "colDeviceId";
			this.colDeviceId.ReadOnly = true;
			this.colDeviceId.Width = 132;
			// 
			// colDirection
			// 
			this.colDirection.HeaderText = "核销方式";
			this.colDirection.MinimumWidth = 9;
			this.colDirection.Name = "colDirection";
			this.colDirection.ReadOnly = true;
			this.colDirection.Width = 132;
			// 
			// colCount
			// 
			this.colCount.HeaderText = "核销数量";
			this.colCount.MinimumWidth = 9;
			this.colCount.Name = "colCount";
			this.colCount.ReadOnly = true;
			this.colCount.Width = 132;
			// 
			// colCheckinCode
			// 
			this.colCheckinCode.HeaderText = "签到码";
			this.colCheckinCode.MinimumWidth = 9;
			this.colCheckinCode.Name = "colCheckinCode";
			this.colCheckinCode.ReadOnly = true;
			this.colCheckinCode.Width = 132;
			// 
			// colAttendeeMobile
			// 
			this.colAttendeeMobile.HeaderText = "手机号";
			this.colAttendeeMobile.MinimumWidth = 9;
			this.colAttendeeMobile.Name = "colAttendeeMobile";
			this.colAttendeeMobile.ReadOnly = true;
			this.colAttendeeMobile.Width = 132;
			// 
			// colAttendeeCompany
			// 
			this.colAttendeeCompany.HeaderText = "公司";
			this.colAttendeeCompany.MinimumWidth = 9;
			this.colAttendeeCompany.Name = "colAttendeeCompany";
			this.colAttendeeCompany.ReadOnly = true;
			this.colAttendeeCompany.Width = 132;
			// 
			// colAttendeeEmail
			// 
			this.colAttendeeEmail.HeaderText = "邮箱";
			this.colAttendeeEmail.MinimumWidth = 9;
			this.colAttendeeEmail.Name = "colAttendeeEmail";
			this.colAttendeeEmail.ReadOnly = true;
			this.colAttendeeEmail.Width = 202;
			// 
			// autoDrawBorderPanel1
			// 
			this.autoDrawBorderPanel1.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
			this.autoDrawBorderPanel1.BorderColor = System.Drawing.Color.FromArgb(236,235,240);
			this.autoDrawBorderPanel1.BorderType = Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Bottom;
			this.autoDrawBorderPanel1.Controls.Add(this.lblTotalCount);
			this.autoDrawBorderPanel1.Controls.Add(this.flowPanelTopMenu);
			this.autoDrawBorderPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.autoDrawBorderPanel1.Location = new System.Drawing.Point(3, 3);
			this.autoDrawBorderPanel1.Name = "autoDrawBorderPanel1";
			this.autoDrawBorderPanel1.Size = new System.Drawing.Size(874, 49);
			this.autoDrawBorderPanel1.TabIndex = 7;
			this.autoDrawBorderPanel1.ViewImage = null;
			this.autoDrawBorderPanel1.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
			// 
			// lblTotalCount
			// 
			this.lblTotalCount.AutoSize = true;
			this.lblTotalCount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.lblTotalCount.ForeColor = System.Drawing.Color.FromArgb(206,207,211);
			this.lblTotalCount.Location = new System.Drawing.Point(3, 22);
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
			// UcDeliveryRecordListView
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.Color.FromArgb(252,252,252);
			this.Controls.Add(this.tableLayoutPanelMain);
			this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.ForeColor = System.Drawing.Color.Black;
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "UcDeliveryRecordListView";
			this.Size = new System.Drawing.Size(880, 580);
			this.Load += new System.EventHandler(this.UcPrintTaskListView_Load);
			this.tableLayoutPanelMain.ResumeLayout(false);
			this.panelTable.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
			this.autoDrawBorderPanel1.ResumeLayout(false);
			this.autoDrawBorderPanel1.PerformLayout();
			this.flowPanelTopMenu.ResumeLayout(false);
			this.flowPanelTopMenu.PerformLayout();
			this.ResumeLayout(false);

		}

        #endregion

        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel tableLayoutPanelMain;
        private Velraren.OnsiteClient.BaseControls.DataGridViewEx dgv;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel autoDrawBorderPanel1;
        private System.Windows.Forms.Label lblTotalCount;
        private System.Windows.Forms.FlowLayoutPanel flowPanelTopMenu;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel lblScreen;
        private Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcSearchInput ucSearchInput;
        private System.Windows.Forms.Label btnResetCondition;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel panelTable;
        private System.Windows.Forms.DataGridViewLinkColumn colOperation;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAttendeeFullName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCheckPointName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCheckInTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeviceId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDirection;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCheckinCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAttendeeMobile;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAttendeeCompany;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAttendeeEmail;
    }
}
