namespace Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
    partial class FrmSearchOrgCheckinRecord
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
            this.lblClear = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnCancel = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.btnClose = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.btnSearch = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.lblCkPointName = new System.Windows.Forms.Label();
            this.cmbBox_CheckPoints = new System.Windows.Forms.ComboBox();
            this.autoDrawBorderPanel1 = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.lblCkTime = new System.Windows.Forms.Label();
            this.time_CheckinTimeFrom = new Velraren.OnsiteClient.BaseControls.CanClearDateTimePicker();
            this.time_CheckinTimeTo = new Velraren.OnsiteClient.BaseControls.CanClearDateTimePicker();
            this.autoDrawBorderPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblClear
            // 
            this.lblClear.AutoSize = true;
            this.lblClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClear.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblClear.ForeColor = System.Drawing.Color.FromArgb(75, 101, 175);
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
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.IsOnlineOperation = false;
            this.btnCancel.Location = new System.Drawing.Point(396, 256);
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
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(32, 97, 230);
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.btnSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.IsOnlineOperation = false;
            this.btnSearch.Location = new System.Drawing.Point(504, 256);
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
            this.lblCkPointName.Location = new System.Drawing.Point(16, 51);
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
            this.cmbBox_CheckPoints.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cmbBox_CheckPoints.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbBox_CheckPoints.FormattingEnabled = true;
            this.cmbBox_CheckPoints.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.cmbBox_CheckPoints.Location = new System.Drawing.Point(4, 4);
            this.cmbBox_CheckPoints.Margin = new System.Windows.Forms.Padding(0);
            this.cmbBox_CheckPoints.Name = "cmbBox_CheckPoints";
            this.cmbBox_CheckPoints.Size = new System.Drawing.Size(270, 28);
            this.cmbBox_CheckPoints.TabIndex = 0;
            // 
            // autoDrawBorderPanel1
            // 
            this.autoDrawBorderPanel1.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.autoDrawBorderPanel1.BackColor = System.Drawing.Color.Transparent;
            this.autoDrawBorderPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.autoDrawBorderPanel1.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.autoDrawBorderPanel1.BorderType = Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.All;
            this.autoDrawBorderPanel1.Controls.Add(this.cmbBox_CheckPoints);
            this.autoDrawBorderPanel1.Location = new System.Drawing.Point(40, 86);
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
            this.lblCkTime.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblCkTime.Location = new System.Drawing.Point(16, 131);
            this.lblCkTime.Margin = new System.Windows.Forms.Padding(0);
            this.lblCkTime.Name = "lblCkTime";
            this.lblCkTime.Size = new System.Drawing.Size(61, 19);
            this.lblCkTime.TabIndex = 108;
            this.lblCkTime.Text = "签到时间";
            // 
            // time_CheckinTimeFrom
            // 
            this.time_CheckinTimeFrom.CalendarFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.time_CheckinTimeFrom.CustomFormat = " ";
            this.time_CheckinTimeFrom.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.time_CheckinTimeFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.time_CheckinTimeFrom.Location = new System.Drawing.Point(40, 168);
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
            this.time_CheckinTimeTo.Location = new System.Drawing.Point(292, 168);
            this.time_CheckinTimeTo.Margin = new System.Windows.Forms.Padding(0);
            this.time_CheckinTimeTo.Name = "time_CheckinTimeTo";
            this.time_CheckinTimeTo.Size = new System.Drawing.Size(200, 26);
            this.time_CheckinTimeTo.TabIndex = 123;
            this.time_CheckinTimeTo.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.time_CheckinTimeTo.ValueChanged += new System.EventHandler(this.time_CheckinTimeTo_ValueChanged);
            // 
            // FrmSearchOrgCheckinRecord
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(600, 300);
            this.ControlBox = false;
            this.Controls.Add(this.time_CheckinTimeTo);
            this.Controls.Add(this.time_CheckinTimeFrom);
            this.Controls.Add(this.lblCkTime);
            this.Controls.Add(this.autoDrawBorderPanel1);
            this.Controls.Add(this.lblCkPointName);
            this.Controls.Add(this.lblClear);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSearch);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FrmSearchOrgCheckinRecord";
            this.ShadowStyleImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.bg_shadow_narrow;
            this.ShadowThickness = 7;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择胸卡模板";
            this.Activated += new System.EventHandler(this.FrmSearchCheckinRecord_Activated);
            this.Load += new System.EventHandler(this.FrmSearchCheckinRecord_Load);
            this.autoDrawBorderPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnSearch;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel btnClose;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnCancel;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblClear;
        private System.Windows.Forms.Label lblCkPointName;
        private System.Windows.Forms.ComboBox cmbBox_CheckPoints;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel autoDrawBorderPanel1;
        private System.Windows.Forms.Label lblCkTime;
        private Velraren.OnsiteClient.BaseControls.CanClearDateTimePicker time_CheckinTimeFrom;
        private Velraren.OnsiteClient.BaseControls.CanClearDateTimePicker time_CheckinTimeTo;
    }
}
