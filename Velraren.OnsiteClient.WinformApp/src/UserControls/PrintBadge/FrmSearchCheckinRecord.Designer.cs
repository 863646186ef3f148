namespace Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
    partial class FrmSearchCheckinRecord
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
            this.lblCkTime = new System.Windows.Forms.Label();
            this.cmbBox_AttendeeType = new System.Windows.Forms.ComboBox();
            this.autoDrawBorderPanel5 = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.lblAtteTypeName = new System.Windows.Forms.Label();
            this.lblDirection = new System.Windows.Forms.Label();
            this.rdBtnDirection_all = new System.Windows.Forms.RadioButton();
            this.lblDirection_All = new System.Windows.Forms.Label();
            this.lblDirection_In = new System.Windows.Forms.Label();
            this.lblDirection_Out = new System.Windows.Forms.Label();
            this.time_CheckinTimeFrom = new Velraren.OnsiteClient.BaseControls.CanClearDateTimePicker();
            this.time_CheckinTimeTo = new Velraren.OnsiteClient.BaseControls.CanClearDateTimePicker();
            this.rdBtnDirection_out = new System.Windows.Forms.RadioButton();
            this.rdBtnDirection_in = new System.Windows.Forms.RadioButton();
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
            this.btnCancel.Location = new System.Drawing.Point(396, 516);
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
            this.btnSearch.Location = new System.Drawing.Point(504, 516);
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
            this.lblCkPointName.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblCkPointName.Location = new System.Drawing.Point(16, 52);
            this.lblCkPointName.Margin = new System.Windows.Forms.Padding(0);
            this.lblCkPointName.Name = "lblCkPointName";
            this.lblCkPointName.Size = new System.Drawing.Size(74, 19);
            this.lblCkPointName.TabIndex = 24;
            this.lblCkPointName.Text = "签到点名称";
            // 
            // cmbBox_CheckPoints
            // 
            this.cmbBox_CheckPoints.BackColor = System.Drawing.Color.White;
            this.cmbBox_CheckPoints.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBox_CheckPoints.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbBox_CheckPoints.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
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
            this.autoDrawBorderPanel1.BorderType = Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.All;
            this.autoDrawBorderPanel1.Controls.Add(this.cmbBox_CheckPoints);
            this.autoDrawBorderPanel1.Location = new System.Drawing.Point(32, 86);
            this.autoDrawBorderPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.autoDrawBorderPanel1.Name = "autoDrawBorderPanel1";
            this.autoDrawBorderPanel1.Size = new System.Drawing.Size(280, 36);
            this.autoDrawBorderPanel1.TabIndex = 107;
            this.autoDrawBorderPanel1.ViewImage = null;
            this.autoDrawBorderPanel1.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblCkTime
            // 
            this.lblCkTime.AutoSize = true;
            this.lblCkTime.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblCkTime.Location = new System.Drawing.Point(16, 134);
            this.lblCkTime.Margin = new System.Windows.Forms.Padding(0);
            this.lblCkTime.Name = "lblCkTime";
            this.lblCkTime.Size = new System.Drawing.Size(61, 19);
            this.lblCkTime.TabIndex = 108;
            this.lblCkTime.Text = "签到时间";
            // 
            // cmbBox_AttendeeType
            // 
            this.cmbBox_AttendeeType.BackColor = System.Drawing.Color.White;
            this.cmbBox_AttendeeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBox_AttendeeType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbBox_AttendeeType.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cmbBox_AttendeeType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbBox_AttendeeType.FormattingEnabled = true;
            this.cmbBox_AttendeeType.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.cmbBox_AttendeeType.Location = new System.Drawing.Point(4, 4);
            this.cmbBox_AttendeeType.Margin = new System.Windows.Forms.Padding(0);
            this.cmbBox_AttendeeType.Name = "cmbBox_AttendeeType";
            this.cmbBox_AttendeeType.Size = new System.Drawing.Size(270, 27);
            this.cmbBox_AttendeeType.TabIndex = 0;
            // 
            // autoDrawBorderPanel5
            // 
            this.autoDrawBorderPanel5.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.autoDrawBorderPanel5.BackColor = System.Drawing.Color.Transparent;
            this.autoDrawBorderPanel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.autoDrawBorderPanel5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.autoDrawBorderPanel5.BorderType = Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.All;
            this.autoDrawBorderPanel5.Controls.Add(this.cmbBox_AttendeeType);
            this.autoDrawBorderPanel5.Location = new System.Drawing.Point(32, 249);
            this.autoDrawBorderPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.autoDrawBorderPanel5.Name = "autoDrawBorderPanel5";
            this.autoDrawBorderPanel5.Size = new System.Drawing.Size(280, 36);
            this.autoDrawBorderPanel5.TabIndex = 114;
            this.autoDrawBorderPanel5.ViewImage = null;
            this.autoDrawBorderPanel5.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblAtteTypeName
            // 
            this.lblAtteTypeName.AutoSize = true;
            this.lblAtteTypeName.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblAtteTypeName.Location = new System.Drawing.Point(16, 214);
            this.lblAtteTypeName.Margin = new System.Windows.Forms.Padding(0);
            this.lblAtteTypeName.Name = "lblAtteTypeName";
            this.lblAtteTypeName.Size = new System.Drawing.Size(74, 19);
            this.lblAtteTypeName.TabIndex = 113;
            this.lblAtteTypeName.Text = "参会人类别";
            // 
            // lblDirection
            // 
            this.lblDirection.AutoSize = true;
            this.lblDirection.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblDirection.Location = new System.Drawing.Point(18, 300);
            this.lblDirection.Margin = new System.Windows.Forms.Padding(0);
            this.lblDirection.Name = "lblDirection";
            this.lblDirection.Size = new System.Drawing.Size(61, 19);
            this.lblDirection.TabIndex = 115;
            this.lblDirection.Text = "签到方向";
            // 
            // rdBtnDirection_all
            // 
            this.rdBtnDirection_all.AutoSize = true;
            this.rdBtnDirection_all.Checked = true;
            this.rdBtnDirection_all.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rdBtnDirection_all.Location = new System.Drawing.Point(32, 330);
            this.rdBtnDirection_all.Name = "rdBtnDirection_all";
            this.rdBtnDirection_all.Size = new System.Drawing.Size(14, 13);
            this.rdBtnDirection_all.TabIndex = 118;
            this.rdBtnDirection_all.TabStop = true;
            this.rdBtnDirection_all.UseVisualStyleBackColor = true;
            // 
            // lblDirection_All
            // 
            this.lblDirection_All.AutoSize = true;
            this.lblDirection_All.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDirection_All.Location = new System.Drawing.Point(52, 326);
            this.lblDirection_All.Margin = new System.Windows.Forms.Padding(0);
            this.lblDirection_All.Name = "lblDirection_All";
            this.lblDirection_All.Size = new System.Drawing.Size(35, 19);
            this.lblDirection_All.TabIndex = 119;
            this.lblDirection_All.Text = "全部";
            // 
            // lblDirection_In
            // 
            this.lblDirection_In.AutoSize = true;
            this.lblDirection_In.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDirection_In.Location = new System.Drawing.Point(52, 356);
            this.lblDirection_In.Margin = new System.Windows.Forms.Padding(0);
            this.lblDirection_In.Name = "lblDirection_In";
            this.lblDirection_In.Size = new System.Drawing.Size(35, 19);
            this.lblDirection_In.TabIndex = 120;
            this.lblDirection_In.Text = "签入";
            // 
            // lblDirection_Out
            // 
            this.lblDirection_Out.AutoSize = true;
            this.lblDirection_Out.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDirection_Out.Location = new System.Drawing.Point(52, 386);
            this.lblDirection_Out.Margin = new System.Windows.Forms.Padding(0);
            this.lblDirection_Out.Name = "lblDirection_Out";
            this.lblDirection_Out.Size = new System.Drawing.Size(35, 19);
            this.lblDirection_Out.TabIndex = 121;
            this.lblDirection_Out.Text = "签出";
            // 
            // time_CheckinTimeFrom
            // 
            this.time_CheckinTimeFrom.CalendarFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.time_CheckinTimeFrom.CustomFormat = " ";
            this.time_CheckinTimeFrom.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.time_CheckinTimeFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.time_CheckinTimeFrom.Location = new System.Drawing.Point(32, 168);
            this.time_CheckinTimeFrom.Margin = new System.Windows.Forms.Padding(0);
            this.time_CheckinTimeFrom.Name = "time_CheckinTimeFrom";
            this.time_CheckinTimeFrom.Size = new System.Drawing.Size(200, 26);
            this.time_CheckinTimeFrom.TabIndex = 122;
            this.time_CheckinTimeFrom.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.time_CheckinTimeFrom.ValueChanged += new System.EventHandler(this.time_CheckinTimeFrom_ValueChanged);
            // 
            // time_CheckinTimeTo
            // 
            this.time_CheckinTimeTo.CalendarFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.time_CheckinTimeTo.CustomFormat = " ";
            this.time_CheckinTimeTo.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.time_CheckinTimeTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.time_CheckinTimeTo.Location = new System.Drawing.Point(284, 168);
            this.time_CheckinTimeTo.Margin = new System.Windows.Forms.Padding(0);
            this.time_CheckinTimeTo.Name = "time_CheckinTimeTo";
            this.time_CheckinTimeTo.Size = new System.Drawing.Size(200, 26);
            this.time_CheckinTimeTo.TabIndex = 123;
            this.time_CheckinTimeTo.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.time_CheckinTimeTo.ValueChanged += new System.EventHandler(this.time_CheckinTimeTo_ValueChanged);
            // 
            // rdBtnDirection_out
            // 
            this.rdBtnDirection_out.AutoSize = true;
            this.rdBtnDirection_out.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rdBtnDirection_out.Location = new System.Drawing.Point(32, 390);
            this.rdBtnDirection_out.Name = "rdBtnDirection_out";
            this.rdBtnDirection_out.Size = new System.Drawing.Size(14, 13);
            this.rdBtnDirection_out.TabIndex = 124;
            this.rdBtnDirection_out.UseVisualStyleBackColor = true;
            // 
            // rdBtnDirection_in
            // 
            this.rdBtnDirection_in.AutoSize = true;
            this.rdBtnDirection_in.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rdBtnDirection_in.Location = new System.Drawing.Point(32, 360);
            this.rdBtnDirection_in.Name = "rdBtnDirection_in";
            this.rdBtnDirection_in.Size = new System.Drawing.Size(14, 13);
            this.rdBtnDirection_in.TabIndex = 125;
            this.rdBtnDirection_in.UseVisualStyleBackColor = true;
            // 
            // FrmSearchCheckinRecord
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(600, 560);
            this.ControlBox = false;
            this.Controls.Add(this.rdBtnDirection_in);
            this.Controls.Add(this.rdBtnDirection_out);
            this.Controls.Add(this.time_CheckinTimeTo);
            this.Controls.Add(this.time_CheckinTimeFrom);
            this.Controls.Add(this.lblDirection_Out);
            this.Controls.Add(this.lblDirection_In);
            this.Controls.Add(this.lblDirection_All);
            this.Controls.Add(this.rdBtnDirection_all);
            this.Controls.Add(this.lblDirection);
            this.Controls.Add(this.autoDrawBorderPanel5);
            this.Controls.Add(this.lblAtteTypeName);
            this.Controls.Add(this.lblCkTime);
            this.Controls.Add(this.autoDrawBorderPanel1);
            this.Controls.Add(this.lblCkPointName);
            this.Controls.Add(this.lblClear);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSearch);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FrmSearchCheckinRecord";
            this.ShadowStyleImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.bg_shadow_narrow;
            this.ShadowThickness = 7;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择胸卡模板";
            this.Activated += new System.EventHandler(this.FrmSearchCheckinRecord_Activated);
            this.Load += new System.EventHandler(this.FrmSearchCheckinRecord_Load);
            this.autoDrawBorderPanel1.ResumeLayout(false);
            this.autoDrawBorderPanel5.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BaseControls.MouseEnterStyleExButton btnSearch;
        private BaseControls.MouseEnterStyleExLabel btnClose;
        private BaseControls.MouseEnterStyleExButton btnCancel;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblClear;
        private System.Windows.Forms.Label lblCkPointName;
        private System.Windows.Forms.ComboBox cmbBox_CheckPoints;
        private BaseControls.AutoDrawBorderPanel autoDrawBorderPanel1;
        private System.Windows.Forms.Label lblCkTime;
        private System.Windows.Forms.ComboBox cmbBox_AttendeeType;
        private BaseControls.AutoDrawBorderPanel autoDrawBorderPanel5;
        private System.Windows.Forms.Label lblAtteTypeName;
        private System.Windows.Forms.Label lblDirection;
        private System.Windows.Forms.RadioButton rdBtnDirection_all;
        private System.Windows.Forms.Label lblDirection_All;
        private System.Windows.Forms.Label lblDirection_In;
        private System.Windows.Forms.Label lblDirection_Out;
        private BaseControls.CanClearDateTimePicker time_CheckinTimeFrom;
        private BaseControls.CanClearDateTimePicker time_CheckinTimeTo;
        private System.Windows.Forms.RadioButton rdBtnDirection_out;
        private System.Windows.Forms.RadioButton rdBtnDirection_in;
    }
}
