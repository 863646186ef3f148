namespace Velraren.OnsiteClient.WinformApp
{
    partial class FrmDataSync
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
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lblCheckinRecordStatus = new System.Windows.Forms.Label();
            this.freshCheckinRecord = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.lblCheckinRecordTime = new System.Windows.Forms.Label();
            this.lblData_CheckinRecords = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.freshAttendee = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.lblAttendeeTime = new System.Windows.Forms.Label();
            this.lblData_Attendee = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblCheckinPointStatus = new System.Windows.Forms.Label();
            this.freshCheckinPoint = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.lblData_CheckinPoint = new System.Windows.Forms.Label();
            this.lblCheckinPointTime = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblScreenStatus = new System.Windows.Forms.Label();
            this.freshScreen = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.lblData_Screen = new System.Windows.Forms.Label();
            this.lblScreenTime = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblBadgeStatus = new System.Windows.Forms.Label();
            this.freshBadge = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.lblData_BadgeTemp = new System.Windows.Forms.Label();
            this.lblBadgeTime = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnFreshAll = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.btnCancle = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.tableLayoutPanel.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.panel8, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.panel4, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.panel5, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.panel6, 0, 5);
            this.tableLayoutPanel.Controls.Add(this.panel3, 0, 6);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 7;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(320, 500);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.lblCheckinRecordStatus);
            this.panel8.Controls.Add(this.freshCheckinRecord);
            this.panel8.Controls.Add(this.lblCheckinRecordTime);
            this.panel8.Controls.Add(this.lblData_CheckinRecords);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(0, 124);
            this.panel8.Margin = new System.Windows.Forms.Padding(0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(320, 64);
            this.panel8.TabIndex = 10014;
            // 
            // lblCheckinRecordStatus
            // 
            this.lblCheckinRecordStatus.AutoSize = true;
            this.lblCheckinRecordStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblCheckinRecordStatus.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCheckinRecordStatus.ForeColor = System.Drawing.Color.Red;
            this.lblCheckinRecordStatus.Location = new System.Drawing.Point(88, 15);
            this.lblCheckinRecordStatus.Margin = new System.Windows.Forms.Padding(0);
            this.lblCheckinRecordStatus.Name = "lblCheckinRecordStatus";
            this.lblCheckinRecordStatus.Size = new System.Drawing.Size(0, 17);
            this.lblCheckinRecordStatus.TabIndex = 10014;
            // 
            // freshCheckinRecord
            // 
            this.freshCheckinRecord.ActionBehavior = null;
            this.freshCheckinRecord.ActionDataType = null;
            this.freshCheckinRecord.ActionDescription = null;
            this.freshCheckinRecord.ActionName = null;
            this.freshCheckinRecord.BackColor = System.Drawing.Color.Transparent;
            this.freshCheckinRecord.BackgroundImage = Properties.Resources.icon_restore;
            this.freshCheckinRecord.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.freshCheckinRecord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.freshCheckinRecord.FlatAppearance.BorderSize = 0;
            this.freshCheckinRecord.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gainsboro;
            this.freshCheckinRecord.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.freshCheckinRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.freshCheckinRecord.IsOnlineOperation = false;
            this.freshCheckinRecord.Location = new System.Drawing.Point(286, 25);
            this.freshCheckinRecord.Margin = new System.Windows.Forms.Padding(0);
            this.freshCheckinRecord.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.freshCheckinRecord.MouseEnterBackgroundImage = null;
            this.freshCheckinRecord.MouseEnterFont = null;
            this.freshCheckinRecord.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.freshCheckinRecord.Name = "freshCheckinRecord";
            this.freshCheckinRecord.NotSupportBackgroundImage = null;
            this.freshCheckinRecord.NotSupportFont = null;
            this.freshCheckinRecord.NotSupportForeColor = System.Drawing.Color.Empty;
            this.freshCheckinRecord.NotSupportLanClientModel = false;
            this.freshCheckinRecord.NotSupportOfflineModel = false;
            this.freshCheckinRecord.NotSupportPartialClientModel = false;
            this.freshCheckinRecord.Selectable = false;
            this.freshCheckinRecord.Size = new System.Drawing.Size(14, 14);
            this.freshCheckinRecord.TabIndex = 10013;
            this.freshCheckinRecord.ToolTipText = null;
            this.freshCheckinRecord.UseVisualStyleBackColor = false;
            this.freshCheckinRecord.Click += new System.EventHandler(this.freshCheckinRecord_Click);
            // 
            // lblCheckinRecordTime
            // 
            this.lblCheckinRecordTime.AutoSize = true;
            this.lblCheckinRecordTime.BackColor = System.Drawing.Color.Transparent;
            this.lblCheckinRecordTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCheckinRecordTime.ForeColor = System.Drawing.Color.Gray;
            this.lblCheckinRecordTime.Location = new System.Drawing.Point(24, 34);
            this.lblCheckinRecordTime.Name = "lblCheckinRecordTime";
            this.lblCheckinRecordTime.Size = new System.Drawing.Size(126, 17);
            this.lblCheckinRecordTime.TabIndex = 10012;
            this.lblCheckinRecordTime.Text = "更新时间 12.26 17:56";
            // 
            // lblData_CheckinRecords
            // 
            this.lblData_CheckinRecords.AutoSize = true;
            this.lblData_CheckinRecords.BackColor = System.Drawing.Color.Transparent;
            this.lblData_CheckinRecords.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblData_CheckinRecords.ForeColor = System.Drawing.Color.Black;
            this.lblData_CheckinRecords.Location = new System.Drawing.Point(24, 12);
            this.lblData_CheckinRecords.Name = "lblData_CheckinRecords";
            this.lblData_CheckinRecords.Size = new System.Drawing.Size(65, 20);
            this.lblData_CheckinRecords.TabIndex = 10011;
            this.lblData_CheckinRecords.Text = "签到记录";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(320, 60);
            this.panel1.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.ActionBehavior = null;
            this.btnClose.ActionDataType = null;
            this.btnClose.ActionDescription = null;
            this.btnClose.ActionName = null;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = Properties.Resources.icon_close_14_14;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gainsboro;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.IsOnlineOperation = false;
            this.btnClose.Location = new System.Drawing.Point(286, 16);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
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
            this.btnClose.Selectable = false;
            this.btnClose.Size = new System.Drawing.Size(14, 14);
            this.btnClose.TabIndex = 10009;
            this.btnClose.ToolTipText = null;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(19, 11);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(65, 20);
            this.lblTitle.TabIndex = 10008;
            this.lblTitle.Text = "同步数据";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(10, 0, 0, 0);
            this.panel2.Controls.Add(this.freshAttendee);
            this.panel2.Controls.Add(this.lblAttendeeTime);
            this.panel2.Controls.Add(this.lblData_Attendee);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 60);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(320, 64);
            this.panel2.TabIndex = 1;
            // 
            // freshAttendee
            // 
            this.freshAttendee.ActionBehavior = null;
            this.freshAttendee.ActionDataType = null;
            this.freshAttendee.ActionDescription = null;
            this.freshAttendee.ActionName = null;
            this.freshAttendee.BackColor = System.Drawing.Color.Transparent;
            this.freshAttendee.BackgroundImage = Properties.Resources.icon_restore;
            this.freshAttendee.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.freshAttendee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.freshAttendee.FlatAppearance.BorderSize = 0;
            this.freshAttendee.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gainsboro;
            this.freshAttendee.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.freshAttendee.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.freshAttendee.IsOnlineOperation = false;
            this.freshAttendee.Location = new System.Drawing.Point(286, 25);
            this.freshAttendee.Margin = new System.Windows.Forms.Padding(0);
            this.freshAttendee.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.freshAttendee.MouseEnterBackgroundImage = null;
            this.freshAttendee.MouseEnterFont = null;
            this.freshAttendee.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.freshAttendee.Name = "freshAttendee";
            this.freshAttendee.NotSupportBackgroundImage = null;
            this.freshAttendee.NotSupportFont = null;
            this.freshAttendee.NotSupportForeColor = System.Drawing.Color.Empty;
            this.freshAttendee.NotSupportLanClientModel = false;
            this.freshAttendee.NotSupportOfflineModel = false;
            this.freshAttendee.NotSupportPartialClientModel = false;
            this.freshAttendee.Selectable = false;
            this.freshAttendee.Size = new System.Drawing.Size(14, 14);
            this.freshAttendee.TabIndex = 10010;
            this.freshAttendee.ToolTipText = null;
            this.freshAttendee.UseVisualStyleBackColor = false;
            this.freshAttendee.Click += new System.EventHandler(this.freshAttendee_Click);
            // 
            // lblAttendeeTime
            // 
            this.lblAttendeeTime.AutoSize = true;
            this.lblAttendeeTime.BackColor = System.Drawing.Color.Transparent;
            this.lblAttendeeTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAttendeeTime.ForeColor = System.Drawing.Color.Gray;
            this.lblAttendeeTime.Location = new System.Drawing.Point(24, 34);
            this.lblAttendeeTime.Name = "lblAttendeeTime";
            this.lblAttendeeTime.Size = new System.Drawing.Size(126, 17);
            this.lblAttendeeTime.TabIndex = 1;
            this.lblAttendeeTime.Text = "更新时间 12.26 17:56";
            // 
            // lblData_Attendee
            // 
            this.lblData_Attendee.AutoSize = true;
            this.lblData_Attendee.BackColor = System.Drawing.Color.Transparent;
            this.lblData_Attendee.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblData_Attendee.ForeColor = System.Drawing.Color.Black;
            this.lblData_Attendee.Location = new System.Drawing.Point(24, 12);
            this.lblData_Attendee.Name = "lblData_Attendee";
            this.lblData_Attendee.Size = new System.Drawing.Size(79, 20);
            this.lblData_Attendee.TabIndex = 0;
            this.lblData_Attendee.Text = "参会人数据";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(10, 0, 0, 0);
            this.panel4.Controls.Add(this.lblCheckinPointStatus);
            this.panel4.Controls.Add(this.freshCheckinPoint);
            this.panel4.Controls.Add(this.lblData_CheckinPoint);
            this.panel4.Controls.Add(this.lblCheckinPointTime);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 188);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(320, 64);
            this.panel4.TabIndex = 3;
            // 
            // lblCheckinPointStatus
            // 
            this.lblCheckinPointStatus.AutoSize = true;
            this.lblCheckinPointStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblCheckinPointStatus.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCheckinPointStatus.ForeColor = System.Drawing.Color.Red;
            this.lblCheckinPointStatus.Location = new System.Drawing.Point(74, 16);
            this.lblCheckinPointStatus.Margin = new System.Windows.Forms.Padding(0);
            this.lblCheckinPointStatus.Name = "lblCheckinPointStatus";
            this.lblCheckinPointStatus.Size = new System.Drawing.Size(0, 17);
            this.lblCheckinPointStatus.TabIndex = 10018;
            // 
            // freshCheckinPoint
            // 
            this.freshCheckinPoint.ActionBehavior = null;
            this.freshCheckinPoint.ActionDataType = null;
            this.freshCheckinPoint.ActionDescription = null;
            this.freshCheckinPoint.ActionName = null;
            this.freshCheckinPoint.BackColor = System.Drawing.Color.Transparent;
            this.freshCheckinPoint.BackgroundImage = Properties.Resources.icon_restore;
            this.freshCheckinPoint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.freshCheckinPoint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.freshCheckinPoint.FlatAppearance.BorderSize = 0;
            this.freshCheckinPoint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gainsboro;
            this.freshCheckinPoint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.freshCheckinPoint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.freshCheckinPoint.IsOnlineOperation = false;
            this.freshCheckinPoint.Location = new System.Drawing.Point(286, 25);
            this.freshCheckinPoint.Margin = new System.Windows.Forms.Padding(0);
            this.freshCheckinPoint.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.freshCheckinPoint.MouseEnterBackgroundImage = null;
            this.freshCheckinPoint.MouseEnterFont = null;
            this.freshCheckinPoint.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.freshCheckinPoint.Name = "freshCheckinPoint";
            this.freshCheckinPoint.NotSupportBackgroundImage = null;
            this.freshCheckinPoint.NotSupportFont = null;
            this.freshCheckinPoint.NotSupportForeColor = System.Drawing.Color.Empty;
            this.freshCheckinPoint.NotSupportLanClientModel = false;
            this.freshCheckinPoint.NotSupportOfflineModel = false;
            this.freshCheckinPoint.NotSupportPartialClientModel = false;
            this.freshCheckinPoint.Selectable = false;
            this.freshCheckinPoint.Size = new System.Drawing.Size(14, 14);
            this.freshCheckinPoint.TabIndex = 10017;
            this.freshCheckinPoint.ToolTipText = null;
            this.freshCheckinPoint.UseVisualStyleBackColor = false;
            this.freshCheckinPoint.Click += new System.EventHandler(this.freshCheckinPoint_Click);
            // 
            // lblData_CheckinPoint
            // 
            this.lblData_CheckinPoint.AutoSize = true;
            this.lblData_CheckinPoint.BackColor = System.Drawing.Color.Transparent;
            this.lblData_CheckinPoint.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblData_CheckinPoint.ForeColor = System.Drawing.Color.Black;
            this.lblData_CheckinPoint.Location = new System.Drawing.Point(24, 12);
            this.lblData_CheckinPoint.Name = "lblData_CheckinPoint";
            this.lblData_CheckinPoint.Size = new System.Drawing.Size(51, 20);
            this.lblData_CheckinPoint.TabIndex = 10015;
            this.lblData_CheckinPoint.Text = "签到点";
            // 
            // lblCheckinPointTime
            // 
            this.lblCheckinPointTime.AutoSize = true;
            this.lblCheckinPointTime.BackColor = System.Drawing.Color.Transparent;
            this.lblCheckinPointTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCheckinPointTime.ForeColor = System.Drawing.Color.Gray;
            this.lblCheckinPointTime.Location = new System.Drawing.Point(24, 34);
            this.lblCheckinPointTime.Name = "lblCheckinPointTime";
            this.lblCheckinPointTime.Size = new System.Drawing.Size(126, 17);
            this.lblCheckinPointTime.TabIndex = 10016;
            this.lblCheckinPointTime.Text = "更新时间 12.26 17:56";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lblScreenStatus);
            this.panel5.Controls.Add(this.freshScreen);
            this.panel5.Controls.Add(this.lblData_Screen);
            this.panel5.Controls.Add(this.lblScreenTime);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 252);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(320, 64);
            this.panel5.TabIndex = 4;
            // 
            // lblScreenStatus
            // 
            this.lblScreenStatus.AutoSize = true;
            this.lblScreenStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblScreenStatus.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblScreenStatus.ForeColor = System.Drawing.Color.Red;
            this.lblScreenStatus.Location = new System.Drawing.Point(74, 16);
            this.lblScreenStatus.Margin = new System.Windows.Forms.Padding(0);
            this.lblScreenStatus.Name = "lblScreenStatus";
            this.lblScreenStatus.Size = new System.Drawing.Size(0, 17);
            this.lblScreenStatus.TabIndex = 10022;
            // 
            // freshScreen
            // 
            this.freshScreen.ActionBehavior = null;
            this.freshScreen.ActionDataType = null;
            this.freshScreen.ActionDescription = null;
            this.freshScreen.ActionName = null;
            this.freshScreen.BackColor = System.Drawing.Color.Transparent;
            this.freshScreen.BackgroundImage = Properties.Resources.icon_restore;
            this.freshScreen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.freshScreen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.freshScreen.FlatAppearance.BorderSize = 0;
            this.freshScreen.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gainsboro;
            this.freshScreen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.freshScreen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.freshScreen.IsOnlineOperation = false;
            this.freshScreen.Location = new System.Drawing.Point(286, 25);
            this.freshScreen.Margin = new System.Windows.Forms.Padding(0);
            this.freshScreen.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.freshScreen.MouseEnterBackgroundImage = null;
            this.freshScreen.MouseEnterFont = null;
            this.freshScreen.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.freshScreen.Name = "freshScreen";
            this.freshScreen.NotSupportBackgroundImage = null;
            this.freshScreen.NotSupportFont = null;
            this.freshScreen.NotSupportForeColor = System.Drawing.Color.Empty;
            this.freshScreen.NotSupportLanClientModel = false;
            this.freshScreen.NotSupportOfflineModel = false;
            this.freshScreen.NotSupportPartialClientModel = false;
            this.freshScreen.Selectable = false;
            this.freshScreen.Size = new System.Drawing.Size(14, 14);
            this.freshScreen.TabIndex = 10021;
            this.freshScreen.ToolTipText = null;
            this.freshScreen.UseVisualStyleBackColor = false;
            this.freshScreen.Click += new System.EventHandler(this.freshScreen_Click);
            // 
            // lblData_Screen
            // 
            this.lblData_Screen.AutoSize = true;
            this.lblData_Screen.BackColor = System.Drawing.Color.Transparent;
            this.lblData_Screen.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblData_Screen.ForeColor = System.Drawing.Color.Black;
            this.lblData_Screen.Location = new System.Drawing.Point(24, 12);
            this.lblData_Screen.Name = "lblData_Screen";
            this.lblData_Screen.Size = new System.Drawing.Size(51, 20);
            this.lblData_Screen.TabIndex = 10019;
            this.lblData_Screen.Text = "扩展屏";
            // 
            // lblScreenTime
            // 
            this.lblScreenTime.AutoSize = true;
            this.lblScreenTime.BackColor = System.Drawing.Color.Transparent;
            this.lblScreenTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblScreenTime.ForeColor = System.Drawing.Color.Gray;
            this.lblScreenTime.Location = new System.Drawing.Point(24, 34);
            this.lblScreenTime.Name = "lblScreenTime";
            this.lblScreenTime.Size = new System.Drawing.Size(126, 17);
            this.lblScreenTime.TabIndex = 10020;
            this.lblScreenTime.Text = "更新时间 12.26 17:56";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(10, 0, 0, 0);
            this.panel6.Controls.Add(this.lblBadgeStatus);
            this.panel6.Controls.Add(this.freshBadge);
            this.panel6.Controls.Add(this.lblData_BadgeTemp);
            this.panel6.Controls.Add(this.lblBadgeTime);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 316);
            this.panel6.Margin = new System.Windows.Forms.Padding(0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(320, 64);
            this.panel6.TabIndex = 5;
            // 
            // lblBadgeStatus
            // 
            this.lblBadgeStatus.AutoSize = true;
            this.lblBadgeStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblBadgeStatus.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBadgeStatus.ForeColor = System.Drawing.Color.FromArgb(75, 101, 174);
            this.lblBadgeStatus.Location = new System.Drawing.Point(60, 16);
            this.lblBadgeStatus.Margin = new System.Windows.Forms.Padding(0);
            this.lblBadgeStatus.Name = "lblBadgeStatus";
            this.lblBadgeStatus.Size = new System.Drawing.Size(0, 17);
            this.lblBadgeStatus.TabIndex = 10026;
            // 
            // freshBadge
            // 
            this.freshBadge.ActionBehavior = null;
            this.freshBadge.ActionDataType = null;
            this.freshBadge.ActionDescription = null;
            this.freshBadge.ActionName = null;
            this.freshBadge.BackColor = System.Drawing.Color.Transparent;
            this.freshBadge.BackgroundImage = Properties.Resources.icon_restore;
            this.freshBadge.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.freshBadge.Cursor = System.Windows.Forms.Cursors.Hand;
            this.freshBadge.FlatAppearance.BorderSize = 0;
            this.freshBadge.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gainsboro;
            this.freshBadge.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.freshBadge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.freshBadge.IsOnlineOperation = false;
            this.freshBadge.Location = new System.Drawing.Point(286, 25);
            this.freshBadge.Margin = new System.Windows.Forms.Padding(0);
            this.freshBadge.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.freshBadge.MouseEnterBackgroundImage = null;
            this.freshBadge.MouseEnterFont = null;
            this.freshBadge.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.freshBadge.Name = "freshBadge";
            this.freshBadge.NotSupportBackgroundImage = null;
            this.freshBadge.NotSupportFont = null;
            this.freshBadge.NotSupportForeColor = System.Drawing.Color.Empty;
            this.freshBadge.NotSupportLanClientModel = false;
            this.freshBadge.NotSupportOfflineModel = false;
            this.freshBadge.NotSupportPartialClientModel = false;
            this.freshBadge.Selectable = false;
            this.freshBadge.Size = new System.Drawing.Size(14, 14);
            this.freshBadge.TabIndex = 10025;
            this.freshBadge.ToolTipText = null;
            this.freshBadge.UseVisualStyleBackColor = false;
            this.freshBadge.Click += new System.EventHandler(this.freshBadge_Click);
            // 
            // lblData_BadgeTemp
            // 
            this.lblData_BadgeTemp.AutoSize = true;
            this.lblData_BadgeTemp.BackColor = System.Drawing.Color.Transparent;
            this.lblData_BadgeTemp.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblData_BadgeTemp.ForeColor = System.Drawing.Color.Black;
            this.lblData_BadgeTemp.Location = new System.Drawing.Point(24, 12);
            this.lblData_BadgeTemp.Name = "lblData_BadgeTemp";
            this.lblData_BadgeTemp.Size = new System.Drawing.Size(37, 20);
            this.lblData_BadgeTemp.TabIndex = 10023;
            this.lblData_BadgeTemp.Text = "胸卡";
            // 
            // lblBadgeTime
            // 
            this.lblBadgeTime.AutoSize = true;
            this.lblBadgeTime.BackColor = System.Drawing.Color.Transparent;
            this.lblBadgeTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBadgeTime.ForeColor = System.Drawing.Color.Gray;
            this.lblBadgeTime.Location = new System.Drawing.Point(24, 34);
            this.lblBadgeTime.Name = "lblBadgeTime";
            this.lblBadgeTime.Size = new System.Drawing.Size(126, 17);
            this.lblBadgeTime.TabIndex = 10024;
            this.lblBadgeTime.Text = "更新时间 12.26 17:56";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnFreshAll);
            this.panel3.Controls.Add(this.btnCancle);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 380);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(320, 120);
            this.panel3.TabIndex = 10015;
            // 
            // btnFreshAll
            // 
            this.btnFreshAll.ActionBehavior = null;
            this.btnFreshAll.ActionDataType = null;
            this.btnFreshAll.ActionDescription = null;
            this.btnFreshAll.ActionName = null;
            this.btnFreshAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFreshAll.BackColor = System.Drawing.Color.FromArgb(32, 97, 230);
            this.btnFreshAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFreshAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.btnFreshAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.btnFreshAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.btnFreshAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFreshAll.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnFreshAll.ForeColor = System.Drawing.Color.White;
            this.btnFreshAll.IsOnlineOperation = false;
            this.btnFreshAll.Location = new System.Drawing.Point(188, 76);
            this.btnFreshAll.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnFreshAll.MouseEnterBackgroundImage = null;
            this.btnFreshAll.MouseEnterFont = null;
            this.btnFreshAll.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnFreshAll.Name = "btnFreshAll";
            this.btnFreshAll.NotSupportBackgroundImage = null;
            this.btnFreshAll.NotSupportFont = null;
            this.btnFreshAll.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnFreshAll.NotSupportLanClientModel = false;
            this.btnFreshAll.NotSupportOfflineModel = false;
            this.btnFreshAll.NotSupportPartialClientModel = false;
            this.btnFreshAll.Selectable = false;
            this.btnFreshAll.Size = new System.Drawing.Size(112, 32);
            this.btnFreshAll.TabIndex = 20;
            this.btnFreshAll.Text = "一键全部同步";
            this.btnFreshAll.ToolTipText = null;
            this.btnFreshAll.UseVisualStyleBackColor = false;
            this.btnFreshAll.Click += new System.EventHandler(this.btnFreshAll_Click);
            // 
            // btnCancle
            // 
            this.btnCancle.ActionBehavior = null;
            this.btnCancle.ActionDataType = null;
            this.btnCancle.ActionDescription = null;
            this.btnCancle.ActionName = null;
            this.btnCancle.BackColor = System.Drawing.Color.White;
            this.btnCancle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancle.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.btnCancle.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnCancle.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnCancle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancle.ForeColor = System.Drawing.Color.Black;
            this.btnCancle.IsOnlineOperation = false;
            this.btnCancle.Location = new System.Drawing.Point(77, 76);
            this.btnCancle.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancle.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnCancle.MouseEnterBackgroundImage = null;
            this.btnCancle.MouseEnterFont = null;
            this.btnCancle.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.NotSupportBackgroundImage = null;
            this.btnCancle.NotSupportFont = null;
            this.btnCancle.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnCancle.NotSupportLanClientModel = false;
            this.btnCancle.NotSupportOfflineModel = false;
            this.btnCancle.NotSupportPartialClientModel = false;
            this.btnCancle.Selectable = false;
            this.btnCancle.Size = new System.Drawing.Size(84, 32);
            this.btnCancle.TabIndex = 19;
            this.btnCancle.Text = "取消";
            this.btnCancle.ToolTipText = null;
            this.btnCancle.UseVisualStyleBackColor = false;
            this.btnCancle.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmDataSync
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(320, 500);
            this.Controls.Add(this.tableLayoutPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDataSync";
            this.ShadowStyleImage = Properties.Resources.bg_shadow_narrow;
            this.ShadowThickness = 7;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FrmDataSync_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lblTitle;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnClose;
        private System.Windows.Forms.Label lblAttendeeTime;
        private System.Windows.Forms.Label lblData_Attendee;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton freshAttendee;
        private System.Windows.Forms.Label lblCheckinPointStatus;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton freshCheckinPoint;
        private System.Windows.Forms.Label lblData_CheckinPoint;
        private System.Windows.Forms.Label lblCheckinPointTime;
        private System.Windows.Forms.Label lblScreenStatus;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton freshScreen;
        private System.Windows.Forms.Label lblData_Screen;
        private System.Windows.Forms.Label lblScreenTime;
        private System.Windows.Forms.Label lblBadgeStatus;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton freshBadge;
        private System.Windows.Forms.Label lblData_BadgeTemp;
        private System.Windows.Forms.Label lblBadgeTime;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label lblCheckinRecordStatus;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton freshCheckinRecord;
        private System.Windows.Forms.Label lblCheckinRecordTime;
        private System.Windows.Forms.Label lblData_CheckinRecords;
        private System.Windows.Forms.Panel panel3;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnCancle;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnFreshAll;
    }
}
