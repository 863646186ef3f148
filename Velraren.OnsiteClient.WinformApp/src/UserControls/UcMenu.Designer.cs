namespace Velraren.OnsiteClient.WinformApp.UserControls
{
    partial class UcMenu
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.ucMenuItemCheckin = new UcMenuItem();
            this.ucMenuItemExhibitorCheckin = new UcMenuItem();
            this.ucMenuItemAccess = new UcMenuItem();
            this.ucMenuItemDesign = new UcMenuItem();
            this.ucMenuItemExternalScreen = new UcMenuItem();
            this.ucMenuItemAttendee = new UcMenuItem();
            this.ucMenuItemRecord = new UcMenuItem();
            this.ucMenuItemStatistics = new UcMenuItem();
            this.ucMenuItemAttendeeStatistics = new UcMenuItem();
            this.ucMenuItemStatisticsExhibitor = new UcMenuItem();
            this.ucMenuItemBadgePrint = new UcMenuItem();
            this.flowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel.Controls.Add(this.ucMenuItemBadgePrint);
            this.flowLayoutPanel.Controls.Add(this.ucMenuItemCheckin);
            this.flowLayoutPanel.Controls.Add(this.ucMenuItemExhibitorCheckin);
            this.flowLayoutPanel.Controls.Add(this.ucMenuItemAccess);
            this.flowLayoutPanel.Controls.Add(this.ucMenuItemDesign);
            this.flowLayoutPanel.Controls.Add(this.ucMenuItemExternalScreen);
            this.flowLayoutPanel.Controls.Add(this.ucMenuItemAttendee);
            this.flowLayoutPanel.Controls.Add(this.ucMenuItemRecord);
            this.flowLayoutPanel.Controls.Add(this.ucMenuItemStatistics);
            this.flowLayoutPanel.Controls.Add(this.ucMenuItemAttendeeStatistics);
            this.flowLayoutPanel.Controls.Add(this.ucMenuItemStatisticsExhibitor);
            this.flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel.ForeColor = System.Drawing.SystemColors.Control;
            this.flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(220, 556);
            this.flowLayoutPanel.TabIndex = 0;
            // 
            // ucMenuItemCheckin
            // 
            this.ucMenuItemCheckin.BackColor = System.Drawing.Color.Transparent;
            this.ucMenuItemCheckin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucMenuItemCheckin.ForeColor = System.Drawing.Color.FromArgb(49, 50, 57);
            this.ucMenuItemCheckin.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_menu_checkin_black;
            this.ucMenuItemCheckin.IsCloseByGoBack = false;
            this.ucMenuItemCheckin.LinkControl = null;
            this.ucMenuItemCheckin.Location = new System.Drawing.Point(0, 40);
            this.ucMenuItemCheckin.Margin = new System.Windows.Forms.Padding(0);
            this.ucMenuItemCheckin.MouseEnterBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.ucMenuItemCheckin.MouseEnterBackgroundImage = null;
            this.ucMenuItemCheckin.MouseEnterFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel); ;
            this.ucMenuItemCheckin.MouseEnterForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.ucMenuItemCheckin.Name = "ucMenuItemCheckin";
            this.ucMenuItemCheckin.SelectedStateBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.ucMenuItemCheckin.SelectedStateBackgroundImage = null;
            this.ucMenuItemCheckin.SelectedStateFont = null;
            this.ucMenuItemCheckin.SelectedStateForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(34)))), ((int)(((byte)(44)))));
            this.ucMenuItemCheckin.SelectedStateImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_menu_checkin_red;
            this.ucMenuItemCheckin.SelectGroupName = "Menu";
            this.ucMenuItemCheckin.Size = new System.Drawing.Size(220, 40);
            this.ucMenuItemCheckin.SupportAutoCancelSelectState = false;
            this.ucMenuItemCheckin.TabIndex = 1;
            this.ucMenuItemCheckin.Title = "参会人签到";
            // 
            // ucMenuItemExhibitorCheckin
            // 
            this.ucMenuItemExhibitorCheckin.BackColor = System.Drawing.Color.Transparent;
            this.ucMenuItemExhibitorCheckin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucMenuItemExhibitorCheckin.ForeColor = System.Drawing.Color.FromArgb(49, 50, 57);
            this.ucMenuItemExhibitorCheckin.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_menu_exhibitor_black;
            this.ucMenuItemExhibitorCheckin.IsCloseByGoBack = false;
            this.ucMenuItemExhibitorCheckin.LinkControl = null;
            this.ucMenuItemExhibitorCheckin.Location = new System.Drawing.Point(0, 80);
            this.ucMenuItemExhibitorCheckin.Margin = new System.Windows.Forms.Padding(0);
            this.ucMenuItemExhibitorCheckin.MouseEnterBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.ucMenuItemExhibitorCheckin.MouseEnterBackgroundImage = null;
            this.ucMenuItemExhibitorCheckin.MouseEnterFont = null;
            this.ucMenuItemExhibitorCheckin.MouseEnterForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.ucMenuItemExhibitorCheckin.Name = "ucMenuItemExhibitorCheckin";
            this.ucMenuItemExhibitorCheckin.SelectedStateBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.ucMenuItemExhibitorCheckin.SelectedStateBackgroundImage = null;
            this.ucMenuItemExhibitorCheckin.SelectedStateFont = null;
            this.ucMenuItemExhibitorCheckin.SelectedStateForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(34)))), ((int)(((byte)(44)))));
            this.ucMenuItemExhibitorCheckin.SelectedStateImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_menu_exhibitor_red;
            this.ucMenuItemExhibitorCheckin.SelectGroupName = "Menu";
            this.ucMenuItemExhibitorCheckin.Size = new System.Drawing.Size(220, 40);
            this.ucMenuItemExhibitorCheckin.SupportAutoCancelSelectState = false;
            this.ucMenuItemExhibitorCheckin.TabIndex = 8;
            this.ucMenuItemExhibitorCheckin.Title = "展商签到";
            // 
            // ucMenuItemAccess
            // 
            this.ucMenuItemAccess.BackColor = System.Drawing.Color.Transparent;
            this.ucMenuItemAccess.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucMenuItemAccess.ForeColor = System.Drawing.Color.FromArgb(49, 50, 57);
            this.ucMenuItemAccess.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_menu_access_black;
            this.ucMenuItemAccess.IsCloseByGoBack = false;
            this.ucMenuItemAccess.LinkControl = null;
            this.ucMenuItemAccess.Location = new System.Drawing.Point(0, 120);
            this.ucMenuItemAccess.Margin = new System.Windows.Forms.Padding(0);
            this.ucMenuItemAccess.MouseEnterBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.ucMenuItemAccess.MouseEnterBackgroundImage = null;
            this.ucMenuItemAccess.MouseEnterFont = null;
            this.ucMenuItemAccess.MouseEnterForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.ucMenuItemAccess.Name = "ucMenuItemAccess";
            this.ucMenuItemAccess.SelectedStateBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.ucMenuItemAccess.SelectedStateBackgroundImage = null;
            this.ucMenuItemAccess.SelectedStateFont = null;
            this.ucMenuItemAccess.SelectedStateForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(34)))), ((int)(((byte)(44)))));
            this.ucMenuItemAccess.SelectedStateImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_menu_access_red;
            this.ucMenuItemAccess.SelectGroupName = "Menu";
            this.ucMenuItemAccess.Size = new System.Drawing.Size(220, 40);
            this.ucMenuItemAccess.SupportAutoCancelSelectState = false;
            this.ucMenuItemAccess.TabIndex = 7;
            this.ucMenuItemAccess.Title = "门禁管理";
            // 
            // ucMenuItemDesign
            // 
            this.ucMenuItemDesign.BackColor = System.Drawing.Color.Transparent;
            this.ucMenuItemDesign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucMenuItemDesign.ForeColor = System.Drawing.Color.FromArgb(49, 50, 57);
            this.ucMenuItemDesign.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_menu_badge_black;
            this.ucMenuItemDesign.IsCloseByGoBack = false;
            this.ucMenuItemDesign.LinkControl = null;
            this.ucMenuItemDesign.Location = new System.Drawing.Point(0, 160);
            this.ucMenuItemDesign.Margin = new System.Windows.Forms.Padding(0);
            this.ucMenuItemDesign.MouseEnterBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.ucMenuItemDesign.MouseEnterBackgroundImage = null;
            this.ucMenuItemDesign.MouseEnterFont = null;
            this.ucMenuItemDesign.MouseEnterForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.ucMenuItemDesign.Name = "ucMenuItemDesign";
            this.ucMenuItemDesign.SelectedStateBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.ucMenuItemDesign.SelectedStateBackgroundImage = null;
            this.ucMenuItemDesign.SelectedStateFont = null;
            this.ucMenuItemDesign.SelectedStateForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(34)))), ((int)(((byte)(44)))));
            this.ucMenuItemDesign.SelectedStateImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_menu_badge_red;
            this.ucMenuItemDesign.SelectGroupName = "Menu";
            this.ucMenuItemDesign.Size = new System.Drawing.Size(220, 40);
            this.ucMenuItemDesign.SupportAutoCancelSelectState = false;
            this.ucMenuItemDesign.TabIndex = 2;
            this.ucMenuItemDesign.Title = "胸卡模板";
            // 
            // ucMenuItemExternalScreen
            // 
            this.ucMenuItemExternalScreen.BackColor = System.Drawing.Color.Transparent;
            this.ucMenuItemExternalScreen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucMenuItemExternalScreen.ForeColor = System.Drawing.Color.FromArgb(49, 50, 57);
            this.ucMenuItemExternalScreen.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_menu_screen_black;
            this.ucMenuItemExternalScreen.IsCloseByGoBack = false;
            this.ucMenuItemExternalScreen.LinkControl = null;
            this.ucMenuItemExternalScreen.Location = new System.Drawing.Point(0, 200);
            this.ucMenuItemExternalScreen.Margin = new System.Windows.Forms.Padding(0);
            this.ucMenuItemExternalScreen.MouseEnterBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.ucMenuItemExternalScreen.MouseEnterBackgroundImage = null;
            this.ucMenuItemExternalScreen.MouseEnterFont = null;
            this.ucMenuItemExternalScreen.MouseEnterForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.ucMenuItemExternalScreen.Name = "ucMenuItemExternalScreen";
            this.ucMenuItemExternalScreen.SelectedStateBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.ucMenuItemExternalScreen.SelectedStateBackgroundImage = null;
            this.ucMenuItemExternalScreen.SelectedStateFont = null;
            this.ucMenuItemExternalScreen.SelectedStateForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(34)))), ((int)(((byte)(44)))));
            this.ucMenuItemExternalScreen.SelectedStateImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_menu_screen_red;
            this.ucMenuItemExternalScreen.SelectGroupName = "Menu";
            this.ucMenuItemExternalScreen.Size = new System.Drawing.Size(220, 40);
            this.ucMenuItemExternalScreen.SupportAutoCancelSelectState = false;
            this.ucMenuItemExternalScreen.TabIndex = 5;
            this.ucMenuItemExternalScreen.Title = "扩展屏";
            // 
            // ucMenuItemAttendee
            // 
            this.ucMenuItemAttendee.BackColor = System.Drawing.Color.Transparent;
            this.ucMenuItemAttendee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucMenuItemAttendee.ForeColor = System.Drawing.Color.FromArgb(49, 50, 57);
            this.ucMenuItemAttendee.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_menu_data_black;
            this.ucMenuItemAttendee.IsCloseByGoBack = false;
            this.ucMenuItemAttendee.LinkControl = null;
            this.ucMenuItemAttendee.Location = new System.Drawing.Point(0, 240);
            this.ucMenuItemAttendee.Margin = new System.Windows.Forms.Padding(0);
            this.ucMenuItemAttendee.MouseEnterBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.ucMenuItemAttendee.MouseEnterBackgroundImage = null;
            this.ucMenuItemAttendee.MouseEnterFont = null;
            this.ucMenuItemAttendee.MouseEnterForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.ucMenuItemAttendee.Name = "ucMenuItemAttendee";
            this.ucMenuItemAttendee.SelectedStateBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.ucMenuItemAttendee.SelectedStateBackgroundImage = null;
            this.ucMenuItemAttendee.SelectedStateFont = null;
            this.ucMenuItemAttendee.SelectedStateForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(34)))), ((int)(((byte)(44)))));
            this.ucMenuItemAttendee.SelectedStateImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_menu_data_red;
            this.ucMenuItemAttendee.SelectGroupName = "Menu";
            this.ucMenuItemAttendee.Size = new System.Drawing.Size(220, 40);
            this.ucMenuItemAttendee.SupportAutoCancelSelectState = false;
            this.ucMenuItemAttendee.TabIndex = 3;
            this.ucMenuItemAttendee.Title = "数据管理";
            // 
            // ucMenuItemRecord
            // 
            this.ucMenuItemRecord.BackColor = System.Drawing.Color.Transparent;
            this.ucMenuItemRecord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucMenuItemRecord.ForeColor = System.Drawing.Color.FromArgb(49, 50, 57);
            this.ucMenuItemRecord.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_menu_record_black;
            this.ucMenuItemRecord.IsCloseByGoBack = false;
            this.ucMenuItemRecord.LinkControl = null;
            this.ucMenuItemRecord.Location = new System.Drawing.Point(0, 280);
            this.ucMenuItemRecord.Margin = new System.Windows.Forms.Padding(0);
            this.ucMenuItemRecord.MouseEnterBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.ucMenuItemRecord.MouseEnterBackgroundImage = null;
            this.ucMenuItemRecord.MouseEnterFont = null;
            this.ucMenuItemRecord.MouseEnterForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.ucMenuItemRecord.Name = "ucMenuItemRecord";
            this.ucMenuItemRecord.SelectedStateBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.ucMenuItemRecord.SelectedStateBackgroundImage = null;
            this.ucMenuItemRecord.SelectedStateFont = null;
            this.ucMenuItemRecord.SelectedStateForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(34)))), ((int)(((byte)(44)))));
            this.ucMenuItemRecord.SelectedStateImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_menu_record_red;
            this.ucMenuItemRecord.SelectGroupName = "Menu";
            this.ucMenuItemRecord.Size = new System.Drawing.Size(220, 40);
            this.ucMenuItemRecord.SupportAutoCancelSelectState = false;
            this.ucMenuItemRecord.TabIndex = 4;
            this.ucMenuItemRecord.Title = "数据记录";
            // 
            // ucMenuItemStatistics
            // 
            this.ucMenuItemStatistics.BackColor = System.Drawing.Color.Transparent;
            this.ucMenuItemStatistics.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucMenuItemStatistics.ForeColor = System.Drawing.Color.FromArgb(49, 50, 57);
            this.ucMenuItemStatistics.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_menu_statics_black;
            this.ucMenuItemStatistics.IsCloseByGoBack = false;
            this.ucMenuItemStatistics.LinkControl = null;
            this.ucMenuItemStatistics.Location = new System.Drawing.Point(0, 320);
            this.ucMenuItemStatistics.Margin = new System.Windows.Forms.Padding(0);
            this.ucMenuItemStatistics.MouseEnterBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.ucMenuItemStatistics.MouseEnterBackgroundImage = null;
            this.ucMenuItemStatistics.MouseEnterFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel); ;
            this.ucMenuItemStatistics.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.ucMenuItemStatistics.Name = "ucMenuItemStatistics";
            this.ucMenuItemStatistics.SelectedStateBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.ucMenuItemStatistics.SelectedStateBackgroundImage = null;
            this.ucMenuItemStatistics.SelectedStateFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 134);
            this.ucMenuItemStatistics.SelectedStateForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(34)))), ((int)(((byte)(44)))));
            this.ucMenuItemStatistics.SelectedStateImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_menu_statics_red;
            this.ucMenuItemStatistics.SelectGroupName = "Menu";
            this.ucMenuItemStatistics.Size = new System.Drawing.Size(220, 40);
            this.ucMenuItemStatistics.SupportAutoCancelSelectState = false;
            this.ucMenuItemStatistics.TabIndex = 0;
            this.ucMenuItemStatistics.Title = "统计报表";
            // 
            // ucMenuItemAttendeeStatistics
            // 
            this.ucMenuItemAttendeeStatistics.AccessibleDescription = "";
            this.ucMenuItemAttendeeStatistics.BackColor = System.Drawing.Color.Transparent;
            this.ucMenuItemAttendeeStatistics.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucMenuItemAttendeeStatistics.ForeColor = System.Drawing.Color.FromArgb(49, 50, 57);
            this.ucMenuItemAttendeeStatistics.Image = null;
            this.ucMenuItemAttendeeStatistics.IsCloseByGoBack = false;
            this.ucMenuItemAttendeeStatistics.LinkControl = null;
            this.ucMenuItemAttendeeStatistics.Location = new System.Drawing.Point(0, 360);
            this.ucMenuItemAttendeeStatistics.Margin = new System.Windows.Forms.Padding(0);
            this.ucMenuItemAttendeeStatistics.MouseEnterBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.ucMenuItemAttendeeStatistics.MouseEnterBackgroundImage = null;
            this.ucMenuItemAttendeeStatistics.MouseEnterFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel); ;
            this.ucMenuItemAttendeeStatistics.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.ucMenuItemAttendeeStatistics.Name = "ucMenuItemAttendeeStatistics";
            this.ucMenuItemAttendeeStatistics.SelectedStateBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.ucMenuItemAttendeeStatistics.SelectedStateBackgroundImage = null;
            this.ucMenuItemAttendeeStatistics.SelectedStateFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 134); ;
            this.ucMenuItemAttendeeStatistics.SelectedStateForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(34)))), ((int)(((byte)(44)))));
            this.ucMenuItemAttendeeStatistics.SelectedStateImage = null;
            this.ucMenuItemAttendeeStatistics.SelectGroupName = "Menu";
            this.ucMenuItemAttendeeStatistics.Size = new System.Drawing.Size(220, 40);
            this.ucMenuItemAttendeeStatistics.SupportAutoCancelSelectState = false;
            this.ucMenuItemAttendeeStatistics.TabIndex = 11;
            this.ucMenuItemAttendeeStatistics.Title = " 观众";
            // 
            // ucMenuItemStatisticsExhibitor
            // 
            this.ucMenuItemStatisticsExhibitor.AccessibleDescription = "";
            this.ucMenuItemStatisticsExhibitor.BackColor = System.Drawing.Color.Transparent;
            this.ucMenuItemStatisticsExhibitor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucMenuItemStatisticsExhibitor.ForeColor = System.Drawing.Color.FromArgb(49, 50, 57);
            this.ucMenuItemStatisticsExhibitor.Image = null;
            this.ucMenuItemStatisticsExhibitor.IsCloseByGoBack = false;
            this.ucMenuItemStatisticsExhibitor.LinkControl = null;
            this.ucMenuItemStatisticsExhibitor.Location = new System.Drawing.Point(0, 400);
            this.ucMenuItemStatisticsExhibitor.Margin = new System.Windows.Forms.Padding(0);
            this.ucMenuItemStatisticsExhibitor.MouseEnterBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.ucMenuItemStatisticsExhibitor.MouseEnterBackgroundImage = null;
            this.ucMenuItemStatisticsExhibitor.MouseEnterFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel); ;
            this.ucMenuItemStatisticsExhibitor.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.ucMenuItemStatisticsExhibitor.Name = "ucMenuItemStatisticsExhibitor";
            this.ucMenuItemStatisticsExhibitor.SelectedStateBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.ucMenuItemStatisticsExhibitor.SelectedStateBackgroundImage = null;
            this.ucMenuItemStatisticsExhibitor.SelectedStateFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 134); ;
            this.ucMenuItemStatisticsExhibitor.SelectedStateForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(34)))), ((int)(((byte)(44)))));
            this.ucMenuItemStatisticsExhibitor.SelectedStateImage = null;
            this.ucMenuItemStatisticsExhibitor.SelectGroupName = "Menu";
            this.ucMenuItemStatisticsExhibitor.Size = new System.Drawing.Size(220, 40);
            this.ucMenuItemStatisticsExhibitor.SupportAutoCancelSelectState = false;
            this.ucMenuItemStatisticsExhibitor.TabIndex = 10;
            this.ucMenuItemStatisticsExhibitor.Title = " 展商";
            // 
            // ucMenuItemBadgePrint
            // 
            this.ucMenuItemBadgePrint.BackColor = System.Drawing.Color.Transparent;
            this.ucMenuItemBadgePrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucMenuItemBadgePrint.ForeColor = System.Drawing.Color.FromArgb(49, 50, 57);
            this.ucMenuItemBadgePrint.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_menu_badge_black;
            this.ucMenuItemBadgePrint.IsCloseByGoBack = false;
            this.ucMenuItemBadgePrint.LinkControl = null;
            this.ucMenuItemBadgePrint.Location = new System.Drawing.Point(0, 0);
            this.ucMenuItemBadgePrint.Margin = new System.Windows.Forms.Padding(0);
            this.ucMenuItemBadgePrint.MouseEnterBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.ucMenuItemBadgePrint.MouseEnterBackgroundImage = null;
            this.ucMenuItemBadgePrint.MouseEnterFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel); ;
            this.ucMenuItemBadgePrint.MouseEnterForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.ucMenuItemBadgePrint.Name = "ucMenuItemBadgePrint";
            this.ucMenuItemBadgePrint.SelectedStateBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.ucMenuItemBadgePrint.SelectedStateBackgroundImage = null;
            this.ucMenuItemBadgePrint.SelectedStateFont = null;
            this.ucMenuItemBadgePrint.SelectedStateForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(34)))), ((int)(((byte)(44)))));
            this.ucMenuItemBadgePrint.SelectedStateImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_menu_badge_red;
            this.ucMenuItemBadgePrint.SelectGroupName = "Menu";
            this.ucMenuItemBadgePrint.Size = new System.Drawing.Size(220, 40);
            this.ucMenuItemBadgePrint.SupportAutoCancelSelectState = false;
            this.ucMenuItemBadgePrint.TabIndex = 12;
            this.ucMenuItemBadgePrint.Title = "预制证件";
            // 
            // UcMenu
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.flowLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcMenu";
            this.Size = new System.Drawing.Size(220, 556);
            this.flowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private UcMenuItem ucMenuItemStatistics;
        private UcMenuItem ucMenuItemCheckin;
        private UcMenuItem ucMenuItemDesign;
        private UcMenuItem ucMenuItemAttendee;
        private UcMenuItem ucMenuItemRecord;
        private UcMenuItem ucMenuItemExternalScreen;
        private UcMenuItem ucMenuItemAccess;
        private UcMenuItem ucMenuItemExhibitorCheckin;
        private UcMenuItem ucMenuItemStatisticsExhibitor;
        private UcMenuItem ucMenuItemAttendeeStatistics;
        private UcMenuItem ucMenuItemBadgePrint;
    }
}
