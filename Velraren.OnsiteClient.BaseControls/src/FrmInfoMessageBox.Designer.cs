namespace Velraren.OnsiteClient.BaseControls
{
    partial class FrmInfoMessageBox
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.lblMessage = new MouseEnterStyleExLabel();
            this.roundPanel1 = new RoundPanel();
            this.roundPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.ActionBehavior = null;
            this.lblMessage.ActionDataType = null;
            this.lblMessage.ActionDescription = null;
            this.lblMessage.ActionName = null;
            this.lblMessage.AutoSize = true;
            this.lblMessage.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMessage.ForeColor = System.Drawing.Color.White;
            this.lblMessage.IsOnlineOperation = false;
            this.lblMessage.Location = new System.Drawing.Point(50, 21);
            this.lblMessage.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.lblMessage.MouseEnterBackgroundImage = null;
            this.lblMessage.MouseEnterFont = null;
            this.lblMessage.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.NotSupportBackgroundImage = null;
            this.lblMessage.NotSupportFont = null;
            this.lblMessage.NotSupportForeColor = System.Drawing.Color.Empty;
            this.lblMessage.NotSupportLanClientModel = false;
            this.lblMessage.NotSupportOfflineModel = false;
            this.lblMessage.NotSupportPartialClientModel = false;
            this.lblMessage.Size = new System.Drawing.Size(68, 21);
            this.lblMessage.TabIndex = 5;
            this.lblMessage.Text = "Success";
            this.lblMessage.ToolTipText = null;
            // 
            // roundPanel1
            // 
            this.roundPanel1.BackColor = System.Drawing.Color.White;
            this.roundPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.roundPanel1.Curvature = 50;
            this.roundPanel1.Location = new System.Drawing.Point(18, 22);
            this.roundPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.roundPanel1.Name = "roundPanel1";
            this.roundPanel1.Opacity = 0;
            this.roundPanel1.Selected = false;
            this.roundPanel1.SelectedBorderColor = System.Drawing.Color.Empty;
            this.roundPanel1.Size = new System.Drawing.Size(22, 22);
            this.roundPanel1.TabIndex = 8;
            // 
            // FrmInfoMessageBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(191)))), ((int)(((byte)(17)))));
            this.ClientSize = new System.Drawing.Size(243, 68);
            this.ControlBox = false;
            this.Controls.Add(this.roundPanel1);
            this.Controls.Add(this.lblMessage);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FrmInfoMessageBox";
            this.ShadowStyleImage = null;
            this.ShadowThickness = 7;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "提示";
            this.Load += new System.EventHandler(this.FrmInfoMessageBox_Load);
            this.roundPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MouseEnterStyleExLabel lblMessage;
        private RoundPanel roundPanel1;
    }
}
