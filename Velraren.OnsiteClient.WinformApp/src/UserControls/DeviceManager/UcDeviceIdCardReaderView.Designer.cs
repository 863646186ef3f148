namespace Velraren.OnsiteClient.WinformApp.UserControls.DeviceManager
{
    partial class UcDeviceIdCardReaderView
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblStateCaption = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(30, 20);
            this.lblTitle.Name = "lblTitle";
            // 
            // lblStateCaption
            // 
            this.lblStateCaption.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblStateCaption.AutoEllipsis = true;
            this.lblStateCaption.Location = new System.Drawing.Point(30, 70);
            this.lblStateCaption.Size = new System.Drawing.Size(80, 20);
            this.lblStateCaption.Text = "状态";
            this.lblStateCaption.Name = "lblStateCaption";
            // 
            // lblState
            // 
            this.lblState.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblState.AutoEllipsis = true;
            this.lblState.Location = new System.Drawing.Point(120, 70);
            this.lblState.Size = new System.Drawing.Size(400, 20);
            this.lblState.Text = "未连接";
            this.lblState.Name = "lblState";
            // 
            // UcDeviceIdCardReaderView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Size = new System.Drawing.Size(680, 510);
            this.Name = "UcDeviceIdCardReaderView";
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.lblStateCaption);
            this.Controls.Add(this.lblTitle);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblStateCaption;
        private System.Windows.Forms.Label lblState;
    }
}
