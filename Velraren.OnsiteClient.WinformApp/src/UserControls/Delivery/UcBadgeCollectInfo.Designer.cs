namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    partial class UcBadgeCollectInfo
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
            this.panel = new System.Windows.Forms.Panel();
            this.btnClose = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblCollectorMobile = new System.Windows.Forms.Label();
            this.collectorMobile = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblCollector = new System.Windows.Forms.Label();
            this.collectorName = new System.Windows.Forms.Label();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblCollectedTime = new System.Windows.Forms.Label();
            this.collectedTime = new System.Windows.Forms.Label();
            this.panel.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.BackColor = System.Drawing.Color.DimGray;
            this.panel.Controls.Add(this.btnClose);
            this.panel.Controls.Add(this.flowLayoutPanel2);
            this.panel.Controls.Add(this.flowLayoutPanel1);
            this.panel.Controls.Add(this.flowLayoutPanel3);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(338, 148);
            this.panel.TabIndex = 7;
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
            this.btnClose.Location = new System.Drawing.Point(317, 7);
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
            this.btnClose.TabIndex = 124;
            this.btnClose.ToolTipText = null;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.lblCollectorMobile);
            this.flowLayoutPanel2.Controls.Add(this.collectorMobile);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(20, 64);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(304, 29);
            this.flowLayoutPanel2.TabIndex = 123;
            // 
            // lblCollectorMobile
            // 
            this.lblCollectorMobile.AutoSize = true;
            this.lblCollectorMobile.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblCollectorMobile.ForeColor = System.Drawing.Color.White;
            this.lblCollectorMobile.Location = new System.Drawing.Point(3, 0);
            this.lblCollectorMobile.Name = "lblCollectorMobile";
            this.lblCollectorMobile.Size = new System.Drawing.Size(93, 19);
            this.lblCollectorMobile.TabIndex = 119;
            this.lblCollectorMobile.Text = "领取人手机：";
            // 
            // collectorMobile
            // 
            this.collectorMobile.AutoSize = true;
            this.collectorMobile.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.collectorMobile.ForeColor = System.Drawing.Color.White;
            this.collectorMobile.Location = new System.Drawing.Point(109, 0);
            this.collectorMobile.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0);
            this.collectorMobile.Name = "collectorMobile";
            this.collectorMobile.Size = new System.Drawing.Size(48, 19);
            this.collectorMobile.TabIndex = 121;
            this.collectorMobile.Text = "领取人";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lblCollector);
            this.flowLayoutPanel1.Controls.Add(this.collectorName);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(20, 28);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(304, 29);
            this.flowLayoutPanel1.TabIndex = 122;
            // 
            // lblCollector
            // 
            this.lblCollector.AutoSize = true;
            this.lblCollector.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblCollector.ForeColor = System.Drawing.Color.White;
            this.lblCollector.Location = new System.Drawing.Point(3, 0);
            this.lblCollector.Name = "lblCollector";
            this.lblCollector.Size = new System.Drawing.Size(65, 19);
            this.lblCollector.TabIndex = 119;
            this.lblCollector.Text = "领取人：";
            // 
            // collectorName
            // 
            this.collectorName.AutoSize = true;
            this.collectorName.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.collectorName.ForeColor = System.Drawing.Color.White;
            this.collectorName.Location = new System.Drawing.Point(81, 0);
            this.collectorName.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0);
            this.collectorName.Name = "collectorName";
            this.collectorName.Size = new System.Drawing.Size(48, 19);
            this.collectorName.TabIndex = 121;
            this.collectorName.Text = "领取人";
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.lblCollectedTime);
            this.flowLayoutPanel3.Controls.Add(this.collectedTime);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(20, 101);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(304, 29);
            this.flowLayoutPanel3.TabIndex = 123;
            // 
            // lblCollectedTime
            // 
            this.lblCollectedTime.AutoSize = true;
            this.lblCollectedTime.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblCollectedTime.ForeColor = System.Drawing.Color.White;
            this.lblCollectedTime.Location = new System.Drawing.Point(3, 0);
            this.lblCollectedTime.Name = "lblCollectedTime";
            this.lblCollectedTime.Size = new System.Drawing.Size(79, 19);
            this.lblCollectedTime.TabIndex = 119;
            this.lblCollectedTime.Text = "领取时间：";
            // 
            // collectedTime
            // 
            this.collectedTime.AutoSize = true;
            this.collectedTime.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.collectedTime.ForeColor = System.Drawing.Color.White;
            this.collectedTime.Location = new System.Drawing.Point(95, 0);
            this.collectedTime.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0);
            this.collectedTime.Name = "collectedTime";
            this.collectedTime.Size = new System.Drawing.Size(48, 19);
            this.collectedTime.TabIndex = 121;
            this.collectedTime.Text = "领取人";
            // 
            // UcBadgeCollectInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.Controls.Add(this.panel);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcBadgeCollectInfo";
            this.Size = new System.Drawing.Size(338, 148);
            this.Load += new System.EventHandler(this.UcBarcode_Load);
            this.panel.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Label lblCollector;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label collectorName;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label lblCollectorMobile;
        private System.Windows.Forms.Label collectorMobile;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.Label lblCollectedTime;
        private System.Windows.Forms.Label collectedTime;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel btnClose;
    }
}
