namespace Velraren.OnsiteClient.WinformApp
{
    partial class FrmLogin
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.chkClerk = new System.Windows.Forms.CheckBox();
            this.txtTenantId = new Velraren.OnsiteClient.BaseControls.TipTextBox();
            this.txtAccount = new Velraren.OnsiteClient.BaseControls.TipTextBox();
            this.txtPassword = new Velraren.OnsiteClient.BaseControls.TipTextBox();
            this.txtCode = new Velraren.OnsiteClient.BaseControls.TipTextBox();
            this.btnSendCode = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.lnkLoginMode = new System.Windows.Forms.LinkLabel();
            this.lblError = new System.Windows.Forms.Label();
            this.btnLogin = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.cmbServiceType = new System.Windows.Forms.ComboBox();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.btnClose = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.Location = new System.Drawing.Point(36, 40);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(140, 27);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "登录会议助手";
            // 
            // chkClerk
            // 
            this.chkClerk.AutoSize = true;
            this.chkClerk.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.chkClerk.Location = new System.Drawing.Point(40, 90);
            this.chkClerk.Name = "chkClerk";
            this.chkClerk.Size = new System.Drawing.Size(90, 21);
            this.chkClerk.TabIndex = 1;
            this.chkClerk.Text = "主账号ID登录";
            this.chkClerk.CheckedChanged += new System.EventHandler(this.chkClerk_CheckedChanged);
            // 
            // txtTenantId
            // 
            this.txtTenantId.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.txtTenantId.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(57)))));
            this.txtTenantId.Location = new System.Drawing.Point(40, 120);
            this.txtTenantId.Name = "txtTenantId";
            this.txtTenantId.Size = new System.Drawing.Size(320, 26);
            this.txtTenantId.TabIndex = 2;
            this.txtTenantId.TipColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.txtTenantId.TipFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.txtTenantId.TipText = "主账号ID";
            this.txtTenantId.Visible = false;
            // 
            // txtAccount
            // 
            this.txtAccount.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtAccount.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtAccount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.txtAccount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(57)))));
            this.txtAccount.Location = new System.Drawing.Point(40, 160);
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Size = new System.Drawing.Size(320, 26);
            this.txtAccount.TabIndex = 3;
            this.txtAccount.TipColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.txtAccount.TipFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.txtAccount.TipText = "账号";
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.txtPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(57)))));
            this.txtPassword.Location = new System.Drawing.Point(40, 200);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(320, 26);
            this.txtPassword.TabIndex = 4;
            this.txtPassword.TipColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.txtPassword.TipFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.txtPassword.TipText = "密码";
            // 
            // txtCode
            // 
            this.txtCode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.txtCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(57)))));
            this.txtCode.Location = new System.Drawing.Point(40, 200);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(200, 26);
            this.txtCode.TabIndex = 5;
            this.txtCode.TipColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.txtCode.TipFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.txtCode.TipText = "验证码";
            this.txtCode.Visible = false;
            // 
            // btnSendCode
            // 
            this.btnSendCode.ActionBehavior = null;
            this.btnSendCode.ActionDataType = null;
            this.btnSendCode.ActionDescription = null;
            this.btnSendCode.ActionName = null;
            this.btnSendCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.btnSendCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSendCode.FlatAppearance.BorderSize = 0;
            this.btnSendCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSendCode.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSendCode.ForeColor = System.Drawing.Color.White;
            this.btnSendCode.IsOnlineOperation = false;
            this.btnSendCode.Location = new System.Drawing.Point(250, 198);
            this.btnSendCode.Margin = new System.Windows.Forms.Padding(0);
            this.btnSendCode.Name = "btnSendCode";
            this.btnSendCode.Size = new System.Drawing.Size(110, 30);
            this.btnSendCode.TabIndex = 6;
            this.btnSendCode.Text = "获取验证码";
            this.btnSendCode.UseVisualStyleBackColor = false;
            this.btnSendCode.Click += new System.EventHandler(this.btnSendCode_Click);
            this.btnSendCode.Visible = false;
            // 
            // lnkLoginMode
            // 
            this.lnkLoginMode.AutoSize = true;
            this.lnkLoginMode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lnkLoginMode.Location = new System.Drawing.Point(40, 240);
            this.lnkLoginMode.Name = "lnkLoginMode";
            this.lnkLoginMode.Size = new System.Drawing.Size(80, 17);
            this.lnkLoginMode.TabIndex = 7;
            this.lnkLoginMode.TabStop = true;
            this.lnkLoginMode.Text = "验证码登录";
            this.lnkLoginMode.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLoginMode_LinkClicked);
            // 
            // lblError
            // 
            this.lblError.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblError.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(64)))), ((int)(((byte)(20)))));
            this.lblError.Location = new System.Drawing.Point(40, 262);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(320, 20);
            this.lblError.TabIndex = 8;
            this.lblError.Visible = false;
            // 
            // btnLogin
            // 
            this.btnLogin.ActionBehavior = null;
            this.btnLogin.ActionDataType = null;
            this.btnLogin.ActionDescription = null;
            this.btnLogin.ActionName = null;
            this.btnLogin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.btnLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLogin.FlatAppearance.BorderSize = 0;
            this.btnLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogin.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnLogin.ForeColor = System.Drawing.Color.White;
            this.btnLogin.IsOnlineOperation = false;
            this.btnLogin.Location = new System.Drawing.Point(40, 288);
            this.btnLogin.Margin = new System.Windows.Forms.Padding(0);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(320, 40);
            this.btnLogin.TabIndex = 9;
            this.btnLogin.Text = "登录";
            this.btnLogin.UseVisualStyleBackColor = false;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // cmbServiceType
            // 
            this.cmbServiceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbServiceType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbServiceType.Location = new System.Drawing.Point(40, 345);
            this.cmbServiceType.Name = "cmbServiceType";
            this.cmbServiceType.Size = new System.Drawing.Size(120, 25);
            this.cmbServiceType.TabIndex = 10;
            this.cmbServiceType.SelectionChangeCommitted += new System.EventHandler(this.cmbServiceType_SelectionChangeCommitted);
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbLanguage.Location = new System.Drawing.Point(240, 345);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(120, 25);
            this.cmbLanguage.TabIndex = 11;
            this.cmbLanguage.SelectionChangeCommitted += new System.EventHandler(this.cmbLanguage_SelectionChangeCommitted);
            // 
            // btnClose
            // 
            this.btnClose.ActionBehavior = null;
            this.btnClose.ActionDataType = null;
            this.btnClose.ActionDescription = null;
            this.btnClose.ActionName = null;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.btnClose.IsOnlineOperation = false;
            this.btnClose.Location = new System.Drawing.Point(366, 20);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(14, 14);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.BackgroundImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_close_14_14;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            // 
            // FrmLogin
            // 
            this.AcceptButton = this.btnLogin;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 400);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.cmbLanguage);
            this.Controls.Add(this.cmbServiceType);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.lnkLoginMode);
            this.Controls.Add(this.btnSendCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.txtAccount);
            this.Controls.Add(this.txtTenantId);
            this.Controls.Add(this.chkClerk);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Name = "FrmLogin";
            this.ShadowStyleImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.bg_shadow_narrow;
            this.ShadowThickness = 7;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "31会议助手";
            this.Load += new System.EventHandler(this.FrmLogin_Load);
            this.Shown += new System.EventHandler(this.FrmLogin_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.CheckBox chkClerk;
        private BaseControls.TipTextBox txtTenantId;
        private BaseControls.TipTextBox txtAccount;
        private BaseControls.TipTextBox txtPassword;
        private BaseControls.TipTextBox txtCode;
        private BaseControls.MouseEnterStyleExButton btnSendCode;
        private System.Windows.Forms.LinkLabel lnkLoginMode;
        private System.Windows.Forms.Label lblError;
        private BaseControls.MouseEnterStyleExButton btnLogin;
        private System.Windows.Forms.ComboBox cmbServiceType;
        private System.Windows.Forms.ComboBox cmbLanguage;
        private BaseControls.MouseEnterStyleExButton btnClose;
    }
}
