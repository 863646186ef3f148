namespace Velraren.OnsiteClient.WinformApp.UserControls.BadgeDesigner
{
    partial class UcBadgeTemplateList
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcBadgeTemplateList));
            this.tableLayoutPanelAll = new System.Windows.Forms.TableLayoutPanel();
            this.panelTop = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.btnCreateTemplate = new Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcButtonEx();
            this.panelMain = new System.Windows.Forms.Panel();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.tableLayoutPanelAll.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelAll
            // 
            this.tableLayoutPanelAll.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelAll.ColumnCount = 1;
            this.tableLayoutPanelAll.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelAll.Controls.Add(this.panelTop, 0, 0);
            this.tableLayoutPanelAll.Controls.Add(this.panelMain, 0, 1);
            this.tableLayoutPanelAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelAll.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelAll.Name = "tableLayoutPanelAll";
            this.tableLayoutPanelAll.RowCount = 2;
            this.tableLayoutPanelAll.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanelAll.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelAll.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelAll.Size = new System.Drawing.Size(1024, 556);
            this.tableLayoutPanelAll.TabIndex = 2;
            // 
            // panelTop
            // 
            this.panelTop.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelTop.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.panelTop.BorderType = Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Bottom;
            this.panelTop.Controls.Add(this.btnCreateTemplate);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTop.Location = new System.Drawing.Point(30, 0);
            this.panelTop.Margin = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(994, 64);
            this.panelTop.TabIndex = 5;
            this.panelTop.ViewImage = null;
            this.panelTop.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnCreateTemplate
            // 
            this.btnCreateTemplate.ActionBehavior = null;
            this.btnCreateTemplate.ActionDataType = null;
            this.btnCreateTemplate.ActionDescription = null;
            this.btnCreateTemplate.ActionName = null;
            this.btnCreateTemplate.AutoSize = true;
            this.btnCreateTemplate.BackColor = System.Drawing.Color.Transparent;
            this.btnCreateTemplate.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.btnCreateTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCreateTemplate.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnCreateTemplate.ForeColor = System.Drawing.Color.Black;
            this.btnCreateTemplate.Icon = ((System.Drawing.Image)(resources.GetObject("btnCreateTemplate.Icon")));
            this.btnCreateTemplate.IconLocation = new System.Drawing.Point(12, 8);
            this.btnCreateTemplate.IconSize = new System.Drawing.Size(16, 16);
            this.btnCreateTemplate.IsOnlineOperation = false;
            this.btnCreateTemplate.Location = new System.Drawing.Point(0, 18);
            this.btnCreateTemplate.Margin = new System.Windows.Forms.Padding(0);
            this.btnCreateTemplate.Name = "btnCreateTemplate";
            this.btnCreateTemplate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCreateTemplate.Size = new System.Drawing.Size(98, 32);
            this.btnCreateTemplate.TabIndex = 9;
            this.btnCreateTemplate.Title = "创建";
            this.btnCreateTemplate.TitleLocation = new System.Drawing.Point(32, 6);
            this.btnCreateTemplate.Click += new System.EventHandler(this.btnCreateNew_Click);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.flowLayoutPanel);
            this.panelMain.Controls.Add(this.label1);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 64);
            this.panelMain.Margin = new System.Windows.Forms.Padding(0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1024, 492);
            this.panelMain.TabIndex = 6;
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.AutoScroll = true;
            this.flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Padding = new System.Windows.Forms.Padding(14, 0, 0, 0);
            this.flowLayoutPanel.Size = new System.Drawing.Size(1024, 492);
            this.flowLayoutPanel.TabIndex = 8;
            this.flowLayoutPanel.Click += new System.EventHandler(this.flowLayoutPanel_Click);
            // 
            // label1
            // 
            this.label1.AccessibleName = "您还没有创建胸卡哟，快去新建一个吧~";
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(96)))), ((int)(((byte)(107)))));
            this.label1.Location = new System.Drawing.Point(370, 211);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(221, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "您还没有创建胸卡哟，快去新建一个吧~";
            // 
            // UcBadgeTemplateList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanelAll);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcBadgeTemplateList";
            this.Size = new System.Drawing.Size(1024, 556);
            this.tableLayoutPanelAll.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAll;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel panelTop;
        private Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcButtonEx btnCreateTemplate;
    }
}
