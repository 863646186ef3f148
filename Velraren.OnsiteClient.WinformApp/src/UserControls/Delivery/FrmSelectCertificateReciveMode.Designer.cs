namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    partial class FrmSelectCertificateReciveMode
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
            this.btnSelf = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.btnInstead = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.Location = new System.Drawing.Point(20, 16);
            this.lblTitle.Text = "请选择领证方式";
            this.lblTitle.Name = "lblTitle";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_close;
            this.btnClose.Location = new System.Drawing.Point(326, 16);
            this.btnClose.Size = new System.Drawing.Size(14, 14);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.Name = "btnClose";
            // 
            // btnSelf
            // 
            this.btnSelf.BackColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.btnSelf.ForeColor = System.Drawing.Color.White;
            this.btnSelf.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelf.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSelf.Location = new System.Drawing.Point(50, 80);
            this.btnSelf.Size = new System.Drawing.Size(120, 32);
            this.btnSelf.Text = "本人领取";
            this.btnSelf.UseVisualStyleBackColor = false;
            this.btnSelf.Click += new System.EventHandler(this.btnSelf_Click);
            this.btnSelf.Name = "btnSelf";
            // 
            // btnInstead
            // 
            this.btnInstead.BackColor = System.Drawing.Color.White;
            this.btnInstead.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInstead.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInstead.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnInstead.Location = new System.Drawing.Point(190, 80);
            this.btnInstead.Size = new System.Drawing.Size(120, 32);
            this.btnInstead.Text = "代领";
            this.btnInstead.UseVisualStyleBackColor = false;
            this.btnInstead.Click += new System.EventHandler(this.btnInstead_Click);
            this.btnInstead.Name = "btnInstead";
            // 
            // FrmSelectCertificateReciveMode
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 150);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "FrmSelectCertificateReciveMode";
            this.Controls.Add(this.btnInstead);
            this.Controls.Add(this.btnSelf);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblTitle);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel btnClose;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnSelf;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnInstead;
    }
}
