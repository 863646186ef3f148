namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    partial class UcCheckinOrganizationDetailView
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel();
            this.panelStatus = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.lblErrorMsg = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.picStatus = new System.Windows.Forms.PictureBox();
            this.lblCollectPhoto = new Velraren.OnsiteClient.BaseControls.UserActionLabel();
            this.lblUploadPic = new Velraren.OnsiteClient.BaseControls.UserActionLabel();
            this.lblCancel = new Velraren.OnsiteClient.BaseControls.UserActionLabel();
            this.btnContinue = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.panelOperate = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.btnPrint = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.btnReciveCert = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.btnViewPrintBadgeRecord = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.btnSaveChange = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.tablePanelDetail = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel();
            this.panelLeftDetail = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.panelRightDetail = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.openUploadFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.tableLayoutPanel.SuspendLayout();
            this.panelStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).BeginInit();
            this.panelOperate.SuspendLayout();
            this.flowLayoutPanel.SuspendLayout();
            this.tablePanelDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.panelStatus, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.panelOperate, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.tablePanelDetail, 0, 2);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(1226, 714);
            this.tableLayoutPanel.TabIndex = 0;
            this.tableLayoutPanel.Click += new System.EventHandler(this.space_Click);
            // 
            // panelStatus
            // 
            this.panelStatus.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelStatus.BackColor = System.Drawing.Color.FromArgb(235, 248, 249);
            this.panelStatus.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.panelStatus.Controls.Add(this.lblErrorMsg);
            this.panelStatus.Controls.Add(this.lblStatus);
            this.panelStatus.Controls.Add(this.picStatus);
            this.panelStatus.Controls.Add(this.lblCollectPhoto);
            this.panelStatus.Controls.Add(this.lblUploadPic);
            this.panelStatus.Controls.Add(this.lblCancel);
            this.panelStatus.Controls.Add(this.btnContinue);
            this.panelStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelStatus.Location = new System.Drawing.Point(0, 0);
            this.panelStatus.Margin = new System.Windows.Forms.Padding(0);
            this.panelStatus.Name = "panelStatus";
            this.panelStatus.Size = new System.Drawing.Size(1226, 70);
            this.panelStatus.TabIndex = 0;
            this.panelStatus.ViewImage = null;
            this.panelStatus.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.panelStatus.Click += new System.EventHandler(this.space_Click);
            // 
            // lblErrorMsg
            // 
            this.lblErrorMsg.AutoSize = true;
            this.lblErrorMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblErrorMsg.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblErrorMsg.ForeColor = System.Drawing.Color.FromArgb(250, 101, 35);
            this.lblErrorMsg.Location = new System.Drawing.Point(76, 39);
            this.lblErrorMsg.Margin = new System.Windows.Forms.Padding(0);
            this.lblErrorMsg.Name = "lblErrorMsg";
            this.lblErrorMsg.Size = new System.Drawing.Size(56, 17);
            this.lblErrorMsg.TabIndex = 11;
            this.lblErrorMsg.Text = "错误信息";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblStatus.ForeColor = System.Drawing.Color.FromArgb(0, 132, 138);
            this.lblStatus.Location = new System.Drawing.Point(75, 11);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(82, 24);
            this.lblStatus.TabIndex = 10;
            this.lblStatus.Text = "签到成功";
            // 
            // picStatus
            // 
            this.picStatus.BackColor = System.Drawing.Color.Transparent;
            this.picStatus.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_checkin_status_success;
            this.picStatus.InitialImage = null;
            this.picStatus.Location = new System.Drawing.Point(28, 18);
            this.picStatus.Margin = new System.Windows.Forms.Padding(0);
            this.picStatus.Name = "picStatus";
            this.picStatus.Size = new System.Drawing.Size(34, 34);
            this.picStatus.TabIndex = 9;
            this.picStatus.TabStop = false;
            // 
            // lblCollectPhoto
            // 
            this.lblCollectPhoto.ActionBehavior = null;
            this.lblCollectPhoto.ActionDataType = null;
            this.lblCollectPhoto.ActionDescription = null;
            this.lblCollectPhoto.ActionName = null;
            this.lblCollectPhoto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCollectPhoto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCollectPhoto.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCollectPhoto.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_CollectImage_拍照;
            this.lblCollectPhoto.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCollectPhoto.IsOnlineOperation = false;
            this.lblCollectPhoto.Location = new System.Drawing.Point(946, 24);
            this.lblCollectPhoto.Name = "lblCollectPhoto";
            this.lblCollectPhoto.Size = new System.Drawing.Size(83, 21);
            this.lblCollectPhoto.TabIndex = 7;
            this.lblCollectPhoto.Text = "采集头像";
            this.lblCollectPhoto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCollectPhoto.Visible = false;
            this.lblCollectPhoto.Click += new System.EventHandler(this.lblCollectPhoto_Click);
            // 
            // lblUploadPic
            // 
            this.lblUploadPic.ActionBehavior = null;
            this.lblUploadPic.ActionDataType = null;
            this.lblUploadPic.ActionDescription = null;
            this.lblUploadPic.ActionName = null;
            this.lblUploadPic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUploadPic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUploadPic.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUploadPic.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_CollectImage_上传;
            this.lblUploadPic.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUploadPic.IsOnlineOperation = false;
            this.lblUploadPic.Location = new System.Drawing.Point(1033, 24);
            this.lblUploadPic.Name = "lblUploadPic";
            this.lblUploadPic.Size = new System.Drawing.Size(83, 21);
            this.lblUploadPic.TabIndex = 6;
            this.lblUploadPic.Text = "上传图片";
            this.lblUploadPic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUploadPic.Visible = false;
            this.lblUploadPic.Click += new System.EventHandler(this.lblUploadPic_Click);
            // 
            // lblCancel
            // 
            this.lblCancel.ActionBehavior = null;
            this.lblCancel.ActionDataType = null;
            this.lblCancel.ActionDescription = null;
            this.lblCancel.ActionName = null;
            this.lblCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCancel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCancel.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_checkin_cancel;
            this.lblCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCancel.IsOnlineOperation = true;
            this.lblCancel.Location = new System.Drawing.Point(1119, 24);
            this.lblCancel.Margin = new System.Windows.Forms.Padding(0);
            this.lblCancel.Name = "lblCancel";
            this.lblCancel.Size = new System.Drawing.Size(84, 21);
            this.lblCancel.TabIndex = 4;
            this.lblCancel.Text = "取消签到";
            this.lblCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCancel.Click += new System.EventHandler(this.LblCancel_Click);
            // 
            // btnContinue
            // 
            this.btnContinue.ActionBehavior = null;
            this.btnContinue.ActionDataType = null;
            this.btnContinue.ActionDescription = null;
            this.btnContinue.ActionName = null;
            this.btnContinue.AutoSize = true;
            this.btnContinue.BackColor = System.Drawing.Color.FromArgb(0, 132, 138);
            this.btnContinue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnContinue.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 132, 138);
            this.btnContinue.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 132, 138);
            this.btnContinue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnContinue.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnContinue.ForeColor = System.Drawing.Color.White;
            this.btnContinue.IsOnlineOperation = false;
            this.btnContinue.Location = new System.Drawing.Point(199, 17);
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
            this.btnContinue.Size = new System.Drawing.Size(62, 34);
            this.btnContinue.TabIndex = 3;
            this.btnContinue.Text = "继续";
            this.btnContinue.ToolTipText = null;
            this.btnContinue.UseVisualStyleBackColor = false;
            this.btnContinue.Click += new System.EventHandler(this.BtnContinue_Click);
            // 
            // panelOperate
            // 
            this.panelOperate.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelOperate.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.panelOperate.BorderType = Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Bottom;
            this.panelOperate.Controls.Add(this.flowLayoutPanel);
            this.panelOperate.Controls.Add(this.btnSaveChange);
            this.panelOperate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOperate.Location = new System.Drawing.Point(30, 70);
            this.panelOperate.Margin = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.panelOperate.Name = "panelOperate";
            this.panelOperate.Size = new System.Drawing.Size(1166, 58);
            this.panelOperate.TabIndex = 1;
            this.panelOperate.ViewImage = null;
            this.panelOperate.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.panelOperate.Click += new System.EventHandler(this.space_Click);
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel.Controls.Add(this.btnPrint);
            this.flowLayoutPanel.Controls.Add(this.btnReciveCert);
            this.flowLayoutPanel.Controls.Add(this.btnViewPrintBadgeRecord);
            this.flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(1082, 57);
            this.flowLayoutPanel.TabIndex = 7;
            this.flowLayoutPanel.Click += new System.EventHandler(this.space_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.ActionBehavior = null;
            this.btnPrint.ActionDataType = null;
            this.btnPrint.ActionDescription = null;
            this.btnPrint.ActionName = null;
            this.btnPrint.AutoSize = true;
            this.btnPrint.BackColor = System.Drawing.Color.White;
            this.btnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.btnPrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPrint.ForeColor = System.Drawing.Color.FromArgb(49, 50, 57);
            this.btnPrint.IsOnlineOperation = false;
            this.btnPrint.Location = new System.Drawing.Point(0, 14);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(0, 14, 10, 0);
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
            this.btnPrint.Size = new System.Drawing.Size(85, 32);
            this.btnPrint.TabIndex = 4;
            this.btnPrint.Text = "制证";
            this.btnPrint.ToolTipText = null;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.BtnPrint_Click);
            // 
            // btnReciveCert
            // 
            this.btnReciveCert.ActionBehavior = null;
            this.btnReciveCert.ActionDataType = null;
            this.btnReciveCert.ActionDescription = null;
            this.btnReciveCert.ActionName = null;
            this.btnReciveCert.AutoSize = true;
            this.btnReciveCert.BackColor = System.Drawing.Color.White;
            this.btnReciveCert.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReciveCert.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.btnReciveCert.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnReciveCert.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnReciveCert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReciveCert.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnReciveCert.ForeColor = System.Drawing.Color.FromArgb(49, 50, 57);
            this.btnReciveCert.IsOnlineOperation = false;
            this.btnReciveCert.Location = new System.Drawing.Point(95, 14);
            this.btnReciveCert.Margin = new System.Windows.Forms.Padding(0, 14, 10, 0);
            this.btnReciveCert.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnReciveCert.MouseEnterBackgroundImage = null;
            this.btnReciveCert.MouseEnterFont = null;
            this.btnReciveCert.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnReciveCert.Name = "btnReciveCert";
            this.btnReciveCert.NotSupportBackgroundImage = null;
            this.btnReciveCert.NotSupportFont = null;
            this.btnReciveCert.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnReciveCert.NotSupportLanClientModel = false;
            this.btnReciveCert.NotSupportOfflineModel = false;
            this.btnReciveCert.NotSupportPartialClientModel = false;
            this.btnReciveCert.Selectable = false;
            this.btnReciveCert.Size = new System.Drawing.Size(85, 32);
            this.btnReciveCert.TabIndex = 6;
            this.btnReciveCert.Text = "领证";
            this.btnReciveCert.ToolTipText = null;
            this.btnReciveCert.UseVisualStyleBackColor = false;
            this.btnReciveCert.Visible = false;
            this.btnReciveCert.Click += new System.EventHandler(this.btnReciveCert_Click);
            // 
            // btnViewPrintBadgeRecord
            // 
            this.btnViewPrintBadgeRecord.ActionBehavior = null;
            this.btnViewPrintBadgeRecord.ActionDataType = null;
            this.btnViewPrintBadgeRecord.ActionDescription = null;
            this.btnViewPrintBadgeRecord.ActionName = null;
            this.btnViewPrintBadgeRecord.AutoSize = true;
            this.btnViewPrintBadgeRecord.BackColor = System.Drawing.Color.White;
            this.btnViewPrintBadgeRecord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnViewPrintBadgeRecord.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.btnViewPrintBadgeRecord.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnViewPrintBadgeRecord.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnViewPrintBadgeRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnViewPrintBadgeRecord.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnViewPrintBadgeRecord.ForeColor = System.Drawing.Color.FromArgb(49, 50, 57);
            this.btnViewPrintBadgeRecord.IsOnlineOperation = false;
            this.btnViewPrintBadgeRecord.Location = new System.Drawing.Point(190, 14);
            this.btnViewPrintBadgeRecord.Margin = new System.Windows.Forms.Padding(0, 14, 10, 0);
            this.btnViewPrintBadgeRecord.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnViewPrintBadgeRecord.MouseEnterBackgroundImage = null;
            this.btnViewPrintBadgeRecord.MouseEnterFont = null;
            this.btnViewPrintBadgeRecord.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnViewPrintBadgeRecord.Name = "btnViewPrintBadgeRecord";
            this.btnViewPrintBadgeRecord.NotSupportBackgroundImage = null;
            this.btnViewPrintBadgeRecord.NotSupportFont = null;
            this.btnViewPrintBadgeRecord.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnViewPrintBadgeRecord.NotSupportLanClientModel = false;
            this.btnViewPrintBadgeRecord.NotSupportOfflineModel = false;
            this.btnViewPrintBadgeRecord.NotSupportPartialClientModel = false;
            this.btnViewPrintBadgeRecord.Selectable = false;
            this.btnViewPrintBadgeRecord.Size = new System.Drawing.Size(112, 32);
            this.btnViewPrintBadgeRecord.TabIndex = 8;
            this.btnViewPrintBadgeRecord.Text = "胸卡打印记录";
            this.btnViewPrintBadgeRecord.ToolTipText = null;
            this.btnViewPrintBadgeRecord.UseVisualStyleBackColor = false;
            this.btnViewPrintBadgeRecord.Visible = false;
            this.btnViewPrintBadgeRecord.Click += new System.EventHandler(this.btnViewPrintBadgeRecord_Click);
            // 
            // btnSaveChange
            // 
            this.btnSaveChange.ActionBehavior = null;
            this.btnSaveChange.ActionDataType = null;
            this.btnSaveChange.ActionDescription = null;
            this.btnSaveChange.ActionName = null;
            this.btnSaveChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveChange.BackColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.btnSaveChange.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSaveChange.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.btnSaveChange.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.btnSaveChange.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.btnSaveChange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveChange.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSaveChange.ForeColor = System.Drawing.Color.White;
            this.btnSaveChange.IsOnlineOperation = false;
            this.btnSaveChange.Location = new System.Drawing.Point(1081, 14);
            this.btnSaveChange.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnSaveChange.MouseEnterBackgroundImage = null;
            this.btnSaveChange.MouseEnterFont = null;
            this.btnSaveChange.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnSaveChange.Name = "btnSaveChange";
            this.btnSaveChange.NotSupportBackgroundImage = null;
            this.btnSaveChange.NotSupportFont = null;
            this.btnSaveChange.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnSaveChange.NotSupportLanClientModel = false;
            this.btnSaveChange.NotSupportOfflineModel = false;
            this.btnSaveChange.NotSupportPartialClientModel = false;
            this.btnSaveChange.Selectable = false;
            this.btnSaveChange.Size = new System.Drawing.Size(84, 30);
            this.btnSaveChange.TabIndex = 6;
            this.btnSaveChange.Text = "保存修改";
            this.btnSaveChange.ToolTipText = null;
            this.btnSaveChange.UseVisualStyleBackColor = false;
            this.btnSaveChange.Visible = false;
            this.btnSaveChange.Click += new System.EventHandler(this.BtnSaveChange_Click);
            // 
            // tablePanelDetail
            // 
            this.tablePanelDetail.ColumnCount = 3;
            this.tablePanelDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tablePanelDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tablePanelDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tablePanelDetail.Controls.Add(this.panelLeftDetail, 0, 1);
            this.tablePanelDetail.Controls.Add(this.panelRightDetail, 2, 1);
            this.tablePanelDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanelDetail.Location = new System.Drawing.Point(30, 128);
            this.tablePanelDetail.Margin = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.tablePanelDetail.Name = "tablePanelDetail";
            this.tablePanelDetail.RowCount = 2;
            this.tablePanelDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tablePanelDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tablePanelDetail.Size = new System.Drawing.Size(1166, 586);
            this.tablePanelDetail.TabIndex = 2;
            this.tablePanelDetail.Click += new System.EventHandler(this.space_Click);
            // 
            // panelLeftDetail
            // 
            this.panelLeftDetail.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelLeftDetail.AutoScroll = true;
            this.panelLeftDetail.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.panelLeftDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeftDetail.Location = new System.Drawing.Point(0, 15);
            this.panelLeftDetail.Margin = new System.Windows.Forms.Padding(0);
            this.panelLeftDetail.Name = "panelLeftDetail";
            this.panelLeftDetail.Size = new System.Drawing.Size(573, 571);
            this.panelLeftDetail.TabIndex = 0;
            this.panelLeftDetail.ViewImage = null;
            this.panelLeftDetail.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.panelLeftDetail.Click += new System.EventHandler(this.space_Click);
            // 
            // panelRightDetail
            // 
            this.panelRightDetail.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelRightDetail.AutoScroll = true;
            this.panelRightDetail.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.panelRightDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRightDetail.Location = new System.Drawing.Point(593, 15);
            this.panelRightDetail.Margin = new System.Windows.Forms.Padding(0);
            this.panelRightDetail.Name = "panelRightDetail";
            this.panelRightDetail.Size = new System.Drawing.Size(573, 571);
            this.panelRightDetail.TabIndex = 1;
            this.panelRightDetail.ViewImage = null;
            this.panelRightDetail.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // openUploadFileDialog
            // 
            this.openUploadFileDialog.Filter = "图片文件|*.jpg;*.jpeg;*.png";
            // 
            // UcCheckinOrganizationDetailView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcCheckinOrganizationDetailView";
            this.Size = new System.Drawing.Size(1226, 714);
            this.Resize += new System.EventHandler(this.UcCheckinAttendeeDetailView_Resize);
            this.tableLayoutPanel.ResumeLayout(false);
            this.panelStatus.ResumeLayout(false);
            this.panelStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).EndInit();
            this.panelOperate.ResumeLayout(false);
            this.flowLayoutPanel.ResumeLayout(false);
            this.flowLayoutPanel.PerformLayout();
            this.tablePanelDetail.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel tableLayoutPanel;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel panelStatus;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnContinue;
        private Velraren.OnsiteClient.BaseControls.UserActionLabel lblCancel;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel panelOperate;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnPrint;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel tablePanelDetail;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel panelLeftDetail;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel panelRightDetail;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnSaveChange;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnReciveCert;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnViewPrintBadgeRecord;
        private Velraren.OnsiteClient.BaseControls.UserActionLabel lblUploadPic;
        private Velraren.OnsiteClient.BaseControls.UserActionLabel lblCollectPhoto;
        private System.Windows.Forms.OpenFileDialog openUploadFileDialog;
        private System.Windows.Forms.PictureBox picStatus;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblErrorMsg;
    }
}
