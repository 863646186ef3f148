namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    partial class UcCheckinAttendeeDetailView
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
            this.tableLayoutPanel = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel();
            this.panelStatus = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.panelExceededTimes = new System.Windows.Forms.FlowLayoutPanel();
            this.lblExceededTimesTxt = new System.Windows.Forms.Label();
            this.lblExceededTimesCount = new System.Windows.Forms.Label();
            this.btnCheckinRecord = new System.Windows.Forms.LinkLabel();
            this.lblErrorMsg = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.picStatus = new System.Windows.Forms.PictureBox();
            this.photoPic = new System.Windows.Forms.PictureBox();
            this.lblCollectPhoto = new Velraren.OnsiteClient.BaseControls.UserActionLabel();
            this.lblUploadPic = new Velraren.OnsiteClient.BaseControls.UserActionLabel();
            this.lblCancel = new Velraren.OnsiteClient.BaseControls.UserActionLabel();
            this.btnContinue = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.panelOperate = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.btnPrint = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.btnBindCard = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.btnClearBindCard = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.btnDeliveryItem = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.btnViewPrintBadgeRecord = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.btnViewDeliveryRecord = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.btnReciveCertificate = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.panelOrderUnpaid = new System.Windows.Forms.Panel();
            this.btnUnregistered = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.btnPay = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.btnShowOrder = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.lblEdit = new Velraren.OnsiteClient.BaseControls.UserActionLabel();
            this.btnSaveChange = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.tablePanelDetail = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel();
            this.panelLeftDetail = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.panelRightDetail = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.openUploadFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel.SuspendLayout();
            this.panelStatus.SuspendLayout();
            this.panelExceededTimes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.photoPic)).BeginInit();
            this.panelOperate.SuspendLayout();
            this.flowLayoutPanel.SuspendLayout();
            this.panelOrderUnpaid.SuspendLayout();
            this.tablePanelDetail.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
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
            this.panelStatus.Controls.Add(this.flowLayoutPanel1);
            this.panelStatus.Controls.Add(this.panelExceededTimes);
            this.panelStatus.Controls.Add(this.lblErrorMsg);
            this.panelStatus.Controls.Add(this.lblStatus);
            this.panelStatus.Controls.Add(this.picStatus);
            this.panelStatus.Controls.Add(this.btnContinue);
            this.panelStatus.Controls.Add(this.panelOrderUnpaid);
            this.panelStatus.Controls.Add(this.btnUnregistered);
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
            // panelExceededTimes
            // 
            this.panelExceededTimes.Controls.Add(this.lblExceededTimesTxt);
            this.panelExceededTimes.Controls.Add(this.lblExceededTimesCount);
            this.panelExceededTimes.Controls.Add(this.btnCheckinRecord);
            this.panelExceededTimes.Location = new System.Drawing.Point(283, 18);
            this.panelExceededTimes.Name = "panelExceededTimes";
            this.panelExceededTimes.Size = new System.Drawing.Size(320, 34);
            this.panelExceededTimes.TabIndex = 12;
            // 
            // lblExceededTimesTxt
            // 
            this.lblExceededTimesTxt.AutoSize = true;
            this.lblExceededTimesTxt.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblExceededTimesTxt.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lblExceededTimesTxt.Location = new System.Drawing.Point(3, 7);
            this.lblExceededTimesTxt.Margin = new System.Windows.Forms.Padding(3, 7, 0, 0);
            this.lblExceededTimesTxt.Name = "lblExceededTimesTxt";
            this.lblExceededTimesTxt.Size = new System.Drawing.Size(107, 20);
            this.lblExceededTimesTxt.TabIndex = 0;
            this.lblExceededTimesTxt.Text = "签到次数限制：";
            // 
            // lblExceededTimesCount
            // 
            this.lblExceededTimesCount.AutoSize = true;
            this.lblExceededTimesCount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblExceededTimesCount.Location = new System.Drawing.Point(110, 7);
            this.lblExceededTimesCount.Margin = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.lblExceededTimesCount.Name = "lblExceededTimesCount";
            this.lblExceededTimesCount.Size = new System.Drawing.Size(31, 20);
            this.lblExceededTimesCount.TabIndex = 1;
            this.lblExceededTimesCount.Text = "3次";
            // 
            // btnCheckinRecord
            // 
            this.btnCheckinRecord.ActiveLinkColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.btnCheckinRecord.AutoSize = true;
            this.btnCheckinRecord.DisabledLinkColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.btnCheckinRecord.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnCheckinRecord.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.btnCheckinRecord.LinkColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.btnCheckinRecord.Location = new System.Drawing.Point(144, 7);
            this.btnCheckinRecord.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.btnCheckinRecord.Name = "btnCheckinRecord";
            this.btnCheckinRecord.Size = new System.Drawing.Size(93, 20);
            this.btnCheckinRecord.TabIndex = 2;
            this.btnCheckinRecord.TabStop = true;
            this.btnCheckinRecord.Text = "查看签到记录";
            this.btnCheckinRecord.VisitedLinkColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.btnCheckinRecord.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnCheckinRecord_LinkClicked);
            // 
            // lblErrorMsg
            // 
            this.lblErrorMsg.AutoSize = true;
            this.lblErrorMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblErrorMsg.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblErrorMsg.ForeColor = System.Drawing.Color.FromArgb(250, 101, 35);
            this.lblErrorMsg.Location = new System.Drawing.Point(84, 39);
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
            this.lblStatus.Location = new System.Drawing.Point(84, 8);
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
            // photoPic
            // 
            this.photoPic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.photoPic.ErrorImage = null;
            this.photoPic.InitialImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_默认头像;
            this.photoPic.Location = new System.Drawing.Point(109, 0);
            this.photoPic.Margin = new System.Windows.Forms.Padding(0);
            this.photoPic.Name = "photoPic";
            this.photoPic.Size = new System.Drawing.Size(54, 54);
            this.photoPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.photoPic.TabIndex = 8;
            this.photoPic.TabStop = false;
            this.photoPic.Click += new System.EventHandler(this.photoPic_Click);
            // 
            // lblCollectPhoto
            // 
            this.lblCollectPhoto.ActionBehavior = null;
            this.lblCollectPhoto.ActionDataType = null;
            this.lblCollectPhoto.ActionDescription = null;
            this.lblCollectPhoto.ActionName = null;
            this.lblCollectPhoto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCollectPhoto.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCollectPhoto.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_CollectImage_拍照;
            this.lblCollectPhoto.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCollectPhoto.IsOnlineOperation = false;
            this.lblCollectPhoto.Location = new System.Drawing.Point(166, 17);
            this.lblCollectPhoto.Margin = new System.Windows.Forms.Padding(3, 17, 40, 0);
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
            this.lblUploadPic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUploadPic.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUploadPic.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_CollectImage_上传;
            this.lblUploadPic.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUploadPic.IsOnlineOperation = false;
            this.lblUploadPic.Location = new System.Drawing.Point(292, 17);
            this.lblUploadPic.Margin = new System.Windows.Forms.Padding(3, 17, 6, 0);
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
            this.lblCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCancel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCancel.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_checkin_cancel;
            this.lblCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCancel.IsOnlineOperation = true;
            this.lblCancel.Location = new System.Drawing.Point(381, 17);
            this.lblCancel.Margin = new System.Windows.Forms.Padding(0, 17, 0, 0);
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
            this.btnContinue.Location = new System.Drawing.Point(170, 18);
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
            this.flowLayoutPanel.Controls.Add(this.btnBindCard);
            this.flowLayoutPanel.Controls.Add(this.btnClearBindCard);
            this.flowLayoutPanel.Controls.Add(this.btnDeliveryItem);
            this.flowLayoutPanel.Controls.Add(this.btnViewPrintBadgeRecord);
            this.flowLayoutPanel.Controls.Add(this.btnViewDeliveryRecord);
            this.flowLayoutPanel.Controls.Add(this.btnReciveCertificate);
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
            this.btnPrint.Size = new System.Drawing.Size(84, 32);
            this.btnPrint.TabIndex = 4;
            this.btnPrint.Text = "打印胸卡";
            this.btnPrint.ToolTipText = null;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.BtnPrint_Click);
            // 
            // btnBindCard
            // 
            this.btnBindCard.ActionBehavior = null;
            this.btnBindCard.ActionDataType = null;
            this.btnBindCard.ActionDescription = null;
            this.btnBindCard.ActionName = null;
            this.btnBindCard.AutoSize = true;
            this.btnBindCard.BackColor = System.Drawing.Color.White;
            this.btnBindCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBindCard.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.btnBindCard.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnBindCard.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnBindCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBindCard.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnBindCard.ForeColor = System.Drawing.Color.FromArgb(49, 50, 57);
            this.btnBindCard.IsOnlineOperation = false;
            this.btnBindCard.Location = new System.Drawing.Point(94, 14);
            this.btnBindCard.Margin = new System.Windows.Forms.Padding(0, 14, 10, 0);
            this.btnBindCard.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnBindCard.MouseEnterBackgroundImage = null;
            this.btnBindCard.MouseEnterFont = null;
            this.btnBindCard.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnBindCard.Name = "btnBindCard";
            this.btnBindCard.NotSupportBackgroundImage = null;
            this.btnBindCard.NotSupportFont = null;
            this.btnBindCard.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnBindCard.NotSupportLanClientModel = false;
            this.btnBindCard.NotSupportOfflineModel = false;
            this.btnBindCard.NotSupportPartialClientModel = false;
            this.btnBindCard.Selectable = false;
            this.btnBindCard.Size = new System.Drawing.Size(100, 32);
            this.btnBindCard.TabIndex = 5;
            this.btnBindCard.Text = "匹配RFID卡";
            this.btnBindCard.ToolTipText = null;
            this.btnBindCard.UseVisualStyleBackColor = false;
            this.btnBindCard.Visible = false;
            this.btnBindCard.Click += new System.EventHandler(this.BtnBindCard_Click);
            // 
            // btnClearBindCard
            // 
            this.btnClearBindCard.ActionBehavior = null;
            this.btnClearBindCard.ActionDataType = null;
            this.btnClearBindCard.ActionDescription = null;
            this.btnClearBindCard.ActionName = null;
            this.btnClearBindCard.AutoSize = true;
            this.btnClearBindCard.BackColor = System.Drawing.Color.White;
            this.btnClearBindCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClearBindCard.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.btnClearBindCard.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnClearBindCard.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnClearBindCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearBindCard.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClearBindCard.ForeColor = System.Drawing.Color.FromArgb(49, 50, 57);
            this.btnClearBindCard.IsOnlineOperation = false;
            this.btnClearBindCard.Location = new System.Drawing.Point(204, 14);
            this.btnClearBindCard.Margin = new System.Windows.Forms.Padding(0, 14, 10, 0);
            this.btnClearBindCard.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnClearBindCard.MouseEnterBackgroundImage = null;
            this.btnClearBindCard.MouseEnterFont = null;
            this.btnClearBindCard.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnClearBindCard.Name = "btnClearBindCard";
            this.btnClearBindCard.NotSupportBackgroundImage = null;
            this.btnClearBindCard.NotSupportFont = null;
            this.btnClearBindCard.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnClearBindCard.NotSupportLanClientModel = false;
            this.btnClearBindCard.NotSupportOfflineModel = false;
            this.btnClearBindCard.NotSupportPartialClientModel = false;
            this.btnClearBindCard.Selectable = false;
            this.btnClearBindCard.Size = new System.Drawing.Size(100, 32);
            this.btnClearBindCard.TabIndex = 9;
            this.btnClearBindCard.Text = "解绑RFID卡";
            this.btnClearBindCard.ToolTipText = null;
            this.btnClearBindCard.UseVisualStyleBackColor = false;
            this.btnClearBindCard.Visible = false;
            this.btnClearBindCard.Click += new System.EventHandler(this.btnClearBindCard_Click);
            // 
            // btnDeliveryItem
            // 
            this.btnDeliveryItem.ActionBehavior = null;
            this.btnDeliveryItem.ActionDataType = null;
            this.btnDeliveryItem.ActionDescription = null;
            this.btnDeliveryItem.ActionName = null;
            this.btnDeliveryItem.AutoSize = true;
            this.btnDeliveryItem.BackColor = System.Drawing.Color.White;
            this.btnDeliveryItem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeliveryItem.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.btnDeliveryItem.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnDeliveryItem.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnDeliveryItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeliveryItem.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDeliveryItem.ForeColor = System.Drawing.Color.FromArgb(49, 50, 57);
            this.btnDeliveryItem.IsOnlineOperation = false;
            this.btnDeliveryItem.Location = new System.Drawing.Point(314, 14);
            this.btnDeliveryItem.Margin = new System.Windows.Forms.Padding(0, 14, 10, 0);
            this.btnDeliveryItem.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnDeliveryItem.MouseEnterBackgroundImage = null;
            this.btnDeliveryItem.MouseEnterFont = null;
            this.btnDeliveryItem.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnDeliveryItem.Name = "btnDeliveryItem";
            this.btnDeliveryItem.NotSupportBackgroundImage = null;
            this.btnDeliveryItem.NotSupportFont = null;
            this.btnDeliveryItem.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnDeliveryItem.NotSupportLanClientModel = false;
            this.btnDeliveryItem.NotSupportOfflineModel = false;
            this.btnDeliveryItem.NotSupportPartialClientModel = false;
            this.btnDeliveryItem.Selectable = false;
            this.btnDeliveryItem.Size = new System.Drawing.Size(84, 32);
            this.btnDeliveryItem.TabIndex = 6;
            this.btnDeliveryItem.Text = "核销商品";
            this.btnDeliveryItem.ToolTipText = null;
            this.btnDeliveryItem.UseVisualStyleBackColor = false;
            this.btnDeliveryItem.Visible = false;
            this.btnDeliveryItem.Click += new System.EventHandler(this.BtnDeliveryItem_Click);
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
            this.btnViewPrintBadgeRecord.Location = new System.Drawing.Point(408, 14);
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
            // btnViewDeliveryRecord
            // 
            this.btnViewDeliveryRecord.ActionBehavior = null;
            this.btnViewDeliveryRecord.ActionDataType = null;
            this.btnViewDeliveryRecord.ActionDescription = null;
            this.btnViewDeliveryRecord.ActionName = null;
            this.btnViewDeliveryRecord.AutoSize = true;
            this.btnViewDeliveryRecord.BackColor = System.Drawing.Color.White;
            this.btnViewDeliveryRecord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnViewDeliveryRecord.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.btnViewDeliveryRecord.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnViewDeliveryRecord.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnViewDeliveryRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnViewDeliveryRecord.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnViewDeliveryRecord.ForeColor = System.Drawing.Color.FromArgb(49, 50, 57);
            this.btnViewDeliveryRecord.IsOnlineOperation = false;
            this.btnViewDeliveryRecord.Location = new System.Drawing.Point(530, 14);
            this.btnViewDeliveryRecord.Margin = new System.Windows.Forms.Padding(0, 14, 10, 0);
            this.btnViewDeliveryRecord.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnViewDeliveryRecord.MouseEnterBackgroundImage = null;
            this.btnViewDeliveryRecord.MouseEnterFont = null;
            this.btnViewDeliveryRecord.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnViewDeliveryRecord.Name = "btnViewDeliveryRecord";
            this.btnViewDeliveryRecord.NotSupportBackgroundImage = null;
            this.btnViewDeliveryRecord.NotSupportFont = null;
            this.btnViewDeliveryRecord.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnViewDeliveryRecord.NotSupportLanClientModel = false;
            this.btnViewDeliveryRecord.NotSupportOfflineModel = false;
            this.btnViewDeliveryRecord.NotSupportPartialClientModel = false;
            this.btnViewDeliveryRecord.Selectable = false;
            this.btnViewDeliveryRecord.Size = new System.Drawing.Size(112, 32);
            this.btnViewDeliveryRecord.TabIndex = 7;
            this.btnViewDeliveryRecord.Text = "查看核销记录";
            this.btnViewDeliveryRecord.ToolTipText = null;
            this.btnViewDeliveryRecord.UseVisualStyleBackColor = false;
            this.btnViewDeliveryRecord.Visible = false;
            this.btnViewDeliveryRecord.Click += new System.EventHandler(this.BtnViewDeliveryRecord_Click);
            // 
            // btnReciveCertificate
            // 
            this.btnReciveCertificate.ActionBehavior = null;
            this.btnReciveCertificate.ActionDataType = null;
            this.btnReciveCertificate.ActionDescription = null;
            this.btnReciveCertificate.ActionName = null;
            this.btnReciveCertificate.AutoSize = true;
            this.btnReciveCertificate.BackColor = System.Drawing.Color.White;
            this.btnReciveCertificate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReciveCertificate.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.btnReciveCertificate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnReciveCertificate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnReciveCertificate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReciveCertificate.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnReciveCertificate.ForeColor = System.Drawing.Color.FromArgb(49, 50, 57);
            this.btnReciveCertificate.IsOnlineOperation = false;
            this.btnReciveCertificate.Location = new System.Drawing.Point(652, 14);
            this.btnReciveCertificate.Margin = new System.Windows.Forms.Padding(0, 14, 10, 0);
            this.btnReciveCertificate.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnReciveCertificate.MouseEnterBackgroundImage = null;
            this.btnReciveCertificate.MouseEnterFont = null;
            this.btnReciveCertificate.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnReciveCertificate.Name = "btnReciveCertificate";
            this.btnReciveCertificate.NotSupportBackgroundImage = null;
            this.btnReciveCertificate.NotSupportFont = null;
            this.btnReciveCertificate.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnReciveCertificate.NotSupportLanClientModel = false;
            this.btnReciveCertificate.NotSupportOfflineModel = false;
            this.btnReciveCertificate.NotSupportPartialClientModel = false;
            this.btnReciveCertificate.Selectable = false;
            this.btnReciveCertificate.Size = new System.Drawing.Size(112, 32);
            this.btnReciveCertificate.TabIndex = 10;
            this.btnReciveCertificate.Text = "领证登记";
            this.btnReciveCertificate.ToolTipText = null;
            this.btnReciveCertificate.UseVisualStyleBackColor = false;
            this.btnReciveCertificate.Visible = false;
            this.btnReciveCertificate.Click += new System.EventHandler(this.btnReciveCertificate_Click);
            // 
            // panelOrderUnpaid
            // 
            this.panelOrderUnpaid.Controls.Add(this.btnPay);
            this.panelOrderUnpaid.Controls.Add(this.btnShowOrder);
            this.panelOrderUnpaid.Controls.Add(this.lblEdit);
            this.panelOrderUnpaid.Location = new System.Drawing.Point(774, 0);
            this.panelOrderUnpaid.Margin = new System.Windows.Forms.Padding(0);
            this.panelOrderUnpaid.Name = "panelOrderUnpaid";
            this.panelOrderUnpaid.Size = new System.Drawing.Size(291, 34);
            this.panelOrderUnpaid.TabIndex = 0;
            this.panelOrderUnpaid.Visible = false;
            // 
            // btnUnregistered
            // 
            this.btnUnregistered.ActionBehavior = null;
            this.btnUnregistered.ActionDataType = null;
            this.btnUnregistered.ActionDescription = null;
            this.btnUnregistered.ActionName = null;
            this.btnUnregistered.BackColor = System.Drawing.Color.White;
            this.btnUnregistered.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUnregistered.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.btnUnregistered.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnUnregistered.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnUnregistered.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUnregistered.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnUnregistered.ForeColor = System.Drawing.Color.FromArgb(49, 50, 57);
            this.btnUnregistered.IsOnlineOperation = false;
            this.btnUnregistered.Location = new System.Drawing.Point(68, -1);
            this.btnUnregistered.Margin = new System.Windows.Forms.Padding(0, 14, 10, 0);
            this.btnUnregistered.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnUnregistered.MouseEnterBackgroundImage = null;
            this.btnUnregistered.MouseEnterFont = null;
            this.btnUnregistered.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnUnregistered.Name = "btnUnregistered";
            this.btnUnregistered.NotSupportBackgroundImage = null;
            this.btnUnregistered.NotSupportFont = null;
            this.btnUnregistered.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnUnregistered.NotSupportLanClientModel = false;
            this.btnUnregistered.NotSupportOfflineModel = false;
            this.btnUnregistered.NotSupportPartialClientModel = false;
            this.btnUnregistered.Selectable = false;
            this.btnUnregistered.Size = new System.Drawing.Size(84, 34);
            this.btnUnregistered.TabIndex = 13;
            this.btnUnregistered.Text = "查看原因";
            this.btnUnregistered.ToolTipText = null;
            this.btnUnregistered.UseVisualStyleBackColor = false;
            this.btnUnregistered.Visible = false;
            this.btnUnregistered.Click += new System.EventHandler(this.btnUnregistered_Click);
            // 
            // btnPay
            // 
            this.btnPay.ActionBehavior = null;
            this.btnPay.ActionDataType = null;
            this.btnPay.ActionDescription = null;
            this.btnPay.ActionName = null;
            this.btnPay.BackColor = System.Drawing.Color.FromArgb(250, 101, 35);
            this.btnPay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPay.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(250, 101, 35);
            this.btnPay.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(250, 101, 35);
            this.btnPay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPay.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPay.ForeColor = System.Drawing.Color.White;
            this.btnPay.IsOnlineOperation = false;
            this.btnPay.Location = new System.Drawing.Point(0, -1);
            this.btnPay.Margin = new System.Windows.Forms.Padding(0);
            this.btnPay.MouseEnterBackColor = System.Drawing.Color.White;
            this.btnPay.MouseEnterBackgroundImage = null;
            this.btnPay.MouseEnterFont = null;
            this.btnPay.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnPay.Name = "btnPay";
            this.btnPay.NotSupportBackgroundImage = null;
            this.btnPay.NotSupportFont = null;
            this.btnPay.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnPay.NotSupportLanClientModel = false;
            this.btnPay.NotSupportOfflineModel = false;
            this.btnPay.NotSupportPartialClientModel = false;
            this.btnPay.Selectable = false;
            this.btnPay.Size = new System.Drawing.Size(90, 34);
            this.btnPay.TabIndex = 4;
            this.btnPay.Text = "线下支付";
            this.btnPay.ToolTipText = null;
            this.btnPay.UseVisualStyleBackColor = false;
            this.btnPay.Click += new System.EventHandler(this.btnPay_Click);
            // 
            // btnShowOrder
            // 
            this.btnShowOrder.ActionBehavior = null;
            this.btnShowOrder.ActionDataType = null;
            this.btnShowOrder.ActionDescription = null;
            this.btnShowOrder.ActionName = null;
            this.btnShowOrder.BackColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.btnShowOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShowOrder.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.btnShowOrder.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.btnShowOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShowOrder.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnShowOrder.ForeColor = System.Drawing.Color.White;
            this.btnShowOrder.IsOnlineOperation = false;
            this.btnShowOrder.Location = new System.Drawing.Point(110, 0);
            this.btnShowOrder.Margin = new System.Windows.Forms.Padding(0);
            this.btnShowOrder.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnShowOrder.MouseEnterBackgroundImage = null;
            this.btnShowOrder.MouseEnterFont = null;
            this.btnShowOrder.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnShowOrder.Name = "btnShowOrder";
            this.btnShowOrder.NotSupportBackgroundImage = null;
            this.btnShowOrder.NotSupportFont = null;
            this.btnShowOrder.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnShowOrder.NotSupportLanClientModel = false;
            this.btnShowOrder.NotSupportOfflineModel = false;
            this.btnShowOrder.NotSupportPartialClientModel = false;
            this.btnShowOrder.Selectable = false;
            this.btnShowOrder.Size = new System.Drawing.Size(90, 34);
            this.btnShowOrder.TabIndex = 5;
            this.btnShowOrder.Text = "查看订单";
            this.btnShowOrder.ToolTipText = null;
            this.btnShowOrder.UseVisualStyleBackColor = false;
            this.btnShowOrder.Click += new System.EventHandler(this.btnShowOrder_Click);
            // 
            // lblEdit
            // 
            this.lblEdit.ActionBehavior = null;
            this.lblEdit.ActionDataType = null;
            this.lblEdit.ActionDescription = null;
            this.lblEdit.ActionName = null;
            this.lblEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEdit.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblEdit.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_view;
            this.lblEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEdit.IsOnlineOperation = false;
            this.lblEdit.Location = new System.Drawing.Point(165, 12);
            this.lblEdit.Name = "lblEdit";
            this.lblEdit.Size = new System.Drawing.Size(126, 21);
            this.lblEdit.TabIndex = 5;
            this.lblEdit.Text = "查看参会人详情";
            this.lblEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblEdit.Visible = false;
            this.lblEdit.Click += new System.EventHandler(this.LblEdit_Click);
            // 
            // btnSaveChange
            // 
            this.btnSaveChange.ActionBehavior = null;
            this.btnSaveChange.ActionDataType = null;
            this.btnSaveChange.ActionDescription = null;
            this.btnSaveChange.ActionName = null;
            this.btnSaveChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveChange.BackColor = System.Drawing.Color.FromArgb(32, 97, 230);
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
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.lblCancel);
            this.flowLayoutPanel1.Controls.Add(this.lblUploadPic);
            this.flowLayoutPanel1.Controls.Add(this.lblCollectPhoto);
            this.flowLayoutPanel1.Controls.Add(this.photoPic);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(758, 8);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(465, 54);
            this.flowLayoutPanel1.TabIndex = 13;
            // 
            // UcCheckinAttendeeDetailView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcCheckinAttendeeDetailView";
            this.Size = new System.Drawing.Size(1226, 714);
            this.Resize += new System.EventHandler(this.UcCheckinAttendeeDetailView_Resize);
            this.tableLayoutPanel.ResumeLayout(false);
            this.panelStatus.ResumeLayout(false);
            this.panelStatus.PerformLayout();
            this.panelExceededTimes.ResumeLayout(false);
            this.panelExceededTimes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.photoPic)).EndInit();
            this.panelOperate.ResumeLayout(false);
            this.flowLayoutPanel.ResumeLayout(false);
            this.flowLayoutPanel.PerformLayout();
            this.panelOrderUnpaid.ResumeLayout(false);
            this.tablePanelDetail.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel tableLayoutPanel;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel panelStatus;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnContinue;
        private Velraren.OnsiteClient.BaseControls.UserActionLabel lblCancel;
        private Velraren.OnsiteClient.BaseControls.UserActionLabel lblEdit;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel panelOperate;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnPrint;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnBindCard;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel tablePanelDetail;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel panelLeftDetail;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel panelRightDetail;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnSaveChange;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnDeliveryItem;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnViewDeliveryRecord;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnViewPrintBadgeRecord;
        private System.Windows.Forms.Label lblExceededTimesCount;
        private System.Windows.Forms.Label lblExceededTimesTxt;
        private Velraren.OnsiteClient.BaseControls.UserActionLabel lblUploadPic;
        private Velraren.OnsiteClient.BaseControls.UserActionLabel lblCollectPhoto;
        private System.Windows.Forms.PictureBox photoPic;
        private System.Windows.Forms.OpenFileDialog openUploadFileDialog;
        private System.Windows.Forms.Panel panelOrderUnpaid;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnShowOrder;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnPay;
        private System.Windows.Forms.PictureBox picStatus;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblErrorMsg;
        private System.Windows.Forms.LinkLabel btnCheckinRecord;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnUnregistered;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnClearBindCard;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnReciveCertificate;
        private System.Windows.Forms.FlowLayoutPanel panelExceededTimes;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}
