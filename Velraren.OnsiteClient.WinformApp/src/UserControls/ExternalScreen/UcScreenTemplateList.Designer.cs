namespace Velraren.OnsiteClient.WinformApp.UserControls.ExternalScreen
{
    partial class UcScreenTemplateList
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.panelMain = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.tableLayoutPanelMain = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.lblNoDataMessage = new System.Windows.Forms.Label();
            this.picEmpty = new System.Windows.Forms.PictureBox();
            this.btnCreateNew = new Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcButtonEx();
            this.btnCreate = new Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcButtonEx();
            this.panelMain.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEmpty)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelMain.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.panelMain.Controls.Add(this.tableLayoutPanelMain);
            this.panelMain.Controls.Add(this.btnCreate);
            this.panelMain.Controls.Add(this.lblNoDataMessage);
            this.panelMain.Controls.Add(this.picEmpty);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Margin = new System.Windows.Forms.Padding(0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(968, 486);
            this.panelMain.TabIndex = 0;
            this.panelMain.ViewImage = null;
            this.panelMain.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.btnCreateNew, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.flowLayoutPanel, 0, 1);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 2;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(968, 486);
            this.tableLayoutPanelMain.TabIndex = 3;
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.AutoScroll = true;
            this.flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel.Location = new System.Drawing.Point(0, 60);
            this.flowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(968, 426);
            this.flowLayoutPanel.TabIndex = 0;
            this.flowLayoutPanel.Click += new System.EventHandler(this.flowLayoutPanel_Click);
            // 
            // lblNoDataMessage
            // 
            this.lblNoDataMessage.AutoSize = true;
            this.lblNoDataMessage.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblNoDataMessage.ForeColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.lblNoDataMessage.Location = new System.Drawing.Point(360, 220);
            this.lblNoDataMessage.Name = "lblNoDataMessage";
            this.lblNoDataMessage.Size = new System.Drawing.Size(163, 20);
            this.lblNoDataMessage.TabIndex = 1;
            this.lblNoDataMessage.Text = "您还未创建单来宾扩展屏";
            // 
            // picEmpty
            // 
            this.picEmpty.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_emptybox;
            this.picEmpty.Location = new System.Drawing.Point(408, 140);
            this.picEmpty.Name = "picEmpty";
            this.picEmpty.Size = new System.Drawing.Size(64, 60);
            this.picEmpty.TabIndex = 0;
            this.picEmpty.TabStop = false;
            // 
            // btnCreateNew
            // 
            this.btnCreateNew.ActionBehavior = null;
            this.btnCreateNew.ActionDataType = null;
            this.btnCreateNew.ActionDescription = null;
            this.btnCreateNew.ActionName = null;
            this.btnCreateNew.BackColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.btnCreateNew.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.btnCreateNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCreateNew.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnCreateNew.ForeColor = System.Drawing.Color.White;
            this.btnCreateNew.Icon = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_create_white;
            this.btnCreateNew.IconLocation = new System.Drawing.Point(14, 8);
            this.btnCreateNew.IconSize = new System.Drawing.Size(12, 12);
            this.btnCreateNew.IsOnlineOperation = false;
            this.btnCreateNew.Location = new System.Drawing.Point(0, 20);
            this.btnCreateNew.Margin = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.btnCreateNew.Name = "btnCreateNew";
            this.btnCreateNew.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCreateNew.Size = new System.Drawing.Size(118, 30);
            this.btnCreateNew.TabIndex = 1;
            this.btnCreateNew.Title = "创建扩展屏";
            this.btnCreateNew.TitleLocation = new System.Drawing.Point(32, 5);
            this.btnCreateNew.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnCreate
            // 
            this.btnCreate.ActionBehavior = null;
            this.btnCreate.ActionDataType = null;
            this.btnCreate.ActionDescription = null;
            this.btnCreate.ActionName = null;
            this.btnCreate.BackColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.btnCreate.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.btnCreate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCreate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnCreate.ForeColor = System.Drawing.Color.White;
            this.btnCreate.Icon = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_create_white;
            this.btnCreate.IconLocation = new System.Drawing.Point(14, 8);
            this.btnCreate.IconSize = new System.Drawing.Size(12, 12);
            this.btnCreate.IsOnlineOperation = true;
            this.btnCreate.Location = new System.Drawing.Point(388, 256);
            this.btnCreate.Margin = new System.Windows.Forms.Padding(0);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCreate.Size = new System.Drawing.Size(104, 30);
            this.btnCreate.TabIndex = 2;
            this.btnCreate.Title = "立即创建";
            this.btnCreate.TitleLocation = new System.Drawing.Point(32, 6);
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // UcScreenTemplateList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panelMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcScreenTemplateList";
            this.Size = new System.Drawing.Size(968, 486);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.tableLayoutPanelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picEmpty)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel panelMain;
        private System.Windows.Forms.PictureBox picEmpty;
        private System.Windows.Forms.Label lblNoDataMessage;
        private Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcButtonEx btnCreate;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel tableLayoutPanelMain;
        private Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcButtonEx btnCreateNew;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
    }
}
