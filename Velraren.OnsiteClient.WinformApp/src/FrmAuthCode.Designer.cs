namespace Velraren.OnsiteClient.WinformApp
{
    partial class FrmAuthCode
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.lblAuthCode = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.autoPanel = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.txtAuthCode = new Velraren.OnsiteClient.BaseControls.TipTextBox();
            this.autoDrawBorderPanel1 = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.pbAuthCode = new System.Windows.Forms.PictureBox();
            this.to_ChangeAuthCode = new System.Windows.Forms.LinkLabel();
            this.btnCheck = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.btnClose = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.autoPanel.SuspendLayout();
            this.autoDrawBorderPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAuthCode)).BeginInit();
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
            this.lblTitle.Location = new System.Drawing.Point(20, 16);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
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
            this.lblTitle.Size = new System.Drawing.Size(107, 20);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "请完成安全验证";
            this.lblTitle.ToolTipText = null;
            // 
            // lblAuthCode
            // 
            this.lblAuthCode.ActionBehavior = null;
            this.lblAuthCode.ActionDataType = null;
            this.lblAuthCode.ActionDescription = null;
            this.lblAuthCode.ActionName = null;
            this.lblAuthCode.AutoSize = true;
            this.lblAuthCode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAuthCode.IsOnlineOperation = false;
            this.lblAuthCode.Location = new System.Drawing.Point(20, 65);
            this.lblAuthCode.Margin = new System.Windows.Forms.Padding(0);
            this.lblAuthCode.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.lblAuthCode.MouseEnterBackgroundImage = null;
            this.lblAuthCode.MouseEnterFont = null;
            this.lblAuthCode.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.lblAuthCode.Name = "lblAuthCode";
            this.lblAuthCode.NotSupportBackgroundImage = null;
            this.lblAuthCode.NotSupportFont = null;
            this.lblAuthCode.NotSupportForeColor = System.Drawing.Color.Empty;
            this.lblAuthCode.NotSupportLanClientModel = false;
            this.lblAuthCode.NotSupportOfflineModel = false;
            this.lblAuthCode.NotSupportPartialClientModel = false;
            this.lblAuthCode.Size = new System.Drawing.Size(51, 20);
            this.lblAuthCode.TabIndex = 2;
            this.lblAuthCode.Text = "验证码";
            this.lblAuthCode.ToolTipText = null;
            // 
            // autoPanel
            // 
            this.autoPanel.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.autoPanel.BackColor = System.Drawing.Color.Transparent;
            this.autoPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.autoPanel.BorderColor = System.Drawing.Color.Red;
            this.autoPanel.BorderType = Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Full;
            this.autoPanel.Controls.Add(this.txtAuthCode);
            this.autoPanel.Location = new System.Drawing.Point(70, 56);
            this.autoPanel.Margin = new System.Windows.Forms.Padding(9);
            this.autoPanel.Name = "autoPanel";
            this.autoPanel.Size = new System.Drawing.Size(100, 32);
            this.autoPanel.TabIndex = 10000;
            this.autoPanel.ViewImage = null;
            this.autoPanel.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtAuthCode
            // 
            this.txtAuthCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtAuthCode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtAuthCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAuthCode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.txtAuthCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(57)))));
            this.txtAuthCode.Location = new System.Drawing.Point(10, 7);
            this.txtAuthCode.Margin = new System.Windows.Forms.Padding(9, 9, 0, 0);
            this.txtAuthCode.Name = "txtAuthCode";
            this.txtAuthCode.ShowBorder = false;
            this.txtAuthCode.Size = new System.Drawing.Size(81, 19);
            this.txtAuthCode.TabIndex = 0;
            this.txtAuthCode.TipColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.txtAuthCode.TipFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.txtAuthCode.TipText = "";
            this.txtAuthCode.Enter += new System.EventHandler(this.txtAuthCode_Enter);
            this.txtAuthCode.Leave += new System.EventHandler(this.txtAuthCode_Leave);
            // 
            // autoDrawBorderPanel1
            // 
            this.autoDrawBorderPanel1.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.autoDrawBorderPanel1.BackColor = System.Drawing.Color.Transparent;
            this.autoDrawBorderPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.autoDrawBorderPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.autoDrawBorderPanel1.BorderType = Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Full;
            this.autoDrawBorderPanel1.Controls.Add(this.pbAuthCode);
            this.autoDrawBorderPanel1.Enabled = false;
            this.autoDrawBorderPanel1.Location = new System.Drawing.Point(184, 56);
            this.autoDrawBorderPanel1.Margin = new System.Windows.Forms.Padding(9);
            this.autoDrawBorderPanel1.Name = "autoDrawBorderPanel1";
            this.autoDrawBorderPanel1.Size = new System.Drawing.Size(100, 32);
            this.autoDrawBorderPanel1.TabIndex = 102;
            this.autoDrawBorderPanel1.ViewImage = null;
            this.autoDrawBorderPanel1.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // pbAuthCode
            // 
            this.pbAuthCode.Location = new System.Drawing.Point(3, 1);
            this.pbAuthCode.Name = "pbAuthCode";
            this.pbAuthCode.Size = new System.Drawing.Size(94, 30);
            this.pbAuthCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbAuthCode.TabIndex = 10009;
            this.pbAuthCode.TabStop = false;
            // 
            // to_ChangeAuthCode
            // 
            this.to_ChangeAuthCode.AutoSize = true;
            this.to_ChangeAuthCode.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.to_ChangeAuthCode.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.to_ChangeAuthCode.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.to_ChangeAuthCode.Location = new System.Drawing.Point(297, 63);
            this.to_ChangeAuthCode.Margin = new System.Windows.Forms.Padding(0);
            this.to_ChangeAuthCode.Name = "to_ChangeAuthCode";
            this.to_ChangeAuthCode.Size = new System.Drawing.Size(51, 20);
            this.to_ChangeAuthCode.TabIndex = 103;
            this.to_ChangeAuthCode.TabStop = true;
            this.to_ChangeAuthCode.Text = "换一张";
            this.to_ChangeAuthCode.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.to_ChangeAuthCode_LinkClicked);
            // 
            // btnCheck
            // 
            this.btnCheck.AccessibleName = "检查更新";
            this.btnCheck.ActionBehavior = null;
            this.btnCheck.ActionDataType = null;
            this.btnCheck.ActionDescription = null;
            this.btnCheck.ActionName = null;
            this.btnCheck.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.btnCheck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCheck.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCheck.FlatAppearance.BorderSize = 0;
            this.btnCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheck.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCheck.ForeColor = System.Drawing.Color.White;
            this.btnCheck.IsOnlineOperation = false;
            this.btnCheck.Location = new System.Drawing.Point(300, 139);
            this.btnCheck.Margin = new System.Windows.Forms.Padding(0);
            this.btnCheck.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnCheck.MouseEnterBackgroundImage = null;
            this.btnCheck.MouseEnterFont = null;
            this.btnCheck.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.NotSupportBackgroundImage = null;
            this.btnCheck.NotSupportFont = null;
            this.btnCheck.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnCheck.NotSupportLanClientModel = false;
            this.btnCheck.NotSupportOfflineModel = false;
            this.btnCheck.NotSupportPartialClientModel = false;
            this.btnCheck.Selectable = false;
            this.btnCheck.Size = new System.Drawing.Size(80, 32);
            this.btnCheck.TabIndex = 10007;
            this.btnCheck.Text = "验证";
            this.btnCheck.ToolTipText = null;
            this.btnCheck.UseVisualStyleBackColor = false;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnClose
            // 
            this.btnClose.ActionBehavior = null;
            this.btnClose.ActionDataType = null;
            this.btnClose.ActionDescription = null;
            this.btnClose.ActionName = null;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_close_14_14;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gainsboro;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.IsOnlineOperation = false;
            this.btnClose.Location = new System.Drawing.Point(366, 20);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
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
            this.btnClose.Selectable = false;
            this.btnClose.Size = new System.Drawing.Size(14, 14);
            this.btnClose.TabIndex = 10008;
            this.btnClose.ToolTipText = null;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmAuthCode
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 180);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.to_ChangeAuthCode);
            this.Controls.Add(this.autoDrawBorderPanel1);
            this.Controls.Add(this.autoPanel);
            this.Controls.Add(this.lblAuthCode);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Name = "FrmAuthCode";
            this.ShadowStyleImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.bg_shadow_narrow;
            this.ShadowThickness = 7;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "请完成安全验证";
            this.Load += new System.EventHandler(this.FrmAuthCode_Load);
            this.Shown += new System.EventHandler(this.FrmAuthCode_Shown);
            this.autoPanel.ResumeLayout(false);
            this.autoPanel.PerformLayout();
            this.autoDrawBorderPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbAuthCode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BaseControls.MouseEnterStyleExLabel lblTitle;
        private BaseControls.MouseEnterStyleExLabel lblAuthCode;
        private BaseControls.AutoDrawBorderPanel autoPanel;
        private BaseControls.TipTextBox txtAuthCode;
        private BaseControls.AutoDrawBorderPanel autoDrawBorderPanel1;
        private System.Windows.Forms.LinkLabel to_ChangeAuthCode;
        private BaseControls.MouseEnterStyleExButton btnCheck;
        private BaseControls.MouseEnterStyleExButton btnClose;
        private System.Windows.Forms.PictureBox pbAuthCode;
    }
}
