namespace Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
    partial class FrmSearchDeliveryRecord
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblClear = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnCancel = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.btnClose = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.btnSearch = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.lblCkPointName = new System.Windows.Forms.Label();
            this.cmbBox_CheckPoints = new System.Windows.Forms.ComboBox();
            this.autoDrawBorderPanel1 = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.lblRedemptionTime = new System.Windows.Forms.Label();
            this.cmbBox_DeliveryMode = new System.Windows.Forms.ComboBox();
            this.autoDrawBorderPanel5 = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.lblMethod = new System.Windows.Forms.Label();
            this.time_AddTimeFrom = new Velraren.OnsiteClient.BaseControls.CanClearDateTimePicker();
            this.time_AddTimeTo = new Velraren.OnsiteClient.BaseControls.CanClearDateTimePicker();
            this.autoDrawBorderPanel1.SuspendLayout();
            this.autoDrawBorderPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblClear
            // 
            this.lblClear.AutoSize = true;
            this.lblClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClear.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblClear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(101)))), ((int)(((byte)(175)))));
            this.lblClear.Location = new System.Drawing.Point(63, 12);
            this.lblClear.Margin = new System.Windows.Forms.Padding(0);
            this.lblClear.Name = "lblClear";
            this.lblClear.Size = new System.Drawing.Size(65, 19);
            this.lblClear.TabIndex = 15;
            this.lblClear.Text = "重置条件";
            this.lblClear.Click += new System.EventHandler(this.lblClear_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblTitle.Location = new System.Drawing.Point(16, 12);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(37, 19);
            this.lblTitle.TabIndex = 14;
            this.lblTitle.Text = "筛选";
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
            this.btnCancel.Location = new System.Drawing.Point(401, 362);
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
            this.btnCancel.Size = new System.Drawing.Size(84, 32);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "取消";
            this.btnCancel.ToolTipText = null;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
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
            this.btnClose.Location = new System.Drawing.Point(576, 9);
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
            this.btnClose.TabIndex = 12;
            this.btnClose.ToolTipText = null;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.ActionBehavior = null;
            this.btnSearch.ActionDataType = null;
            this.btnSearch.ActionDescription = null;
            this.btnSearch.ActionName = null;
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(101)))), ((int)(((byte)(175)))));
            this.btnSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(101)))), ((int)(((byte)(175)))));
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.IsOnlineOperation = false;
            this.btnSearch.Location = new System.Drawing.Point(503, 362);
            this.btnSearch.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnSearch.MouseEnterBackgroundImage = null;
            this.btnSearch.MouseEnterFont = null;
            this.btnSearch.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.NotSupportBackgroundImage = null;
            this.btnSearch.NotSupportFont = null;
            this.btnSearch.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnSearch.NotSupportLanClientModel = false;
            this.btnSearch.NotSupportOfflineModel = false;
            this.btnSearch.NotSupportPartialClientModel = false;
            this.btnSearch.Selectable = false;
            this.btnSearch.Size = new System.Drawing.Size(84, 32);
            this.btnSearch.TabIndex = 10;
            this.btnSearch.Text = "确定";
            this.btnSearch.ToolTipText = null;
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblCkPointName
            // 
            this.lblCkPointName.AutoSize = true;
            this.lblCkPointName.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblCkPointName.Location = new System.Drawing.Point(16, 52);
            this.lblCkPointName.Margin = new System.Windows.Forms.Padding(0);
            this.lblCkPointName.Name = "lblCkPointName";
            this.lblCkPointName.Size = new System.Drawing.Size(74, 19);
            this.lblCkPointName.TabIndex = 24;
            this.lblCkPointName.Text = "签到点名称";
            // 
            // cmbBox_CheckPoints
            // 
            this.cmbBox_CheckPoints.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.cmbBox_CheckPoints.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBox_CheckPoints.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbBox_CheckPoints.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbBox_CheckPoints.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbBox_CheckPoints.FormattingEnabled = true;
            this.cmbBox_CheckPoints.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.cmbBox_CheckPoints.Location = new System.Drawing.Point(4, 4);
            this.cmbBox_CheckPoints.Margin = new System.Windows.Forms.Padding(0);
            this.cmbBox_CheckPoints.Name = "cmbBox_CheckPoints";
            this.cmbBox_CheckPoints.Size = new System.Drawing.Size(270, 27);
            this.cmbBox_CheckPoints.TabIndex = 0;
            // 
            // autoDrawBorderPanel1
            // 
            this.autoDrawBorderPanel1.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.autoDrawBorderPanel1.BackColor = System.Drawing.Color.Transparent;
            this.autoDrawBorderPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.autoDrawBorderPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.autoDrawBorderPanel1.BorderType = Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Left | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Right | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Bottom | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Top;
            this.autoDrawBorderPanel1.Controls.Add(this.cmbBox_CheckPoints);
            this.autoDrawBorderPanel1.Location = new System.Drawing.Point(32, 86);
            this.autoDrawBorderPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.autoDrawBorderPanel1.Name = "autoDrawBorderPanel1";
            this.autoDrawBorderPanel1.Size = new System.Drawing.Size(280, 36);
            this.autoDrawBorderPanel1.TabIndex = 107;
            this.autoDrawBorderPanel1.ViewImage = null;
            this.autoDrawBorderPanel1.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblRedemptionTime
            // 
            this.lblRedemptionTime.AutoSize = true;
            this.lblRedemptionTime.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblRedemptionTime.Location = new System.Drawing.Point(16, 134);
            this.lblRedemptionTime.Margin = new System.Windows.Forms.Padding(0);
            this.lblRedemptionTime.Name = "lblRedemptionTime";
            this.lblRedemptionTime.Size = new System.Drawing.Size(61, 19);
            this.lblRedemptionTime.TabIndex = 108;
            this.lblRedemptionTime.Text = "核销时间";
            // 
            // cmbBox_DeliveryMode
            // 
            this.cmbBox_DeliveryMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.cmbBox_DeliveryMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBox_DeliveryMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbBox_DeliveryMode.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbBox_DeliveryMode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbBox_DeliveryMode.FormattingEnabled = true;
            this.cmbBox_DeliveryMode.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.cmbBox_DeliveryMode.Location = new System.Drawing.Point(4, 4);
            this.cmbBox_DeliveryMode.Margin = new System.Windows.Forms.Padding(0);
            this.cmbBox_DeliveryMode.Name = "cmbBox_DeliveryMode";
            this.cmbBox_DeliveryMode.Size = new System.Drawing.Size(270, 27);
            this.cmbBox_DeliveryMode.TabIndex = 0;
            // 
            // autoDrawBorderPanel5
            // 
            this.autoDrawBorderPanel5.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.autoDrawBorderPanel5.BackColor = System.Drawing.Color.Transparent;
            this.autoDrawBorderPanel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.autoDrawBorderPanel5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.autoDrawBorderPanel5.BorderType = Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Left | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Right | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Bottom | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Top;
            this.autoDrawBorderPanel5.Controls.Add(this.cmbBox_DeliveryMode);
            this.autoDrawBorderPanel5.Location = new System.Drawing.Point(32, 247);
            this.autoDrawBorderPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.autoDrawBorderPanel5.Name = "autoDrawBorderPanel5";
            this.autoDrawBorderPanel5.Size = new System.Drawing.Size(280, 36);
            this.autoDrawBorderPanel5.TabIndex = 114;
            this.autoDrawBorderPanel5.ViewImage = null;
            this.autoDrawBorderPanel5.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblMethod
            // 
            this.lblMethod.AutoSize = true;
            this.lblMethod.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblMethod.Location = new System.Drawing.Point(16, 214);
            this.lblMethod.Margin = new System.Windows.Forms.Padding(0);
            this.lblMethod.Name = "lblMethod";
            this.lblMethod.Size = new System.Drawing.Size(61, 19);
            this.lblMethod.TabIndex = 113;
            this.lblMethod.Text = "核销方式";
            // 
            // time_AddTimeFrom
            // 
            this.time_AddTimeFrom.CalendarFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.time_AddTimeFrom.CustomFormat = " ";
            this.time_AddTimeFrom.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.time_AddTimeFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.time_AddTimeFrom.Location = new System.Drawing.Point(32, 168);
            this.time_AddTimeFrom.Margin = new System.Windows.Forms.Padding(0);
            this.time_AddTimeFrom.Name = "time_AddTimeFrom";
            this.time_AddTimeFrom.Size = new System.Drawing.Size(180, 26);
            this.time_AddTimeFrom.TabIndex = 122;
            this.time_AddTimeFrom.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.time_AddTimeFrom.ValueChanged += new System.EventHandler(this.time_CheckinTimeFrom_ValueChanged);
            // 
            // time_AddTimeTo
            // 
            this.time_AddTimeTo.CalendarFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.time_AddTimeTo.CustomFormat = " ";
            this.time_AddTimeTo.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.time_AddTimeTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.time_AddTimeTo.Location = new System.Drawing.Point(258, 168);
            this.time_AddTimeTo.Margin = new System.Windows.Forms.Padding(0);
            this.time_AddTimeTo.Name = "time_AddTimeTo";
            this.time_AddTimeTo.Size = new System.Drawing.Size(180, 26);
            this.time_AddTimeTo.TabIndex = 123;
            this.time_AddTimeTo.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.time_AddTimeTo.ValueChanged += new System.EventHandler(this.time_CheckinTimeTo_ValueChanged);
            // 
            // FrmSearchDeliveryRecord
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(600, 408);
            this.ControlBox = false;
            this.Controls.Add(this.time_AddTimeTo);
            this.Controls.Add(this.time_AddTimeFrom);
            this.Controls.Add(this.autoDrawBorderPanel5);
            this.Controls.Add(this.lblMethod);
            this.Controls.Add(this.lblRedemptionTime);
            this.Controls.Add(this.autoDrawBorderPanel1);
            this.Controls.Add(this.lblCkPointName);
            this.Controls.Add(this.lblClear);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSearch);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FrmSearchDeliveryRecord";
            this.ShadowStyleImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.bg_shadow_narrow;
            this.ShadowThickness = 7;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择胸卡模板";
            this.Activated += new System.EventHandler(this.FrmSearchDeliveryRecord_Activated);
            this.Load += new System.EventHandler(this.FrmSearchDeliveryRecord_Load);
            this.autoDrawBorderPanel1.ResumeLayout(false);
            this.autoDrawBorderPanel5.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnSearch;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel btnClose;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnCancel;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblClear;
        private System.Windows.Forms.Label lblCkPointName;
        private System.Windows.Forms.ComboBox cmbBox_CheckPoints;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel autoDrawBorderPanel1;
        private System.Windows.Forms.Label lblRedemptionTime;
        private System.Windows.Forms.ComboBox cmbBox_DeliveryMode;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel autoDrawBorderPanel5;
        private System.Windows.Forms.Label lblMethod;
        private BaseControls.CanClearDateTimePicker time_AddTimeFrom;
        private BaseControls.CanClearDateTimePicker time_AddTimeTo;
    }
}
