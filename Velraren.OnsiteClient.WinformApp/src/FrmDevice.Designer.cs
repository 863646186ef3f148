namespace Velraren.OnsiteClient.WinformApp
{
    partial class FrmDevice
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnClose = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.ucDeviceMenu = new Velraren.OnsiteClient.WinformApp.UserControls.UcDeviceMenu();
            this.panelContent = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.Location = new System.Drawing.Point(20, 16);
            this.lblTitle.Text = "设备管理";
            this.lblTitle.Name = "lblTitle";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_close;
            this.btnClose.Location = new System.Drawing.Point(866, 16);
            this.btnClose.Size = new System.Drawing.Size(14, 14);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.Name = "btnClose";
            // 
            // ucDeviceMenu
            // 
            this.ucDeviceMenu.Location = new System.Drawing.Point(0, 50);
            this.ucDeviceMenu.Margin = new System.Windows.Forms.Padding(0);
            this.ucDeviceMenu.Size = new System.Drawing.Size(220, 510);
            this.ucDeviceMenu.SelectedMenuChanged += new System.EventHandler<Velraren.OnsiteClient.Views.EventArgs.SelectedMenuChangedEventArgs>(this.ucDeviceMenu_SelectedMenuChanged);
            this.ucDeviceMenu.Name = "ucDeviceMenu";
            // 
            // panelContent
            // 
            this.panelContent.Location = new System.Drawing.Point(220, 50);
            this.panelContent.Margin = new System.Windows.Forms.Padding(0);
            this.panelContent.Size = new System.Drawing.Size(680, 510);
            this.panelContent.Name = "panelContent";
            // 
            // FrmDevice
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "FrmDevice";
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.ucDeviceMenu);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblTitle);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel btnClose;
        private Velraren.OnsiteClient.WinformApp.UserControls.UcDeviceMenu ucDeviceMenu;
        private System.Windows.Forms.Panel panelContent;
    }
}
