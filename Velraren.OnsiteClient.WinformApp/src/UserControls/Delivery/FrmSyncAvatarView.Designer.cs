namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    partial class FrmSyncAvatarView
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblProcess = new System.Windows.Forms.Label();
            this.pgbRfid = new System.Windows.Forms.ProgressBar();
            this.lblSuccessCount = new System.Windows.Forms.Label();
            this.btnClose = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.lblTitle = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.lblProgress = new System.Windows.Forms.Label();
            this.lblSuccessCountTitle = new System.Windows.Forms.Label();
            this.lblFailedCountTitle = new System.Windows.Forms.Label();
            this.lblFailedCount = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblFullName = new System.Windows.Forms.Label();
            this.lblFullNameTitle = new System.Windows.Forms.Label();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblProcess
            // 
            this.lblProcess.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblProcess.Location = new System.Drawing.Point(102, 48);
            this.lblProcess.Name = "lblProcess";
            this.lblProcess.Size = new System.Drawing.Size(400, 21);
            this.lblProcess.TabIndex = 20;
            this.lblProcess.Text = "同步中，请稍后";
            this.lblProcess.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pgbRfid
            // 
            this.pgbRfid.Location = new System.Drawing.Point(102, 87);
            this.pgbRfid.MarqueeAnimationSpeed = 1000;
            this.pgbRfid.Name = "pgbRfid";
            this.pgbRfid.Size = new System.Drawing.Size(400, 14);
            this.pgbRfid.TabIndex = 21;
            // 
            // lblSuccessCount
            // 
            this.lblSuccessCount.AutoSize = true;
            this.lblSuccessCount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSuccessCount.ForeColor = System.Drawing.Color.FromArgb(69, 191, 17);
            this.lblSuccessCount.Location = new System.Drawing.Point(258, 8);
            this.lblSuccessCount.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
            this.lblSuccessCount.Name = "lblSuccessCount";
            this.lblSuccessCount.Size = new System.Drawing.Size(17, 20);
            this.lblSuccessCount.TabIndex = 23;
            this.lblSuccessCount.Text = "0";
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
            this.btnClose.Location = new System.Drawing.Point(578, 5);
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
            this.btnClose.TabIndex = 18;
            this.btnClose.ToolTipText = null;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.ActionBehavior = null;
            this.lblTitle.ActionDataType = null;
            this.lblTitle.ActionDescription = null;
            this.lblTitle.ActionName = null;
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.IsOnlineOperation = false;
            this.lblTitle.Location = new System.Drawing.Point(20, 6);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.lblTitle.MouseEnterBackgroundImage = null;
            this.lblTitle.MouseEnterFont = null;
            this.lblTitle.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.NotSupportBackgroundImage = null;
            this.lblTitle.NotSupportFont = null;
            this.lblTitle.NotSupportForeColor = System.Drawing.Color.Empty;
            this.lblTitle.NotSupportLanClientModel = false;
            this.lblTitle.NotSupportOfflineModel = false;
            this.lblTitle.NotSupportPartialClientModel = false;
            this.lblTitle.Size = new System.Drawing.Size(65, 20);
            this.lblTitle.TabIndex = 17;
            this.lblTitle.Text = "同步头像";
            this.lblTitle.ToolTipText = null;
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblProgress.ForeColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.lblProgress.Location = new System.Drawing.Point(508, 85);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(26, 17);
            this.lblProgress.TabIndex = 24;
            this.lblProgress.Text = "0%";
            // 
            // lblSuccessCountTitle
            // 
            this.lblSuccessCountTitle.AutoSize = true;
            this.lblSuccessCountTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblSuccessCountTitle.Location = new System.Drawing.Point(176, 8);
            this.lblSuccessCountTitle.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.lblSuccessCountTitle.Name = "lblSuccessCountTitle";
            this.lblSuccessCountTitle.Size = new System.Drawing.Size(79, 20);
            this.lblSuccessCountTitle.TabIndex = 25;
            this.lblSuccessCountTitle.Text = "同步成功：";
            // 
            // lblFailedCountTitle
            // 
            this.lblFailedCountTitle.AutoSize = true;
            this.lblFailedCountTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblFailedCountTitle.Location = new System.Drawing.Point(8, 8);
            this.lblFailedCountTitle.Margin = new System.Windows.Forms.Padding(8, 8, 3, 0);
            this.lblFailedCountTitle.Name = "lblFailedCountTitle";
            this.lblFailedCountTitle.Size = new System.Drawing.Size(79, 20);
            this.lblFailedCountTitle.TabIndex = 26;
            this.lblFailedCountTitle.Text = "同步失败：";
            // 
            // lblFailedCount
            // 
            this.lblFailedCount.AutoSize = true;
            this.lblFailedCount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFailedCount.ForeColor = System.Drawing.Color.FromArgb(242, 73, 81);
            this.lblFailedCount.Location = new System.Drawing.Point(90, 8);
            this.lblFailedCount.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.lblFailedCount.Name = "lblFailedCount";
            this.lblFailedCount.Size = new System.Drawing.Size(17, 20);
            this.lblFailedCount.TabIndex = 27;
            this.lblFailedCount.Text = "0";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lblFailedCountTitle);
            this.flowLayoutPanel1.Controls.Add(this.lblFailedCount);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(310, 107);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(266, 35);
            this.flowLayoutPanel1.TabIndex = 28;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.lblSuccessCount);
            this.flowLayoutPanel2.Controls.Add(this.lblSuccessCountTitle);
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(24, 107);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(283, 35);
            this.flowLayoutPanel2.TabIndex = 29;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(251, 251, 251);
            this.panel1.Controls.Add(this.flowLayoutPanel3);
            this.panel1.Location = new System.Drawing.Point(0, 179);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(601, 102);
            this.panel1.TabIndex = 22;
            // 
            // lblFullName
            // 
            this.lblFullName.AutoSize = true;
            this.lblFullName.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFullName.Location = new System.Drawing.Point(99, 8);
            this.lblFullName.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.lblFullName.Name = "lblFullName";
            this.lblFullName.Size = new System.Drawing.Size(42, 21);
            this.lblFullName.TabIndex = 16;
            this.lblFullName.Text = "小王";
            // 
            // lblFullNameTitle
            // 
            this.lblFullNameTitle.AutoSize = true;
            this.lblFullNameTitle.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFullNameTitle.ForeColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.lblFullNameTitle.Location = new System.Drawing.Point(3, 8);
            this.lblFullNameTitle.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.lblFullNameTitle.Name = "lblFullNameTitle";
            this.lblFullNameTitle.Size = new System.Drawing.Size(90, 21);
            this.lblFullNameTitle.TabIndex = 14;
            this.lblFullNameTitle.Text = "正在同步：";
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.lblFullNameTitle);
            this.flowLayoutPanel3.Controls.Add(this.lblFullName);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(146, 27);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(314, 41);
            this.flowLayoutPanel3.TabIndex = 17;
            // 
            // FrmSyncAvatarView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(601, 279);
            this.ControlBox = false;
            this.Controls.Add(this.flowLayoutPanel2);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.lblProcess);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pgbRfid);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FrmSyncAvatarView";
            this.ShadowStyleImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.bg_shadow_narrow;
            this.ShadowThickness = 7;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "匹配Rfid卡";
            this.Load += new System.EventHandler(this.FrmSyncAvatarView_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblProcess;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel btnClose;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel lblTitle;
        private System.Windows.Forms.ProgressBar pgbRfid;
        private System.Windows.Forms.Label lblSuccessCount;
        private System.Windows.Forms.Label lblProgress;
        private System.Windows.Forms.Label lblSuccessCountTitle;
        private System.Windows.Forms.Label lblFailedCountTitle;
        private System.Windows.Forms.Label lblFailedCount;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.Label lblFullNameTitle;
        private System.Windows.Forms.Label lblFullName;
    }
}
