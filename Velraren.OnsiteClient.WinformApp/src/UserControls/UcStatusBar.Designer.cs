namespace Velraren.OnsiteClient.WinformApp.UserControls
{
    partial class UcStatusBar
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
            this.lblNetworkStatus = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.lblFold = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblNetworkStatus
            // 
            this.lblNetworkStatus.ActionBehavior = null;
            this.lblNetworkStatus.ActionDataType = null;
            this.lblNetworkStatus.ActionDescription = null;
            this.lblNetworkStatus.ActionName = null;
            this.lblNetworkStatus.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblNetworkStatus.ForeColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.lblNetworkStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNetworkStatus.IsOnlineOperation = false;
            this.lblNetworkStatus.Location = new System.Drawing.Point(19, 0);
            this.lblNetworkStatus.Margin = new System.Windows.Forms.Padding(0);
            this.lblNetworkStatus.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.lblNetworkStatus.MouseEnterBackgroundImage = null;
            this.lblNetworkStatus.MouseEnterFont = null;
            this.lblNetworkStatus.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.lblNetworkStatus.Name = "lblNetworkStatus";
            this.lblNetworkStatus.NotSupportBackgroundImage = null;
            this.lblNetworkStatus.NotSupportFont = null;
            this.lblNetworkStatus.NotSupportForeColor = System.Drawing.Color.Empty;
            this.lblNetworkStatus.NotSupportLanClientModel = false;
            this.lblNetworkStatus.NotSupportOfflineModel = false;
            this.lblNetworkStatus.NotSupportPartialClientModel = false;
            this.lblNetworkStatus.Size = new System.Drawing.Size(103, 20);
            this.lblNetworkStatus.TabIndex = 2;
            this.lblNetworkStatus.Text = "Not Connected";
            this.lblNetworkStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNetworkStatus.ToolTipText = null;
            // 
            // lblFold
            // 
            this.lblFold.ActionBehavior = null;
            this.lblFold.ActionDataType = null;
            this.lblFold.ActionDescription = null;
            this.lblFold.ActionName = null;
            this.lblFold.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFold.ForeColor = System.Drawing.Color.FromArgb(188, 188, 190);
            this.lblFold.IsOnlineOperation = false;
            this.lblFold.Location = new System.Drawing.Point(182, 12);
            this.lblFold.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.lblFold.MouseEnterBackgroundImage = null;
            this.lblFold.MouseEnterFont = null;
            this.lblFold.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.lblFold.Name = "lblFold";
            this.lblFold.NotSupportBackgroundImage = null;
            this.lblFold.NotSupportFont = null;
            this.lblFold.NotSupportForeColor = System.Drawing.Color.Empty;
            this.lblFold.NotSupportLanClientModel = false;
            this.lblFold.NotSupportOfflineModel = false;
            this.lblFold.NotSupportPartialClientModel = false;
            this.lblFold.Size = new System.Drawing.Size(16, 16);
            this.lblFold.TabIndex = 4;
            this.lblFold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFold.ToolTipText = null;
            // 
            // picIcon
            // 
            this.picIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picIcon.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_net_error;
            this.picIcon.Location = new System.Drawing.Point(0, 3);
            this.picIcon.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(16, 16);
            this.picIcon.TabIndex = 3;
            this.picIcon.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.picIcon);
            this.flowLayoutPanel1.Controls.Add(this.lblNetworkStatus);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 12);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(125, 25);
            this.flowLayoutPanel1.TabIndex = 5;
            // 
            // UcStatusBar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.lblFold);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcStatusBar";
            this.Size = new System.Drawing.Size(133, 47);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox picIcon;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel lblNetworkStatus;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel lblFold;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}
