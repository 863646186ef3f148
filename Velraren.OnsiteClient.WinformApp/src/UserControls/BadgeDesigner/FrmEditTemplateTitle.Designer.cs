namespace Velraren.OnsiteClient.WinformApp.UserControls.BadgeDesigner
{
    partial class FrmEditTemplateTitle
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
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.btnEnter = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.Location = new System.Drawing.Point(20, 16);
            this.lblTitle.Text = "修改胸卡名称";
            this.lblTitle.Name = "lblTitle";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_close;
            this.btnClose.Location = new System.Drawing.Point(366, 16);
            this.btnClose.Size = new System.Drawing.Size(14, 14);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.Name = "btnClose";
            // 
            // txtTitle
            // 
            this.txtTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTitle.Location = new System.Drawing.Point(30, 60);
            this.txtTitle.MaxLength = 50;
            this.txtTitle.Size = new System.Drawing.Size(340, 28);
            this.txtTitle.Name = "txtTitle";
            // 
            // btnEnter
            // 
            this.btnEnter.BackColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.btnEnter.ForeColor = System.Drawing.Color.White;
            this.btnEnter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnter.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnEnter.Location = new System.Drawing.Point(270, 116);
            this.btnEnter.Size = new System.Drawing.Size(100, 32);
            this.btnEnter.Text = "确定";
            this.btnEnter.UseVisualStyleBackColor = false;
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            this.btnEnter.Name = "btnEnter";
            // 
            // FrmEditTemplateTitle
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 170);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "FrmEditTemplateTitle";
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblTitle);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel btnClose;
        private System.Windows.Forms.TextBox txtTitle;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnEnter;
    }
}
