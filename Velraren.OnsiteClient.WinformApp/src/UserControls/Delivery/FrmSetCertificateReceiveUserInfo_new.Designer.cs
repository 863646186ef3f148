namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    partial class FrmSetCertificateReceiveUserInfo_new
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSetCertificateReceiveUserInfo_new));
            this.btnClose = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.lblTitle = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.lblContactName = new System.Windows.Forms.Label();
            this.btnEnter = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.txtReceiveName = new Velraren.OnsiteClient.BaseControls.TipTextBox();
            this.autoPanel = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.txtReceiveMobile = new Velraren.OnsiteClient.BaseControls.TipTextBox();
            this.autoPanel2 = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.lblContactMobile = new System.Windows.Forms.Label();
            this.btnCancel = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblContactCompany = new System.Windows.Forms.Label();
            this.autoPanel1 = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.cbxMobile = new System.Windows.Forms.ComboBox();
            this.lblErrorFullName = new System.Windows.Forms.Label();
            this.lblErrorMobile = new System.Windows.Forms.Label();
            this.txtReceiveCompany = new Velraren.OnsiteClient.BaseControls.TipTextBox();
            this.autoPanel3 = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.btnReset = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.autoPanel.SuspendLayout();
            this.autoPanel2.SuspendLayout();
            this.autoPanel1.SuspendLayout();
            this.autoPanel3.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.ActionBehavior = null;
            this.btnClose.ActionDataType = null;
            this.btnClose.ActionDescription = null;
            this.btnClose.ActionName = null;
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_close;
            this.btnClose.IsOnlineOperation = false;
            this.btnClose.Location = new System.Drawing.Point(476, 5);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0, 0, 12, 0);
            this.btnClose.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnClose.MouseEnterBackgroundImage = null;
            this.btnClose.MouseEnterFont = null;
            this.btnClose.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnClose.Name = "btnClose";
            this.btnClose.NotSupportBackgroundImage = null;
            this.btnClose.NotSupportFont = null;
            this.btnClose.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnClose.NotSupportLanClientModel = false;
            this.btnClose.NotSupportOfflineModel = false;
            this.btnClose.NotSupportPartialClientModel = false;
            this.btnClose.Size = new System.Drawing.Size(14, 14);
            this.btnClose.TabIndex = 5;
            this.btnClose.ToolTipText = null;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.ActionBehavior = null;
            this.lblTitle.ActionDataType = null;
            this.lblTitle.ActionDescription = null;
            this.lblTitle.ActionName = null;
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.IsOnlineOperation = false;
            this.lblTitle.Location = new System.Drawing.Point(22, 5);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.lblTitle.MouseEnterBackgroundImage = null;
            this.lblTitle.MouseEnterFont = null;
            this.lblTitle.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.NotSupportBackgroundImage = null;
            this.lblTitle.NotSupportFont = null;
            this.lblTitle.NotSupportForeColor = System.Drawing.Color.Empty;
            this.lblTitle.NotSupportLanClientModel = false;
            this.lblTitle.NotSupportOfflineModel = false;
            this.lblTitle.NotSupportPartialClientModel = false;
            this.lblTitle.Size = new System.Drawing.Size(74, 22);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "领证登记";
            this.lblTitle.ToolTipText = null;
            // 
            // lblContactName
            // 
            this.lblContactName.AutoSize = true;
            this.lblContactName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblContactName.Location = new System.Drawing.Point(40, 69);
            this.lblContactName.Name = "lblContactName";
            this.lblContactName.Size = new System.Drawing.Size(79, 19);
            this.lblContactName.TabIndex = 6;
            this.lblContactName.Text = "领证人姓名";
            // 
            // btnEnter
            // 
            this.btnEnter.ActionBehavior = null;
            this.btnEnter.ActionDataType = null;
            this.btnEnter.ActionDescription = null;
            this.btnEnter.ActionName = null;
            this.btnEnter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.btnEnter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnter.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(101)))), ((int)(((byte)(175)))));
            this.btnEnter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(101)))), ((int)(((byte)(175)))));
            this.btnEnter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnter.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnEnter.ForeColor = System.Drawing.Color.White;
            this.btnEnter.IsOnlineOperation = false;
            this.btnEnter.Location = new System.Drawing.Point(389, 310);
            this.btnEnter.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnEnter.MouseEnterBackgroundImage = null;
            this.btnEnter.MouseEnterFont = null;
            this.btnEnter.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.NotSupportBackgroundImage = null;
            this.btnEnter.NotSupportFont = null;
            this.btnEnter.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnEnter.NotSupportLanClientModel = false;
            this.btnEnter.NotSupportOfflineModel = false;
            this.btnEnter.NotSupportPartialClientModel = false;
            this.btnEnter.Selectable = false;
            this.btnEnter.Size = new System.Drawing.Size(85, 32);
            this.btnEnter.TabIndex = 8;
            this.btnEnter.Text = "确认领取";
            this.btnEnter.ToolTipText = null;
            this.btnEnter.UseVisualStyleBackColor = false;
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // txtReceiveName
            // 
            this.txtReceiveName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtReceiveName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtReceiveName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtReceiveName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.txtReceiveName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(57)))));
            this.txtReceiveName.Location = new System.Drawing.Point(8, 9);
            this.txtReceiveName.Margin = new System.Windows.Forms.Padding(0);
            this.txtReceiveName.MaxLength = 30;
            this.txtReceiveName.Name = "txtReceiveName";
            this.txtReceiveName.ShowBorder = false;
            this.txtReceiveName.Size = new System.Drawing.Size(415, 19);
            this.txtReceiveName.TabIndex = 0;
            this.txtReceiveName.TipColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.txtReceiveName.TipFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.txtReceiveName.TipText = "请输入姓名";
            // 
            // autoPanel
            // 
            this.autoPanel.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.autoPanel.BackColor = System.Drawing.Color.White;
            this.autoPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.autoPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.autoPanel.BorderType = Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.All;
            this.autoPanel.Controls.Add(this.txtReceiveName);
            this.autoPanel.Location = new System.Drawing.Point(44, 88);
            this.autoPanel.Margin = new System.Windows.Forms.Padding(0);
            this.autoPanel.Name = "autoPanel";
            this.autoPanel.Size = new System.Drawing.Size(430, 36);
            this.autoPanel.TabIndex = 0;
            this.autoPanel.ViewImage = null;
            this.autoPanel.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtReceiveMobile
            // 
            this.txtReceiveMobile.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtReceiveMobile.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtReceiveMobile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtReceiveMobile.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.txtReceiveMobile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(57)))));
            this.txtReceiveMobile.Location = new System.Drawing.Point(6, 9);
            this.txtReceiveMobile.Margin = new System.Windows.Forms.Padding(0);
            this.txtReceiveMobile.MaxLength = 30;
            this.txtReceiveMobile.Name = "txtReceiveMobile";
            this.txtReceiveMobile.ShowBorder = false;
            this.txtReceiveMobile.Size = new System.Drawing.Size(284, 19);
            this.txtReceiveMobile.TabIndex = 4;
            this.txtReceiveMobile.TipColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.txtReceiveMobile.TipFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.txtReceiveMobile.TipText = "请输入手机号";
            // 
            // autoPanel2
            // 
            this.autoPanel2.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.autoPanel2.BackColor = System.Drawing.Color.Transparent;
            this.autoPanel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.autoPanel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.autoPanel2.BorderType = Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.All;
            this.autoPanel2.Controls.Add(this.txtReceiveMobile);
            this.autoPanel2.Location = new System.Drawing.Point(178, 175);
            this.autoPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.autoPanel2.Name = "autoPanel2";
            this.autoPanel2.Size = new System.Drawing.Size(297, 36);
            this.autoPanel2.TabIndex = 4;
            this.autoPanel2.ViewImage = null;
            this.autoPanel2.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblContactMobile
            // 
            this.lblContactMobile.AutoSize = true;
            this.lblContactMobile.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblContactMobile.Location = new System.Drawing.Point(40, 154);
            this.lblContactMobile.Name = "lblContactMobile";
            this.lblContactMobile.Size = new System.Drawing.Size(79, 19);
            this.lblContactMobile.TabIndex = 114;
            this.lblContactMobile.Text = "领证人手机";
            // 
            // btnCancel
            // 
            this.btnCancel.ActionBehavior = null;
            this.btnCancel.ActionDataType = null;
            this.btnCancel.ActionDescription = null;
            this.btnCancel.ActionName = null;
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.IsOnlineOperation = false;
            this.btnCancel.Location = new System.Drawing.Point(289, 310);
            this.btnCancel.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnCancel.MouseEnterBackgroundImage = null;
            this.btnCancel.MouseEnterFont = null;
            this.btnCancel.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NotSupportBackgroundImage = null;
            this.btnCancel.NotSupportFont = null;
            this.btnCancel.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnCancel.NotSupportLanClientModel = false;
            this.btnCancel.NotSupportOfflineModel = false;
            this.btnCancel.NotSupportPartialClientModel = false;
            this.btnCancel.Selectable = false;
            this.btnCancel.Size = new System.Drawing.Size(85, 32);
            this.btnCancel.TabIndex = 115;
            this.btnCancel.Text = "取消";
            this.btnCancel.ToolTipText = null;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(24, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 19);
            this.label3.TabIndex = 116;
            this.label3.Text = "*";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(26, 156);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(16, 19);
            this.label4.TabIndex = 117;
            this.label4.Text = "*";
            // 
            // lblContactCompany
            // 
            this.lblContactCompany.AutoSize = true;
            this.lblContactCompany.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblContactCompany.Location = new System.Drawing.Point(40, 233);
            this.lblContactCompany.Name = "lblContactCompany";
            this.lblContactCompany.Size = new System.Drawing.Size(72, 19);
            this.lblContactCompany.TabIndex = 119;
            this.lblContactCompany.Text = "单位/公司";
            // 
            // autoPanel1
            // 
            this.autoPanel1.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.autoPanel1.BackColor = System.Drawing.Color.Transparent;
            this.autoPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.autoPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.autoPanel1.BorderType = Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.All;
            this.autoPanel1.Controls.Add(this.cbxMobile);
            this.autoPanel1.Location = new System.Drawing.Point(44, 175);
            this.autoPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.autoPanel1.Name = "autoPanel1";
            this.autoPanel1.Size = new System.Drawing.Size(120, 36);
            this.autoPanel1.TabIndex = 2;
            this.autoPanel1.ViewImage = null;
            this.autoPanel1.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // cbxMobile
            // 
            this.cbxMobile.BackColor = System.Drawing.Color.White;
            this.cbxMobile.DropDownHeight = 200;
            this.cbxMobile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMobile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxMobile.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cbxMobile.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbxMobile.FormattingEnabled = true;
            this.cbxMobile.IntegralHeight = false;
            this.cbxMobile.ItemHeight = 20;
            this.cbxMobile.Location = new System.Drawing.Point(5, 4);
            this.cbxMobile.Margin = new System.Windows.Forms.Padding(0);
            this.cbxMobile.Name = "cbxMobile";
            this.cbxMobile.Size = new System.Drawing.Size(110, 28);
            this.cbxMobile.TabIndex = 2;
            this.cbxMobile.TabStop = false;
            // 
            // lblErrorFullName
            // 
            this.lblErrorFullName.AutoSize = true;
            this.lblErrorFullName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblErrorFullName.ForeColor = System.Drawing.Color.Red;
            this.lblErrorFullName.Location = new System.Drawing.Point(47, 128);
            this.lblErrorFullName.Name = "lblErrorFullName";
            this.lblErrorFullName.Size = new System.Drawing.Size(68, 17);
            this.lblErrorFullName.TabIndex = 269;
            this.lblErrorFullName.Text = "请输入姓名";
            this.lblErrorFullName.Visible = false;
            // 
            // lblErrorMobile
            // 
            this.lblErrorMobile.AutoSize = true;
            this.lblErrorMobile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblErrorMobile.ForeColor = System.Drawing.Color.Red;
            this.lblErrorMobile.Location = new System.Drawing.Point(180, 215);
            this.lblErrorMobile.Name = "lblErrorMobile";
            this.lblErrorMobile.Size = new System.Drawing.Size(116, 17);
            this.lblErrorMobile.TabIndex = 270;
            this.lblErrorMobile.Text = "请输入正确的手机号";
            this.lblErrorMobile.Visible = false;
            // 
            // txtReceiveCompany
            // 
            this.txtReceiveCompany.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtReceiveCompany.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtReceiveCompany.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtReceiveCompany.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.txtReceiveCompany.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(57)))));
            this.txtReceiveCompany.Location = new System.Drawing.Point(7, 9);
            this.txtReceiveCompany.Margin = new System.Windows.Forms.Padding(0);
            this.txtReceiveCompany.MaxLength = 50;
            this.txtReceiveCompany.Name = "txtReceiveCompany";
            this.txtReceiveCompany.ShowBorder = false;
            this.txtReceiveCompany.Size = new System.Drawing.Size(416, 19);
            this.txtReceiveCompany.TabIndex = 8;
            this.txtReceiveCompany.TipColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.txtReceiveCompany.TipFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.txtReceiveCompany.TipText = "请输入单位/公司";
            // 
            // autoPanel3
            // 
            this.autoPanel3.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.autoPanel3.BackColor = System.Drawing.Color.White;
            this.autoPanel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.autoPanel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.autoPanel3.BorderType = Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.All;
            this.autoPanel3.Controls.Add(this.txtReceiveCompany);
            this.autoPanel3.Location = new System.Drawing.Point(44, 252);
            this.autoPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.autoPanel3.Name = "autoPanel3";
            this.autoPanel3.Size = new System.Drawing.Size(430, 36);
            this.autoPanel3.TabIndex = 8;
            this.autoPanel3.ViewImage = null;
            this.autoPanel3.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReset.AutoSize = true;
            this.btnReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReset.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnReset.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.btnReset.Location = new System.Drawing.Point(182, 0);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(246, 20);
            this.btnReset.TabIndex = 271;
            this.btnReset.Text = "Fill in the Previous Badge Collector:";
            this.btnReset.Visible = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.btnReset);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(44, 34);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(431, 22);
            this.flowLayoutPanel1.TabIndex = 272;
            // 
            // FrmSetCertificateReceiveUserInfo_new
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(496, 354);
            this.ControlBox = false;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.autoPanel3);
            this.Controls.Add(this.lblErrorMobile);
            this.Controls.Add(this.lblErrorFullName);
            this.Controls.Add(this.autoPanel1);
            this.Controls.Add(this.lblContactCompany);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblContactMobile);
            this.Controls.Add(this.autoPanel2);
            this.Controls.Add(this.autoPanel);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.lblContactName);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSetCertificateReceiveUserInfo_new";
            this.ShadowStyleImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.bg_shadow_narrow;
            this.ShadowThickness = 7;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "\r\n批量签到";
            this.Shown += new System.EventHandler(this.FrmSetCertificateReceiveUserInfo_new_Shown);
            this.autoPanel.ResumeLayout(false);
            this.autoPanel.PerformLayout();
            this.autoPanel2.ResumeLayout(false);
            this.autoPanel2.PerformLayout();
            this.autoPanel1.ResumeLayout(false);
            this.autoPanel3.ResumeLayout(false);
            this.autoPanel3.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel btnClose;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel lblTitle;
        private System.Windows.Forms.Label lblContactName;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnEnter;
        private Velraren.OnsiteClient.BaseControls.TipTextBox txtReceiveName;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel autoPanel;
        private Velraren.OnsiteClient.BaseControls.TipTextBox txtReceiveMobile;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel autoPanel2;
        private System.Windows.Forms.Label lblContactMobile;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnCancel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblContactCompany;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel autoPanel1;
        private System.Windows.Forms.Label lblErrorFullName;
        private System.Windows.Forms.Label lblErrorMobile;
        private System.Windows.Forms.ComboBox cbxMobile;
        private Velraren.OnsiteClient.BaseControls.TipTextBox txtReceiveCompany;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel autoPanel3;
        private System.Windows.Forms.Label btnReset;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}
