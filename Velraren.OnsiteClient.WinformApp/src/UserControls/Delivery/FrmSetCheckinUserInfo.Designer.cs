namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    partial class FrmSetCheckinUserInfo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSetCheckinUserInfo));
            this.btnClose = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.lblTitle = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.lblCheckinName = new System.Windows.Forms.Label();
            this.btnEnter = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.txtCheckinName = new Velraren.OnsiteClient.BaseControls.TipTextBox();
            this.autoPanelName = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.txtCheckinPhone = new Velraren.OnsiteClient.BaseControls.TipTextBox();
            this.autoPanelMobile = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.lblCheckinPhone = new System.Windows.Forms.Label();
            this.btnCancel = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.autoPanelName.SuspendLayout();
            this.autoPanelMobile.SuspendLayout();
            this.SuspendLayout();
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
            this.btnClose.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_close;
            this.btnClose.IsOnlineOperation = false;
            this.btnClose.Location = new System.Drawing.Point(481, 14);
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
            this.btnClose.TabIndex = 5;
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
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.IsOnlineOperation = false;
            this.lblTitle.Location = new System.Drawing.Point(20, 12);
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
            this.lblTitle.Size = new System.Drawing.Size(65, 19);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "展商签到";
            this.lblTitle.ToolTipText = null;
            // 
            // lblCheckinName
            // 
            this.lblCheckinName.AutoSize = true;
            this.lblCheckinName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblCheckinName.Location = new System.Drawing.Point(40, 52);
            this.lblCheckinName.Name = "lblCheckinName";
            this.lblCheckinName.Size = new System.Drawing.Size(51, 19);
            this.lblCheckinName.TabIndex = 6;
            this.lblCheckinName.Text = "签到人";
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
            this.btnEnter.Location = new System.Drawing.Point(423, 256);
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
            this.btnEnter.Size = new System.Drawing.Size(85, 32);
            this.btnEnter.TabIndex = 8;
            this.btnEnter.Text = "确认签到";
            this.btnEnter.ToolTipText = null;
            this.btnEnter.UseVisualStyleBackColor = false;
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // txtCheckinName
            // 
            this.txtCheckinName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtCheckinName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtCheckinName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCheckinName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.txtCheckinName.ForeColor = System.Drawing.Color.FromArgb(49, 50, 57);
            this.txtCheckinName.Location = new System.Drawing.Point(9, 7);
            this.txtCheckinName.Margin = new System.Windows.Forms.Padding(0);
            this.txtCheckinName.MaxLength = 20;
            this.txtCheckinName.Multiline = true;
            this.txtCheckinName.Name = "txtCheckinName";
            this.txtCheckinName.ShowBorder = false;
            this.txtCheckinName.Size = new System.Drawing.Size(433, 21);
            this.txtCheckinName.TabIndex = 0;
            this.txtCheckinName.TipColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.txtCheckinName.TipFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.txtCheckinName.TipText = "请输入签到人姓名";
            // 
            // autoPanelName
            // 
            this.autoPanelName.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.autoPanelName.BackColor = System.Drawing.Color.White;
            this.autoPanelName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.autoPanelName.BorderColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.autoPanelName.BorderType = Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.All;
            this.autoPanelName.Controls.Add(this.txtCheckinName);
            this.autoPanelName.Location = new System.Drawing.Point(30, 78);
            this.autoPanelName.Margin = new System.Windows.Forms.Padding(0);
            this.autoPanelName.Name = "autoPanelName";
            this.autoPanelName.Size = new System.Drawing.Size(460, 36);
            this.autoPanelName.TabIndex = 0;
            this.autoPanelName.ViewImage = null;
            this.autoPanelName.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtCheckinPhone
            // 
            this.txtCheckinPhone.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtCheckinPhone.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtCheckinPhone.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCheckinPhone.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.txtCheckinPhone.ForeColor = System.Drawing.Color.FromArgb(49, 50, 57);
            this.txtCheckinPhone.Location = new System.Drawing.Point(9, 7);
            this.txtCheckinPhone.Margin = new System.Windows.Forms.Padding(0);
            this.txtCheckinPhone.MaxLength = 20;
            this.txtCheckinPhone.Name = "txtCheckinPhone";
            this.txtCheckinPhone.ShowBorder = false;
            this.txtCheckinPhone.Size = new System.Drawing.Size(433, 19);
            this.txtCheckinPhone.TabIndex = 0;
            this.txtCheckinPhone.TipColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.txtCheckinPhone.TipFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.txtCheckinPhone.TipText = "请输入签到人手机";
            // 
            // autoPanelMobile
            // 
            this.autoPanelMobile.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.autoPanelMobile.BackColor = System.Drawing.Color.Transparent;
            this.autoPanelMobile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.autoPanelMobile.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.autoPanelMobile.BorderType = Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.All;
            this.autoPanelMobile.Controls.Add(this.txtCheckinPhone);
            this.autoPanelMobile.Location = new System.Drawing.Point(30, 158);
            this.autoPanelMobile.Margin = new System.Windows.Forms.Padding(0);
            this.autoPanelMobile.Name = "autoPanelMobile";
            this.autoPanelMobile.Size = new System.Drawing.Size(460, 36);
            this.autoPanelMobile.TabIndex = 113;
            this.autoPanelMobile.ViewImage = null;
            this.autoPanelMobile.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblCheckinPhone
            // 
            this.lblCheckinPhone.AutoSize = true;
            this.lblCheckinPhone.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblCheckinPhone.Location = new System.Drawing.Point(40, 132);
            this.lblCheckinPhone.Name = "lblCheckinPhone";
            this.lblCheckinPhone.Size = new System.Drawing.Size(79, 19);
            this.lblCheckinPhone.TabIndex = 114;
            this.lblCheckinPhone.Text = "签到人手机";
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
            this.btnCancel.Location = new System.Drawing.Point(323, 256);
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
            this.btnCancel.Size = new System.Drawing.Size(85, 32);
            this.btnCancel.TabIndex = 115;
            this.btnCancel.Text = "取消";
            this.btnCancel.ToolTipText = null;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(26, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 19);
            this.label3.TabIndex = 116;
            this.label3.Text = "*";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(26, 132);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(16, 19);
            this.label4.TabIndex = 117;
            this.label4.Text = "*";
            // 
            // FrmSetCheckinUserInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(520, 300);
            this.ControlBox = false;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblCheckinPhone);
            this.Controls.Add(this.autoPanelMobile);
            this.Controls.Add(this.autoPanelName);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.lblCheckinName);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSetCheckinUserInfo";
            this.ShadowStyleImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.bg_shadow_narrow;
            this.ShadowThickness = 7;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "\r\n批量签到";
            this.Shown += new System.EventHandler(this.FrmSetCheckinUserInfo_Shown);
            this.autoPanelName.ResumeLayout(false);
            this.autoPanelName.PerformLayout();
            this.autoPanelMobile.ResumeLayout(false);
            this.autoPanelMobile.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel btnClose;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel lblTitle;
        private System.Windows.Forms.Label lblCheckinName;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnEnter;
        private Velraren.OnsiteClient.BaseControls.TipTextBox txtCheckinName;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel autoPanelName;
        private Velraren.OnsiteClient.BaseControls.TipTextBox txtCheckinPhone;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel autoPanelMobile;
        private System.Windows.Forms.Label lblCheckinPhone;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnCancel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
    }
}
