using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints
{
    partial class FrmScreen
    {

        private IContainer components = null;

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
            this.lblMessage = new BaseControls.MouseEnterStyleExLabel();
            this.btnEnter = new BaseControls.MouseEnterStyleExButton();
            this.panelTitle = new BaseControls.AutoDrawBorderPanel();
            this.btnClose = new BaseControls.MouseEnterStyleExLabel();
            this.lblTitle = new BaseControls.MouseEnterStyleExLabel();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.rbOpen = new System.Windows.Forms.RadioButton();
            this.rbClose = new System.Windows.Forms.RadioButton();
            this.btnCancel = new BaseControls.MouseEnterStyleExButton();
            this.btnReset = new BaseControls.MouseEnterStyleExButton();
            this.panelTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.ActionBehavior = null;
            this.lblMessage.ActionDataType = null;
            this.lblMessage.ActionDescription = null;
            this.lblMessage.ActionName = null;
            this.lblMessage.AutoSize = true;
            this.lblMessage.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular,
            System.Drawing.GraphicsUnit.Pixel);
            this.lblMessage.IsOnlineOperation = false;
            this.lblMessage.Location = new System.Drawing.Point(20, 70);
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
            this.lblMessage.Size = new System.Drawing.Size(93, 20);
            this.lblMessage.TabIndex = 5;
            this.lblMessage.Text = "签到点状态：";
            this.lblMessage.ToolTipText = null;
            // 
            // btnEnter
            // 
            this.btnEnter.ActionBehavior = null;
            this.btnEnter.ActionDataType = null;
            this.btnEnter.ActionDescription = null;
            this.btnEnter.ActionName = null;
            this.btnEnter.BackColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.btnEnter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnter.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.btnEnter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.btnEnter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnter.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular,
            System.Drawing.GraphicsUnit.Pixel);
            this.btnEnter.ForeColor = System.Drawing.Color.White;
            this.btnEnter.IsOnlineOperation = false;
            this.btnEnter.Location = new System.Drawing.Point(24, 246);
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
            this.btnEnter.Size = new System.Drawing.Size(56, 30);
            this.btnEnter.TabIndex = 6;
            this.btnEnter.Text = "确定";
            this.btnEnter.ToolTipText = null;
            this.btnEnter.UseVisualStyleBackColor = false;
            this.btnEnter.Click += new System.EventHandler(this.BtnEnter_Click);
            // 
            // panelTitle
            // 
            this.panelTitle.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelTitle.BorderColor = System.Drawing.Color.FromArgb(236, 235, 240);
            this.panelTitle.BorderType = Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Bottom;
            this.panelTitle.Controls.Add(this.btnClose);
            this.panelTitle.Controls.Add(this.lblTitle);
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Margin = new System.Windows.Forms.Padding(0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(600, 48);
            this.panelTitle.TabIndex = 7;
            this.panelTitle.ViewImage = null;
            this.panelTitle.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnClose
            // 
            this.btnClose.ActionBehavior = null;
            this.btnClose.ActionDataType = null;
            this.btnClose.ActionDescription = null;
            this.btnClose.ActionName = null;
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_close;
            this.btnClose.IsOnlineOperation = false;
            this.btnClose.Location = new System.Drawing.Point(572, 14);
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
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.ActionBehavior = null;
            this.lblTitle.ActionDataType = null;
            this.lblTitle.ActionDescription = null;
            this.lblTitle.ActionName = null;
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular,
            System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.IsOnlineOperation = false;
            this.lblTitle.Location = new System.Drawing.Point(15, 15);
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
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "筛选";
            this.lblTitle.ToolTipText = null;
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.Location = new System.Drawing.Point(119, 71);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(50, 21);
            this.rbAll.TabIndex = 8;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "全部";
            this.rbAll.UseVisualStyleBackColor = true;
            this.rbAll.CheckedChanged += new System.EventHandler(this.RbOpen_CheckedChanged);
            // 
            // rbOpen
            // 
            this.rbOpen.AutoSize = true;
            this.rbOpen.Location = new System.Drawing.Point(184, 71);
            this.rbOpen.Name = "rbOpen";
            this.rbOpen.Size = new System.Drawing.Size(62, 21);
            this.rbOpen.TabIndex = 9;
            this.rbOpen.TabStop = true;
            this.rbOpen.Text = "已开启";
            this.rbOpen.UseVisualStyleBackColor = true;
            this.rbOpen.CheckedChanged += new System.EventHandler(this.RbOpen_CheckedChanged);
            // 
            // rbClose
            // 
            this.rbClose.AutoSize = true;
            this.rbClose.Location = new System.Drawing.Point(263, 71);
            this.rbClose.Name = "rbClose";
            this.rbClose.Size = new System.Drawing.Size(62, 21);
            this.rbClose.TabIndex = 10;
            this.rbClose.TabStop = true;
            this.rbClose.Text = "未开启";
            this.rbClose.UseVisualStyleBackColor = true;
            this.rbClose.CheckedChanged += new System.EventHandler(this.RbOpen_CheckedChanged);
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
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular,
            System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.IsOnlineOperation = false;
            this.btnCancel.Location = new System.Drawing.Point(90, 246);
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
            this.btnCancel.Size = new System.Drawing.Size(56, 30);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消";
            this.btnCancel.ToolTipText = null;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // btnReset
            // 
            this.btnReset.ActionBehavior = null;
            this.btnReset.ActionDataType = null;
            this.btnReset.ActionDescription = null;
            this.btnReset.ActionName = null;
            this.btnReset.BackColor = System.Drawing.Color.White;
            this.btnReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReset.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.btnReset.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnReset.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReset.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.
            Drawing.GraphicsUnit.Pixel);
            this.btnReset.ForeColor = System.Drawing.Color.Black;
            this.btnReset.IsOnlineOperation = false;
            this.btnReset.Location = new System.Drawing.Point(488, 246);
            this.btnReset.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnReset.MouseEnterBackgroundImage = null;
            this.btnReset.MouseEnterFont = null;
            this.btnReset.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnReset.Name = "btnReset";
            this.btnReset.NotSupportBackgroundImage = null;
            this.btnReset.NotSupportFont = null;
            this.btnReset.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnReset.NotSupportLanClientModel = false;
            this.btnReset.NotSupportOfflineModel = false;
            this.btnReset.NotSupportPartialClientModel = false;
            this.btnReset.Selectable = false;
            this.btnReset.Size = new System.Drawing.Size(84, 30);
            this.btnReset.TabIndex = 12;
            this.btnReset.Text = "重置条件";
            this.btnReset.ToolTipText = null;
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.BtnReset_Click);
            // 
            // FrmScreen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(600, 300);
            this.ControlBox = false;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.rbClose);
            this.Controls.Add(this.rbOpen);
            this.Controls.Add(this.rbAll);
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.lblMessage);
            this.EnableShadowStyle = false;
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.
            GraphicsUnit.Point, ((byte) (134)));
            this.Name = "FrmScreen";
            this.ShadowStyleImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.bg_shadow_narrow;
            this.ShadowThickness = 7;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "提示";
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private BaseControls.MouseEnterStyleExLabel lblMessage;
        private BaseControls.MouseEnterStyleExButton btnEnter;
        private BaseControls.AutoDrawBorderPanel panelTitle;
        private BaseControls.MouseEnterStyleExLabel btnClose;
        private BaseControls.MouseEnterStyleExLabel lblTitle;
        private System.Windows.Forms.RadioButton rbAll;
        private System.Windows.Forms.RadioButton rbOpen;
        private System.Windows.Forms.RadioButton rbClose;
        private BaseControls.MouseEnterStyleExButton btnCancel;
        private BaseControls.MouseEnterStyleExButton btnReset;
    }
}
