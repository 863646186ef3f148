namespace Velraren.OnsiteClient.BaseControls
{
    partial class FrmWarnMessageBox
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
            this.lblTitle = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.btnClose = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblMessage = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.btnEnter = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.lblDescrption = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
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
            this.lblTitle.Location = new System.Drawing.Point(42, 16);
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
            this.lblTitle.Size = new System.Drawing.Size(37, 20);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "提示";
            this.lblTitle.ToolTipText = null;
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
            this.btnClose.Image = global::Velraren.OnsiteClient.BaseControls.Properties.Resources.icon_close;
            this.btnClose.IsOnlineOperation = false;
            this.btnClose.Location = new System.Drawing.Point(377, 9);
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
            this.btnClose.TabIndex = 3;
            this.btnClose.ToolTipText = null;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // picIcon
            // 
            this.picIcon.Image = global::Velraren.OnsiteClient.BaseControls.Properties.Resources.icon_warn_yellow_24x24;
            this.picIcon.Location = new System.Drawing.Point(12, 12);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(24, 24);
            this.picIcon.TabIndex = 4;
            this.picIcon.TabStop = false;
            // 
            // lblMessage
            // 
            this.lblMessage.ActionBehavior = null;
            this.lblMessage.ActionDataType = null;
            this.lblMessage.ActionDescription = null;
            this.lblMessage.ActionName = null;
            this.lblMessage.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMessage.IsOnlineOperation = false;
            this.lblMessage.Location = new System.Drawing.Point(41, 44);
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
            this.lblMessage.Size = new System.Drawing.Size(326, 53);
            this.lblMessage.TabIndex = 5;
            this.lblMessage.Text = "当前RFID卡已匹配：张三，请更换空白卡片匹配";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMessage.ToolTipText = null;
            // 
            // btnEnter
            // 
            this.btnEnter.ActionBehavior = null;
            this.btnEnter.ActionDataType = null;
            this.btnEnter.ActionDescription = null;
            this.btnEnter.ActionName = null;
            this.btnEnter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.btnEnter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnter.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnEnter.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(101)))), ((int)(((byte)(175)))));
            this.btnEnter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(101)))), ((int)(((byte)(175)))));
            this.btnEnter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnter.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnEnter.ForeColor = System.Drawing.Color.White;
            this.btnEnter.IsOnlineOperation = false;
            this.btnEnter.Location = new System.Drawing.Point(304, 163);
            this.btnEnter.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnEnter.MouseEnterBackgroundImage = null;
            this.btnEnter.MouseEnterFont = null;
            this.btnEnter.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.NotSupportBackgroundImage = null;
            this.btnEnter.NotSupportFont = null;
            this.btnEnter.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnEnter.NotSupportLanClientModel = false;
            this.btnEnter.NotSupportOfflineModel = false;
            this.btnEnter.NotSupportPartialClientModel = false;
            this.btnEnter.Selectable = false;
            this.btnEnter.Size = new System.Drawing.Size(84, 32);
            this.btnEnter.TabIndex = 6;
            this.btnEnter.Text = "确定";
            this.btnEnter.ToolTipText = null;
            this.btnEnter.UseVisualStyleBackColor = false;
            this.btnEnter.Click += new System.EventHandler(this.BtnEnter_Click);
            // 
            // lblDescrption
            // 
            this.lblDescrption.ActionBehavior = null;
            this.lblDescrption.ActionDataType = null;
            this.lblDescrption.ActionDescription = null;
            this.lblDescrption.ActionName = null;
            this.lblDescrption.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDescrption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.lblDescrption.IsOnlineOperation = false;
            this.lblDescrption.Location = new System.Drawing.Point(45, 110);
            this.lblDescrption.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.lblDescrption.MouseEnterBackgroundImage = null;
            this.lblDescrption.MouseEnterFont = null;
            this.lblDescrption.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.lblDescrption.Name = "lblDescrption";
            this.lblDescrption.NotSupportBackgroundImage = null;
            this.lblDescrption.NotSupportFont = null;
            this.lblDescrption.NotSupportForeColor = System.Drawing.Color.Empty;
            this.lblDescrption.NotSupportLanClientModel = false;
            this.lblDescrption.NotSupportOfflineModel = false;
            this.lblDescrption.NotSupportPartialClientModel = false;
            this.lblDescrption.Size = new System.Drawing.Size(339, 50);
            this.lblDescrption.TabIndex = 9;
            this.lblDescrption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDescrption.ToolTipText = null;
            // 
            // FrmWarnMessageBox
            // 
            this.AcceptButton = this.btnEnter;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnEnter;
            this.ClientSize = new System.Drawing.Size(400, 207);
            this.ControlBox = false;
            this.Controls.Add(this.lblDescrption);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FrmWarnMessageBox";
            this.ShadowStyleImage = global::Velraren.OnsiteClient.BaseControls.Properties.Resources.bg_shadow_narrow;
            this.ShadowThickness = 7;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "提示";
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel btnClose;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel lblTitle;
        private System.Windows.Forms.PictureBox picIcon;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel lblMessage;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnEnter;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel lblDescrption;
    }
}
