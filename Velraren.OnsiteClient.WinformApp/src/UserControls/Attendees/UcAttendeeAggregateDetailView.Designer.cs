namespace Velraren.OnsiteClient.WinformApp.UserControls.Attendees
{
    partial class UcAttendeeAggregateDetailView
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
            this.tableLayoutPanelContainer = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel();
            this.tabControl = new Velraren.OnsiteClient.BaseControls.TabControlEx();
            this.tabBaseInfo = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelContainer.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelContainer
            // 
            this.tableLayoutPanelContainer.ColumnCount = 1;
            this.tableLayoutPanelContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelContainer.Controls.Add(this.tabControl, 0, 0);
            this.tableLayoutPanelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelContainer.Location = new System.Drawing.Point(15, 0);
            this.tableLayoutPanelContainer.Name = "tableLayoutPanelContainer";
            this.tableLayoutPanelContainer.RowCount = 1;
            this.tableLayoutPanelContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelContainer.Size = new System.Drawing.Size(1009, 604);
            this.tableLayoutPanelContainer.TabIndex = 0;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabBaseInfo);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tabControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabControl.InactiveItemBackColor = System.Drawing.Color.Transparent;
            this.tabControl.IsBottomHighlight = true;
            this.tabControl.ItemSize = new System.Drawing.Size(120, 40);
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SelectedItemBackColor = System.Drawing.Color.Transparent;
            this.tabControl.SelectedItemForeColor = System.Drawing.Color.FromArgb(226, 34, 44);
            this.tabControl.SelectedItemHighlightHeight = 3;
            this.tabControl.SelectedItemHighlightWidthSameAsTextWidth = true;
            this.tabControl.Size = new System.Drawing.Size(1009, 604);
            this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl.TabIndex = 1;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabBaseInfo
            // 
            this.tabBaseInfo.AutoScroll = true;
            this.tabBaseInfo.BackColor = System.Drawing.Color.Transparent;
            this.tabBaseInfo.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tabBaseInfo.Location = new System.Drawing.Point(4, 44);
            this.tabBaseInfo.Margin = new System.Windows.Forms.Padding(0);
            this.tabBaseInfo.Name = "tabBaseInfo";
            this.tabBaseInfo.Size = new System.Drawing.Size(1001, 556);
            this.tabBaseInfo.TabIndex = 0;
            this.tabBaseInfo.Text = "基本信息";
            // 
            // UcAttendeeAggregateDetailView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanelContainer);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcAttendeeAggregateDetailView";
            this.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.Size = new System.Drawing.Size(1024, 604);
            this.tableLayoutPanelContainer.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel tableLayoutPanelContainer;
        private Velraren.OnsiteClient.BaseControls.TabControlEx tabControl;
        private System.Windows.Forms.TabPage tabBaseInfo;
    }
}
