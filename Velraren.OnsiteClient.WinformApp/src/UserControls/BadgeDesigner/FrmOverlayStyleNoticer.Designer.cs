namespace Velraren.OnsiteClient.WinformApp.UserControls.BadgeDesigner
{
    partial class FrmOverlayStyleNoticer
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
            this.btnNone = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.btnPart = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.btnFull = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.Location = new System.Drawing.Point(20, 16);
            this.lblTitle.Text = "是否用所选风格覆盖当前设计？";
            this.lblTitle.Name = "lblTitle";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_close;
            this.btnClose.Location = new System.Drawing.Point(406, 16);
            this.btnClose.Size = new System.Drawing.Size(14, 14);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.Name = "btnClose";
            // 
            // btnNone
            // 
            this.btnNone.BackColor = System.Drawing.Color.White;
            this.btnNone.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNone.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNone.Location = new System.Drawing.Point(30, 80);
            this.btnNone.Size = new System.Drawing.Size(120, 32);
            this.btnNone.Text = "不覆盖";
            this.btnNone.UseVisualStyleBackColor = false;
            this.btnNone.Click += new System.EventHandler(this.btnNone_Click);
            this.btnNone.Name = "btnNone";
            // 
            // btnPart
            // 
            this.btnPart.BackColor = System.Drawing.Color.White;
            this.btnPart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPart.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPart.Location = new System.Drawing.Point(160, 80);
            this.btnPart.Size = new System.Drawing.Size(120, 32);
            this.btnPart.Text = "局部覆盖";
            this.btnPart.UseVisualStyleBackColor = false;
            this.btnPart.Click += new System.EventHandler(this.btnPart_Click);
            this.btnPart.Name = "btnPart";
            // 
            // btnFull
            // 
            this.btnFull.BackColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.btnFull.ForeColor = System.Drawing.Color.White;
            this.btnFull.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFull.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFull.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnFull.Location = new System.Drawing.Point(290, 80);
            this.btnFull.Size = new System.Drawing.Size(120, 32);
            this.btnFull.Text = "全部覆盖";
            this.btnFull.UseVisualStyleBackColor = false;
            this.btnFull.Click += new System.EventHandler(this.btnFull_Click);
            this.btnFull.Name = "btnFull";
            // 
            // FrmOverlayStyleNoticer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(440, 150);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "FrmOverlayStyleNoticer";
            this.Controls.Add(this.btnFull);
            this.Controls.Add(this.btnPart);
            this.Controls.Add(this.btnNone);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblTitle);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel btnClose;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnNone;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnPart;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnFull;
    }
}
