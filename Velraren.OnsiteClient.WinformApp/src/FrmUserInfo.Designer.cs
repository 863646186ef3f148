namespace Velraren.OnsiteClient.WinformApp
{
    partial class FrmUserInfo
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
            this.picAvatar = new System.Windows.Forms.PictureBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblOrg = new System.Windows.Forms.Label();
            this.btnChangeOrg = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.btnLogout = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            ((System.ComponentModel.ISupportInitialize)(this.picAvatar)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.Location = new System.Drawing.Point(20, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "账号信息";
            // 
            // btnClose
            // 
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_close;
            this.btnClose.Location = new System.Drawing.Point(366, 16);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(14, 14);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // picAvatar
            // 
            this.picAvatar.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_login_user;
            this.picAvatar.Location = new System.Drawing.Point(30, 60);
            this.picAvatar.Name = "picAvatar";
            this.picAvatar.Size = new System.Drawing.Size(48, 48);
            this.picAvatar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picAvatar.TabStop = false;
            // 
            // lblName
            // 
            this.lblName.AutoEllipsis = true;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(49, 50, 57);
            this.lblName.Location = new System.Drawing.Point(90, 60);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(280, 22);
            // 
            // lblOrg
            // 
            this.lblOrg.AutoEllipsis = true;
            this.lblOrg.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblOrg.ForeColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.lblOrg.Location = new System.Drawing.Point(90, 88);
            this.lblOrg.Name = "lblOrg";
            this.lblOrg.Size = new System.Drawing.Size(280, 20);
            // 
            // btnChangeOrg
            // 
            this.btnChangeOrg.BackColor = System.Drawing.Color.White;
            this.btnChangeOrg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChangeOrg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangeOrg.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnChangeOrg.Location = new System.Drawing.Point(90, 136);
            this.btnChangeOrg.Name = "btnChangeOrg";
            this.btnChangeOrg.Size = new System.Drawing.Size(130, 32);
            this.btnChangeOrg.Text = "切换组织";
            this.btnChangeOrg.UseVisualStyleBackColor = false;
            this.btnChangeOrg.Click += new System.EventHandler(this.btnChangeOrg_Click);
            // 
            // btnLogout
            // 
            this.btnLogout.BackColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.btnLogout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLogout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogout.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnLogout.ForeColor = System.Drawing.Color.White;
            this.btnLogout.Location = new System.Drawing.Point(236, 136);
            this.btnLogout.Name = "btnLogout";
            this.btnLogout.Size = new System.Drawing.Size(130, 32);
            this.btnLogout.Text = "退出登录";
            this.btnLogout.UseVisualStyleBackColor = false;
            this.btnLogout.Click += new System.EventHandler(this.btnLogout_Click);
            // 
            // FrmUserInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 196);
            this.Controls.Add(this.btnLogout);
            this.Controls.Add(this.btnChangeOrg);
            this.Controls.Add(this.lblOrg);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.picAvatar);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmUserInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.picAvatar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel btnClose;
        private System.Windows.Forms.PictureBox picAvatar;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblOrg;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnChangeOrg;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnLogout;
    }
}
