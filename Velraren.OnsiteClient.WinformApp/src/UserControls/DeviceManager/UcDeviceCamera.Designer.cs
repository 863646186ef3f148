namespace Velraren.OnsiteClient.WinformApp.UserControls.DeviceManager
{
    partial class UcDeviceCamera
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
            this.lblCamera = new System.Windows.Forms.Label();
            this.cmbCamera = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(30, 20);
            this.lblTitle.Name = "lblTitle";
            // 
            // lblCamera
            // 
            this.lblCamera.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCamera.AutoEllipsis = true;
            this.lblCamera.Location = new System.Drawing.Point(30, 70);
            this.lblCamera.Size = new System.Drawing.Size(80, 20);
            this.lblCamera.Text = "摄像头";
            this.lblCamera.Name = "lblCamera";
            // 
            // cmbCamera
            // 
            this.cmbCamera.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbCamera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCamera.Location = new System.Drawing.Point(120, 66);
            this.cmbCamera.Size = new System.Drawing.Size(400, 28);
            this.cmbCamera.Name = "cmbCamera";
            // 
            // UcDeviceCamera
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Size = new System.Drawing.Size(680, 510);
            this.Name = "UcDeviceCamera";
            this.Controls.Add(this.cmbCamera);
            this.Controls.Add(this.lblCamera);
            this.Controls.Add(this.lblTitle);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblCamera;
        private System.Windows.Forms.ComboBox cmbCamera;
    }
}
