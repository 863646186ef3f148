namespace Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
    partial class FrmSearchAttendee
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panelConditons = new System.Windows.Forms.FlowLayoutPanel();
            this.radioBtnOr = new System.Windows.Forms.RadioButton();
            this.radioBtnAnd = new System.Windows.Forms.RadioButton();
            this.lblCondition = new System.Windows.Forms.Label();
            this.lblClear = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnCancel = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.btnClose = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.btnSearch = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.tabPageSetCondition = new System.Windows.Forms.TabPage();
            this.flowPanelConditionFields = new System.Windows.Forms.FlowLayoutPanel();
            this.badgeTemplateTabControlEx1 = new Velraren.OnsiteClient.BaseControls.TabControlEx();
            this.tabPageSetCondition.SuspendLayout();
            this.badgeTemplateTabControlEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelConditons
            // 
            this.panelConditons.AutoScroll = true;
            this.panelConditons.AutoScrollMinSize = new System.Drawing.Size(0, 64);
            this.panelConditons.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelConditons.Location = new System.Drawing.Point(26, 93);
            this.panelConditons.Margin = new System.Windows.Forms.Padding(0);
            this.panelConditons.Name = "panelConditons";
            this.panelConditons.Size = new System.Drawing.Size(564, 354);
            this.panelConditons.TabIndex = 19;
            // 
            // radioBtnOr
            // 
            this.radioBtnOr.AutoSize = true;
            this.radioBtnOr.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.radioBtnOr.ForeColor = System.Drawing.Color.Black;
            this.radioBtnOr.Location = new System.Drawing.Point(366, 55);
            this.radioBtnOr.Name = "radioBtnOr";
            this.radioBtnOr.Size = new System.Drawing.Size(167, 24);
            this.radioBtnOr.TabIndex = 18;
            this.radioBtnOr.Text = "满足以下任意一个条件";
            this.radioBtnOr.UseVisualStyleBackColor = true;
            // 
            // radioBtnAnd
            // 
            this.radioBtnAnd.AutoSize = true;
            this.radioBtnAnd.Checked = true;
            this.radioBtnAnd.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.radioBtnAnd.ForeColor = System.Drawing.Color.Black;
            this.radioBtnAnd.Location = new System.Drawing.Point(161, 55);
            this.radioBtnAnd.Name = "radioBtnAnd";
            this.radioBtnAnd.Size = new System.Drawing.Size(167, 24);
            this.radioBtnAnd.TabIndex = 17;
            this.radioBtnAnd.TabStop = true;
            this.radioBtnAnd.Text = "同时满足以下所有条件";
            this.radioBtnAnd.UseVisualStyleBackColor = true;
            // 
            // lblCondition
            // 
            this.lblCondition.AutoSize = true;
            this.lblCondition.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblCondition.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.lblCondition.Location = new System.Drawing.Point(26, 60);
            this.lblCondition.Name = "lblCondition";
            this.lblCondition.Size = new System.Drawing.Size(61, 19);
            this.lblCondition.TabIndex = 16;
            this.lblCondition.Text = "筛选规则";
            // 
            // lblClear
            // 
            this.lblClear.AutoSize = true;
            this.lblClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClear.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblClear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.lblClear.Location = new System.Drawing.Point(63, 12);
            this.lblClear.Margin = new System.Windows.Forms.Padding(0);
            this.lblClear.Name = "lblClear";
            this.lblClear.Size = new System.Drawing.Size(65, 19);
            this.lblClear.TabIndex = 15;
            this.lblClear.Text = "清空条件";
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
            this.btnCancel.Location = new System.Drawing.Point(703, 484);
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
            this.btnClose.Location = new System.Drawing.Point(876, 9);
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
            this.btnSearch.Location = new System.Drawing.Point(802, 484);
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
            // tabPageSetCondition
            // 
            this.tabPageSetCondition.BackColor = System.Drawing.Color.White;
            this.tabPageSetCondition.Controls.Add(this.flowPanelConditionFields);
            this.tabPageSetCondition.Location = new System.Drawing.Point(4, 39);
            this.tabPageSetCondition.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageSetCondition.Name = "tabPageSetCondition";
            this.tabPageSetCondition.Size = new System.Drawing.Size(274, 363);
            this.tabPageSetCondition.TabIndex = 0;
            this.tabPageSetCondition.Text = "添加筛选条件";
            // 
            // flowPanelConditionFields
            // 
            this.flowPanelConditionFields.AutoScroll = true;
            this.flowPanelConditionFields.AutoSize = true;
            this.flowPanelConditionFields.BackColor = System.Drawing.Color.Transparent;
            this.flowPanelConditionFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowPanelConditionFields.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowPanelConditionFields.Location = new System.Drawing.Point(0, 0);
            this.flowPanelConditionFields.Margin = new System.Windows.Forms.Padding(0);
            this.flowPanelConditionFields.Name = "flowPanelConditionFields";
            this.flowPanelConditionFields.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.flowPanelConditionFields.Size = new System.Drawing.Size(274, 363);
            this.flowPanelConditionFields.TabIndex = 0;
            this.flowPanelConditionFields.WrapContents = false;
            // 
            // badgeTemplateTabControlEx1
            // 
            this.badgeTemplateTabControlEx1.Controls.Add(this.tabPageSetCondition);
            this.badgeTemplateTabControlEx1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.badgeTemplateTabControlEx1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.badgeTemplateTabControlEx1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.badgeTemplateTabControlEx1.InactiveItemBackColor = System.Drawing.Color.White;
            this.badgeTemplateTabControlEx1.IsBottomHighlight = true;
            this.badgeTemplateTabControlEx1.ItemSize = new System.Drawing.Size(160, 35);
            this.badgeTemplateTabControlEx1.Location = new System.Drawing.Point(608, 45);
            this.badgeTemplateTabControlEx1.Margin = new System.Windows.Forms.Padding(0);
            this.badgeTemplateTabControlEx1.Name = "badgeTemplateTabControlEx1";
            this.badgeTemplateTabControlEx1.Padding = new System.Drawing.Point(0, 0);
            this.badgeTemplateTabControlEx1.SelectedIndex = 0;
            this.badgeTemplateTabControlEx1.SelectedItemBackColor = System.Drawing.Color.White;
            this.badgeTemplateTabControlEx1.SelectedItemForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.badgeTemplateTabControlEx1.SelectedItemHighlightHeight = 3;
            this.badgeTemplateTabControlEx1.SelectedItemHighlightWidthSameAsTextWidth = false;
            this.badgeTemplateTabControlEx1.Size = new System.Drawing.Size(282, 406);
            this.badgeTemplateTabControlEx1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.badgeTemplateTabControlEx1.TabIndex = 20;
            // 
            // FrmSearchAttendee
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 528);
            this.ControlBox = false;
            this.Controls.Add(this.badgeTemplateTabControlEx1);
            this.Controls.Add(this.panelConditons);
            this.Controls.Add(this.radioBtnOr);
            this.Controls.Add(this.radioBtnAnd);
            this.Controls.Add(this.lblCondition);
            this.Controls.Add(this.lblClear);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSearch);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FrmSearchAttendee";
            this.ShadowStyleImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.bg_shadow_narrow;
            this.ShadowThickness = 7;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择胸卡模板";
            this.tabPageSetCondition.ResumeLayout(false);
            this.tabPageSetCondition.PerformLayout();
            this.badgeTemplateTabControlEx1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnSearch;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel btnClose;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnCancel;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblClear;
        private System.Windows.Forms.Label lblCondition;
        private System.Windows.Forms.RadioButton radioBtnAnd;
        private System.Windows.Forms.RadioButton radioBtnOr;
        private System.Windows.Forms.FlowLayoutPanel panelConditons;
        private System.Windows.Forms.TabPage tabPageSetCondition;
        private Velraren.OnsiteClient.BaseControls.TabControlEx badgeTemplateTabControlEx1;
        private System.Windows.Forms.FlowLayoutPanel flowPanelConditionFields;
    }
}
