namespace Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
    partial class FrmHasBadgeMessageBox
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
            this.radioButtonNotPrint = new System.Windows.Forms.RadioButton();
            this.radioButtonAll = new System.Windows.Forms.RadioButton();
            this.lblDescrption = new BaseControls.MouseEnterStyleExLabel();
            this.btnEnter = new BaseControls.MouseEnterStyleExButton();
            this.btnCancel = new BaseControls.MouseEnterStyleExButton();
            this.lblMessage = new BaseControls.MouseEnterStyleExLabel();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.btnClose = new BaseControls.MouseEnterStyleExLabel();
            this.lblTitle = new BaseControls.MouseEnterStyleExLabel();
            this.lblPrintAll_NotPrinted_Remark = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // radioButtonNotPrint
            // 
            this.radioButtonNotPrint.AutoSize = true;
            this.radioButtonNotPrint.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.radioButtonNotPrint.Location = new System.Drawing.Point(24, 146);
            this.radioButtonNotPrint.Name = "radioButtonNotPrint";
            this.radioButtonNotPrint.Size = new System.Drawing.Size(209, 24);
            this.radioButtonNotPrint.TabIndex = 11;
            this.radioButtonNotPrint.Text = "为没有打印过胸卡的人员打印";
            this.radioButtonNotPrint.UseVisualStyleBackColor = true;
            this.radioButtonNotPrint.CheckedChanged += new System.EventHandler(this.radioButtonAll_CheckedChanged);
            // 
            // radioButtonAll
            // 
            this.radioButtonAll.AutoSize = true;
            this.radioButtonAll.Checked = true;
            this.radioButtonAll.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.radioButtonAll.Location = new System.Drawing.Point(24, 99);
            this.radioButtonAll.Name = "radioButtonAll";
            this.radioButtonAll.Size = new System.Drawing.Size(111, 24);
            this.radioButtonAll.TabIndex = 9;
            this.radioButtonAll.TabStop = true;
            this.radioButtonAll.Text = "全部重新打印";
            this.radioButtonAll.UseVisualStyleBackColor = true;
            this.radioButtonAll.CheckedChanged += new System.EventHandler(this.radioButtonAll_CheckedChanged);
            // 
            // lblDescrption
            // 
            this.lblDescrption.ActionBehavior = null;
            this.lblDescrption.ActionDataType = null;
            this.lblDescrption.ActionDescription = null;
            this.lblDescrption.ActionName = null;
            this.lblDescrption.AutoSize = true;
            this.lblDescrption.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDescrption.ForeColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.lblDescrption.IsOnlineOperation = false;
            this.lblDescrption.Location = new System.Drawing.Point(36, 126);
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
            this.lblDescrption.Size = new System.Drawing.Size(368, 17);
            this.lblDescrption.TabIndex = 8;
            this.lblDescrption.Text = "人员中已打印的胸卡将作废，人员需使用最新打印的胸卡进行签到。";
            this.lblDescrption.ToolTipText = null;
            // 
            // btnEnter
            // 
            this.btnEnter.ActionBehavior = null;
            this.btnEnter.ActionDataType = null;
            this.btnEnter.ActionDescription = null;
            this.btnEnter.ActionName = null;
            this.btnEnter.BackColor = System.Drawing.Color.FromArgb(32, 97, 230);
            this.btnEnter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnter.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.btnEnter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.btnEnter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnter.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnEnter.ForeColor = System.Drawing.Color.White;
            this.btnEnter.IsOnlineOperation = false;
            this.btnEnter.Location = new System.Drawing.Point(343, 258);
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
            this.btnEnter.TabIndex = 7;
            this.btnEnter.Text = "确定";
            this.btnEnter.ToolTipText = null;
            this.btnEnter.UseVisualStyleBackColor = false;
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.ActionBehavior = null;
            this.btnCancel.ActionDataType = null;
            this.btnCancel.ActionDescription = null;
            this.btnCancel.ActionName = null;
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.IsOnlineOperation = false;
            this.btnCancel.Location = new System.Drawing.Point(445, 258);
            this.btnCancel.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnCancel.MouseEnterBackgroundImage = null;
            this.btnCancel.MouseEnterFont = null;
            this.btnCancel.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NotSupportBackgroundImage = null;
            this.btnCancel.NotSupportFont = null;
            this.btnCancel.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnCancel.NotSupportLanClientModel = false;
            this.btnCancel.NotSupportOfflineModel = false;
            this.btnCancel.NotSupportPartialClientModel = false;
            this.btnCancel.Selectable = false;
            this.btnCancel.Size = new System.Drawing.Size(84, 32);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            this.btnCancel.ToolTipText = null;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.ActionBehavior = null;
            this.lblMessage.ActionDataType = null;
            this.lblMessage.ActionDescription = null;
            this.lblMessage.ActionName = null;
            this.lblMessage.AutoSize = true;
            this.lblMessage.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMessage.IsOnlineOperation = false;
            this.lblMessage.Location = new System.Drawing.Point(54, 57);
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
            this.lblMessage.Size = new System.Drawing.Size(247, 20);
            this.lblMessage.TabIndex = 5;
            this.lblMessage.Text = "选择的人员中，部分人员已打印过胸卡";
            this.lblMessage.ToolTipText = null;
            // 
            // picIcon
            // 
            this.picIcon.Image = Properties.Resources.icon_warn_yellow_24x24;
            this.picIcon.Location = new System.Drawing.Point(24, 53);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(24, 24);
            this.picIcon.TabIndex = 4;
            this.picIcon.TabStop = false;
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
            this.btnClose.Image = Properties.Resources.icon_close;
            this.btnClose.IsOnlineOperation = false;
            this.btnClose.Location = new System.Drawing.Point(518, 9);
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
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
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
            this.lblTitle.Location = new System.Drawing.Point(20, 10);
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
            // lblPrintAll_NotPrinted_Remark
            // 
            this.lblPrintAll_NotPrinted_Remark.BackColor = System.Drawing.Color.White;
            this.lblPrintAll_NotPrinted_Remark.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblPrintAll_NotPrinted_Remark.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPrintAll_NotPrinted_Remark.ForeColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.lblPrintAll_NotPrinted_Remark.Location = new System.Drawing.Point(39, 176);
            this.lblPrintAll_NotPrinted_Remark.Multiline = true;
            this.lblPrintAll_NotPrinted_Remark.Name = "lblPrintAll_NotPrinted_Remark";
            this.lblPrintAll_NotPrinted_Remark.ReadOnly = true;
            this.lblPrintAll_NotPrinted_Remark.Size = new System.Drawing.Size(414, 46);
            this.lblPrintAll_NotPrinted_Remark.TabIndex = 12;
            this.lblPrintAll_NotPrinted_Remark.Text = "排除已打印胸卡的人员，为剩余没有打印过胸卡的人员打印。";
            // 
            // FrmHasBadgeMessageBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(541, 304);
            this.ControlBox = false;
            this.Controls.Add(this.lblPrintAll_NotPrinted_Remark);
            this.Controls.Add(this.radioButtonNotPrint);
            this.Controls.Add(this.radioButtonAll);
            this.Controls.Add(this.lblDescrption);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FrmHasBadgeMessageBox";
            this.ShadowStyleImage = Properties.Resources.bg_shadow_narrow;
            this.ShadowThickness = 7;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "提示";
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private BaseControls.MouseEnterStyleExLabel btnClose;
        private BaseControls.MouseEnterStyleExLabel lblTitle;
        private System.Windows.Forms.PictureBox picIcon;
        private BaseControls.MouseEnterStyleExLabel lblMessage;
        private BaseControls.MouseEnterStyleExButton btnCancel;
        private BaseControls.MouseEnterStyleExButton btnEnter;
        private BaseControls.MouseEnterStyleExLabel lblDescrption;
        private System.Windows.Forms.RadioButton radioButtonAll;
        private System.Windows.Forms.RadioButton radioButtonNotPrint;
        private System.Windows.Forms.TextBox lblPrintAll_NotPrinted_Remark;
    }
}
