namespace Velraren.OnsiteClient.WinformApp.UserControls.Attendees
{
    partial class SubUcAttendeeListView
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubUcAttendeeListView));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelSelectStatus = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.flowPanelBvents = new System.Windows.Forms.FlowLayoutPanel();
            this.lblEvents = new System.Windows.Forms.Label();
            this.cbBvent = new System.Windows.Forms.ComboBox();
            this.lblSelectStatus = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnResetCondition = new System.Windows.Forms.Label();
            this.lblScreen = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.ucSearchInput = new Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcSearchInput();
            this.tableLayoutPanelMain = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel();
            this.panelTable = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.dgvAttendeeList = new Velraren.OnsiteClient.BaseControls.DataGridViewEx();
            this.timerBvent = new System.Windows.Forms.Timer(this.components);
            this.colSelect = new Velraren.OnsiteClient.BaseControls.DataGridViewCheckBoxColumnEx();
            this.colAction = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colFullName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCheckinCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAttendStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAvatar = new System.Windows.Forms.DataGridViewImageColumn();
            this.colCheckinStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrintStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrintCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRFIDStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelSelectStatus.SuspendLayout();
            this.flowPanelBvents.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            this.panelTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAttendeeList)).BeginInit();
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
            // flowPanelBvents
            // 
            this.flowPanelBvents.BackColor = System.Drawing.Color.Transparent;
            this.flowPanelBvents.Controls.Add(this.lblEvents);
            this.flowPanelBvents.Controls.Add(this.cbBvent);
            this.flowPanelBvents.Location = new System.Drawing.Point(101, 3);
            this.flowPanelBvents.Name = "flowPanelBvents";
            this.flowPanelBvents.Size = new System.Drawing.Size(253, 39);
            this.flowPanelBvents.TabIndex = 5;
            this.flowPanelBvents.Visible = false;
            // 
            // lblEvents
            // 
            this.lblEvents.AutoSize = true;
            this.lblEvents.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblEvents.Location = new System.Drawing.Point(3, 10);
            this.lblEvents.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.lblEvents.Name = "lblEvents";
            this.lblEvents.Size = new System.Drawing.Size(56, 17);
            this.lblEvents.TabIndex = 0;
            this.lblEvents.Text = "同期活动";
            // 
            // cbBvent
            // 
            this.cbBvent.BackColor = System.Drawing.Color.White;
            this.cbBvent.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbBvent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBvent.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbBvent.FormattingEnabled = true;
            this.cbBvent.Location = new System.Drawing.Point(62, 6);
            this.cbBvent.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.cbBvent.Name = "cbBvent";
            this.cbBvent.Size = new System.Drawing.Size(180, 26);
            this.cbBvent.TabIndex = 1;
            this.cbBvent.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbBvent_DrawItem);
            this.cbBvent.SelectedIndexChanged += new System.EventHandler(this.cbBvent_SelectedIndexChanged);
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
            this.flowLayoutPanel1.Controls.Add(this.btnResetCondition);
            this.flowLayoutPanel1.Controls.Add(this.lblScreen);
            this.flowLayoutPanel1.Controls.Add(this.ucSearchInput);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(476, 4);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(346, 33);
            this.flowLayoutPanel1.TabIndex = 4;
            // 
            // btnResetCondition
            // 
            this.btnResetCondition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnResetCondition.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnResetCondition.ForeColor = System.Drawing.Color.Red;
            this.btnResetCondition.Location = new System.Drawing.Point(286, 5);
            this.btnResetCondition.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.btnResetCondition.Name = "btnResetCondition";
            this.btnResetCondition.Size = new System.Drawing.Size(60, 20);
            this.btnResetCondition.TabIndex = 10;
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
            this.lblScreen.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblScreen.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_screen;
            this.lblScreen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblScreen.IsOnlineOperation = false;
            this.lblScreen.Location = new System.Drawing.Point(232, 6);
            this.lblScreen.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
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
            this.lblScreen.Size = new System.Drawing.Size(54, 20);
            this.lblScreen.TabIndex = 5;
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
            this.ucSearchInput.Location = new System.Drawing.Point(5, 1);
            this.ucSearchInput.Margin = new System.Windows.Forms.Padding(0, 1, 6, 0);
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
            this.panelTable.Controls.Add(this.dgvAttendeeList);
            this.panelTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTable.Location = new System.Drawing.Point(30, 45);
            this.panelTable.Margin = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.panelTable.Name = "panelTable";
            this.panelTable.Size = new System.Drawing.Size(820, 345);
            this.panelTable.TabIndex = 3;
            this.panelTable.ViewImage = null;
            this.panelTable.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dgvAttendeeList
            // 
            this.dgvAttendeeList.AllowUserToAddRows = false;
            this.dgvAttendeeList.AllowUserToDeleteRows = false;
            this.dgvAttendeeList.AllowUserToResizeColumns = false;
            this.dgvAttendeeList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvAttendeeList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAttendeeList.BackgroundColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.dgvAttendeeList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvAttendeeList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvAttendeeList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(127, 127, 127, 127);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvAttendeeList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAttendeeList.ColumnHeadersHeight = 44;
            this.dgvAttendeeList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAttendeeList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelect,
            this.colAction,
            this.colFullName,
            this.colCheckinCode,
            this.colAttendStatus,
            this.colAvatar,
            this.colCheckinStatus,
            this.colPrintStatus,
            this.colPrintCount,
            this.colRFIDStatus});
            this.dgvAttendeeList.Cursor = System.Windows.Forms.Cursors.Default;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAttendeeList.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvAttendeeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAttendeeList.EnableAutoScaleWidth = true;
            this.dgvAttendeeList.EnableHeadersVisualStyles = false;
            this.dgvAttendeeList.GridColor = System.Drawing.Color.FromArgb(236, 235, 240);
            this.dgvAttendeeList.IsSelectedAllPage = false;
            this.dgvAttendeeList.Location = new System.Drawing.Point(0, 0);
            this.dgvAttendeeList.Margin = new System.Windows.Forms.Padding(0);
            this.dgvAttendeeList.MultiSelect = false;
            this.dgvAttendeeList.Name = "dgvAttendeeList";
            this.dgvAttendeeList.ReadOnly = true;
            this.dgvAttendeeList.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvAttendeeList.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvAttendeeList.RowHeadersVisible = false;
            this.dgvAttendeeList.RowHeadersWidth = 50;
            this.dgvAttendeeList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvAttendeeList.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvAttendeeList.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.dgvAttendeeList.RowTemplate.Height = 44;
            this.dgvAttendeeList.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAttendeeList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAttendeeList.ShowFirstRowTopHorizontalGrid = false;
            this.dgvAttendeeList.Size = new System.Drawing.Size(820, 345);
            this.dgvAttendeeList.TabIndex = 9;
            this.dgvAttendeeList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAttendeeList_CellContentClick);
            this.dgvAttendeeList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAttendeeList_CellValueChanged);
            this.dgvAttendeeList.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.DgvCheckinPointList_RowPostPaint);
            // 
            // timerBvent
            // 
            this.timerBvent.Interval = 1000;
            this.timerBvent.Tick += new System.EventHandler(this.timerBvent_Tick);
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
            // colAction
            // 
            this.colAction.ActiveLinkColor = System.Drawing.Color.FromArgb(75, 101, 175);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(75, 101, 175);
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.colAction.DefaultCellStyle = dataGridViewCellStyle6;
            this.colAction.Frozen = true;
            this.colAction.HeaderText = "";
            this.colAction.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.colAction.LinkColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.colAction.MinimumWidth = 9;
            this.colAction.Name = "colAction";
            this.colAction.ReadOnly = true;
            this.colAction.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colAction.Text = "";
            this.colAction.TrackVisitedState = false;
            this.colAction.VisitedLinkColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.colAction.Width = 70;
            // 
            // colFullName
            // 
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.colFullName.DefaultCellStyle = dataGridViewCellStyle7;
            this.colFullName.Frozen = true;
            this.colFullName.HeaderText = "姓名";
            this.colFullName.MinimumWidth = 80;
            this.colFullName.Name = "colFullName";
            this.colFullName.ReadOnly = true;
            this.colFullName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFullName.Width = 120;
            // 
            // colCheckinCode
            // 
            dataGridViewCellStyle8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.colCheckinCode.DefaultCellStyle = dataGridViewCellStyle8;
            this.colCheckinCode.HeaderText = "签到码";
            this.colCheckinCode.MinimumWidth = 9;
            this.colCheckinCode.Name = "colCheckinCode";
            this.colCheckinCode.ReadOnly = true;
            this.colCheckinCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCheckinCode.Width = 175;
            // 
            // colAttendStatus
            // 
            dataGridViewCellStyle9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.colAttendStatus.DefaultCellStyle = dataGridViewCellStyle9;
            this.colAttendStatus.HeaderText = "入场状态";
            this.colAttendStatus.MinimumWidth = 9;
            this.colAttendStatus.Name = "colAttendStatus";
            this.colAttendStatus.ReadOnly = true;
            this.colAttendStatus.Width = 175;
            // 
            // colAvatar
            // 
            this.colAvatar.HeaderText = "头像";
            this.colAvatar.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_defaultavater;
            this.colAvatar.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.colAvatar.MinimumWidth = 80;
            this.colAvatar.Name = "colAvatar";
            this.colAvatar.ReadOnly = true;
            this.colAvatar.Width = 80;
            // 
            // colCheckinStatus
            // 
            dataGridViewCellStyle10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.colCheckinStatus.DefaultCellStyle = dataGridViewCellStyle10;
            this.colCheckinStatus.HeaderText = "签到状态";
            this.colCheckinStatus.MinimumWidth = 9;
            this.colCheckinStatus.Name = "colCheckinStatus";
            this.colCheckinStatus.ReadOnly = true;
            this.colCheckinStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCheckinStatus.Width = 175;
            // 
            // colPrintStatus
            // 
            dataGridViewCellStyle11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.colPrintStatus.DefaultCellStyle = dataGridViewCellStyle11;
            this.colPrintStatus.HeaderText = "打印胸卡";
            this.colPrintStatus.MinimumWidth = 9;
            this.colPrintStatus.Name = "colPrintStatus";
            this.colPrintStatus.ReadOnly = true;
            this.colPrintStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPrintStatus.Width = 175;
            // 
            // colPrintCount
            // 
            dataGridViewCellStyle12.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.colPrintCount.DefaultCellStyle = dataGridViewCellStyle12;
            this.colPrintCount.HeaderText = "打印次数";
            this.colPrintCount.MinimumWidth = 9;
            this.colPrintCount.Name = "colPrintCount";
            this.colPrintCount.ReadOnly = true;
            this.colPrintCount.Width = 175;
            // 
            // colRFIDStatus
            // 
            dataGridViewCellStyle13.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.colRFIDStatus.DefaultCellStyle = dataGridViewCellStyle13;
            this.colRFIDStatus.HeaderText = "匹配RFID卡";
            this.colRFIDStatus.MinimumWidth = 9;
            this.colRFIDStatus.Name = "colRFIDStatus";
            this.colRFIDStatus.ReadOnly = true;
            this.colRFIDStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRFIDStatus.Width = 120;
            // 
            // SubUcAttendeeListView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "SubUcAttendeeListView";
            this.Size = new System.Drawing.Size(880, 465);
            this.Load += new System.EventHandler(this.SubUcAttendeeListView_Load);
            this.panelSelectStatus.ResumeLayout(false);
            this.panelSelectStatus.PerformLayout();
            this.flowPanelBvents.ResumeLayout(false);
            this.flowPanelBvents.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.panelTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAttendeeList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel panelSelectStatus;
        private System.Windows.Forms.Label lblSelectStatus;
        private Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcSearchInput ucSearchInput;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel lblScreen;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel tableLayoutPanelMain;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel panelTable;
        private System.Windows.Forms.Label lblEvents;
        private System.Windows.Forms.ComboBox cbBvent;
        private System.Windows.Forms.Timer timerBvent;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label btnResetCondition;
        private System.Windows.Forms.FlowLayoutPanel flowPanelBvents;
        private Velraren.OnsiteClient.BaseControls.DataGridViewEx dgvAttendeeList;
        private Velraren.OnsiteClient.BaseControls.DataGridViewCheckBoxColumnEx colSelect;
        private System.Windows.Forms.DataGridViewLinkColumn colAction;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFullName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCheckinCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAttendStatus;
        private System.Windows.Forms.DataGridViewImageColumn colAvatar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCheckinStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrintStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrintCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRFIDStatus;
    }
}
