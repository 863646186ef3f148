namespace Velraren.OnsiteClient.BaseControls {
    partial class FrmQuestionMessageBox {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.lblTitle = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.btnClose = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblMessage = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.btnCancel = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.btnEnter = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.lblDescrption = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.flow_btns = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.flow_btns.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            ((Velraren.OnsiteClient.BaseControls.UserActionLabel)(this.lblTitle)).ActionBehavior = null;
            ((Velraren.OnsiteClient.BaseControls.UserActionLabel)(this.lblTitle)).ActionDataType = null;
            ((Velraren.OnsiteClient.BaseControls.UserActionLabel)(this.lblTitle)).ActionDescription = null;
            ((Velraren.OnsiteClient.BaseControls.UserActionLabel)(this.lblTitle)).ActionName = null;
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            ((Velraren.OnsiteClient.BaseControls.UserActionLabel)(this.lblTitle)).IsOnlineOperation = false;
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
            ((Velraren.OnsiteClient.BaseControls.UserActionLabel)(this.btnClose)).ActionBehavior = null;
            ((Velraren.OnsiteClient.BaseControls.UserActionLabel)(this.btnClose)).ActionDataType = null;
            ((Velraren.OnsiteClient.BaseControls.UserActionLabel)(this.btnClose)).ActionDescription = null;
            ((Velraren.OnsiteClient.BaseControls.UserActionLabel)(this.btnClose)).ActionName = null;
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Image = global::Velraren.OnsiteClient.BaseControls.Properties.Resources.icon_close;
            ((Velraren.OnsiteClient.BaseControls.UserActionLabel)(this.btnClose)).IsOnlineOperation = false;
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
            ((Velraren.OnsiteClient.BaseControls.UserActionLabel)(this.lblMessage)).ActionBehavior = null;
            ((Velraren.OnsiteClient.BaseControls.UserActionLabel)(this.lblMessage)).ActionDataType = null;
            ((Velraren.OnsiteClient.BaseControls.UserActionLabel)(this.lblMessage)).ActionDescription = null;
            ((Velraren.OnsiteClient.BaseControls.UserActionLabel)(this.lblMessage)).ActionName = null;
            this.lblMessage.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            ((Velraren.OnsiteClient.BaseControls.UserActionLabel)(this.lblMessage)).IsOnlineOperation = false;
            this.lblMessage.Location = new System.Drawing.Point(48, 36);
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
            this.lblMessage.Size = new System.Drawing.Size(322, 53);
            this.lblMessage.TabIndex = 5;
            this.lblMessage.Text = "当前人员已匹配过RFID卡，是否要重新匹配？";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMessage.ToolTipText = null;
            // 
            // btnCancel
            // 
            ((Velraren.OnsiteClient.BaseControls.UserActionButton)(this.btnCancel)).ActionBehavior = null;
            ((Velraren.OnsiteClient.BaseControls.UserActionButton)(this.btnCancel)).ActionDataType = null;
            ((Velraren.OnsiteClient.BaseControls.UserActionButton)(this.btnCancel)).ActionDescription = null;
            ((Velraren.OnsiteClient.BaseControls.UserActionButton)(this.btnCancel)).ActionName = null;
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            ((Velraren.OnsiteClient.BaseControls.UserActionButton)(this.btnCancel)).IsOnlineOperation = false;
            this.btnCancel.Location = new System.Drawing.Point(196, 5);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0, 5, 20, 0);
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
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            this.btnCancel.ToolTipText = null;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // btnEnter
            // 
            ((Velraren.OnsiteClient.BaseControls.UserActionButton)(this.btnEnter)).ActionBehavior = null;
            ((Velraren.OnsiteClient.BaseControls.UserActionButton)(this.btnEnter)).ActionDataType = null;
            ((Velraren.OnsiteClient.BaseControls.UserActionButton)(this.btnEnter)).ActionDescription = null;
            ((Velraren.OnsiteClient.BaseControls.UserActionButton)(this.btnEnter)).ActionName = null;
            this.btnEnter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.btnEnter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnter.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(101)))), ((int)(((byte)(175)))));
            this.btnEnter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(101)))), ((int)(((byte)(175)))));
            this.btnEnter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnter.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnEnter.ForeColor = System.Drawing.Color.White;
            ((Velraren.OnsiteClient.BaseControls.UserActionButton)(this.btnEnter)).IsOnlineOperation = false;
            this.btnEnter.Location = new System.Drawing.Point(296, 5);
            this.btnEnter.Margin = new System.Windows.Forms.Padding(0, 5, 20, 0);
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
            this.btnEnter.Text = "重新匹配";
            this.btnEnter.ToolTipText = null;
            this.btnEnter.UseVisualStyleBackColor = false;
            this.btnEnter.Click += new System.EventHandler(this.BtnEnter_Click);
            // 
            // lblDescrption
            // 
            ((Velraren.OnsiteClient.BaseControls.UserActionLabel)(this.lblDescrption)).ActionBehavior = null;
            ((Velraren.OnsiteClient.BaseControls.UserActionLabel)(this.lblDescrption)).ActionDataType = null;
            ((Velraren.OnsiteClient.BaseControls.UserActionLabel)(this.lblDescrption)).ActionDescription = null;
            ((Velraren.OnsiteClient.BaseControls.UserActionLabel)(this.lblDescrption)).ActionName = null;
            this.lblDescrption.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDescrption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            ((Velraren.OnsiteClient.BaseControls.UserActionLabel)(this.lblDescrption)).IsOnlineOperation = false;
            this.lblDescrption.Location = new System.Drawing.Point(48, 89);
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
            this.lblDescrption.Size = new System.Drawing.Size(332, 58);
            this.lblDescrption.TabIndex = 8;
            this.lblDescrption.Text = "重新匹配后，人员已匹配的RFID卡将作废，人员需使用最新匹配的RFID卡进行签到。";
            this.lblDescrption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDescrption.ToolTipText = null;
            // 
            // flow_btns
            // 
            this.flow_btns.Controls.Add(this.btnEnter);
            this.flow_btns.Controls.Add(this.btnCancel);
            this.flow_btns.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flow_btns.Location = new System.Drawing.Point(0, 150);
            this.flow_btns.Margin = new System.Windows.Forms.Padding(0);
            this.flow_btns.Name = "flow_btns";
            this.flow_btns.Size = new System.Drawing.Size(400, 50);
            this.flow_btns.TabIndex = 9;
            // 
            // FrmQuestionMessageBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 200);
            this.ControlBox = false;
            this.Controls.Add(this.flow_btns);
            this.Controls.Add(this.lblDescrption);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FrmQuestionMessageBox";
            this.ShadowStyleImage = global::Velraren.OnsiteClient.BaseControls.Properties.Resources.bg_shadow_narrow;
            this.ShadowThickness = 7;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "提示";
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.flow_btns.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel btnClose;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel lblTitle;
        private System.Windows.Forms.PictureBox picIcon;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel lblMessage;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnCancel;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnEnter;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel lblDescrption;
        private System.Windows.Forms.FlowLayoutPanel flow_btns;
    }
}
