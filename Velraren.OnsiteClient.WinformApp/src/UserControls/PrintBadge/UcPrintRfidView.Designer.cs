namespace  Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
    partial class UcPrintRfidView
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.picWaitMatch = new System.Windows.Forms.PictureBox();
            this.lblRight = new System.Windows.Forms.Label();
            this.lblMiddle = new System.Windows.Forms.Label();
            this.lblLeft = new System.Windows.Forms.Label();
            this.picSuccess = new System.Windows.Forms.PictureBox();
            this.timerFocus = new System.Windows.Forms.Timer(this.components);
            this.pnl_tips = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.pnl_printSuccess = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.radioPrintTypeAuto = new System.Windows.Forms.RadioButton();
            this.radioPrintTypeStatic = new System.Windows.Forms.RadioButton();
            this.tbInput = new System.Windows.Forms.TextBox();
            this.timerReset = new System.Windows.Forms.Timer(this.components);
            this.timerClosePrintingView = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picWaitMatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSuccess)).BeginInit();
            this.pnl_tips.SuspendLayout();
            this.pnl_printSuccess.SuspendLayout();
            this.SuspendLayout();
            // 
            // picWaitMatch
            // 
            this.picWaitMatch.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_bindrfid;
            this.picWaitMatch.Location = new System.Drawing.Point(118, 0);
            this.picWaitMatch.Margin = new System.Windows.Forms.Padding(0);
            this.picWaitMatch.Name = "picWaitMatch";
            this.picWaitMatch.Size = new System.Drawing.Size(200, 200);
            this.picWaitMatch.TabIndex = 8;
            this.picWaitMatch.TabStop = false;
            // 
            // lblRight
            // 
            this.lblRight.AutoSize = true;
            this.lblRight.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRight.Location = new System.Drawing.Point(201, 230);
            this.lblRight.Name = "lblRight";
            this.lblRight.Size = new System.Drawing.Size(172, 27);
            this.lblRight.TabIndex = 11;
            this.lblRight.Text = "放置在扫描设备上";
            // 
            // lblMiddle
            // 
            this.lblMiddle.AutoSize = true;
            this.lblMiddle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMiddle.ForeColor = System.Drawing.Color.FromArgb(97, 186, 70);
            this.lblMiddle.Location = new System.Drawing.Point(130, 230);
            this.lblMiddle.Name = "lblMiddle";
            this.lblMiddle.Size = new System.Drawing.Size(77, 27);
            this.lblMiddle.TabIndex = 10;
            this.lblMiddle.Text = "RFID卡";
            // 
            // lblLeft
            // 
            this.lblLeft.AutoSize = true;
            this.lblLeft.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLeft.Location = new System.Drawing.Point(80, 230);
            this.lblLeft.Name = "lblLeft";
            this.lblLeft.Size = new System.Drawing.Size(52, 27);
            this.lblLeft.TabIndex = 9;
            this.lblLeft.Text = "请将";
            // 
            // picSuccess
            // 
            this.picSuccess.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_ok_green_80x80;
            this.picSuccess.Location = new System.Drawing.Point(178, 0);
            this.picSuccess.Margin = new System.Windows.Forms.Padding(0);
            this.picSuccess.Name = "picSuccess";
            this.picSuccess.Size = new System.Drawing.Size(80, 80);
            this.picSuccess.TabIndex = 0;
            this.picSuccess.TabStop = false;
            // 
            // timerFocus
            // 
            this.timerFocus.Enabled = true;
            this.timerFocus.Tick += new System.EventHandler(this.TimerFocus_Tick);
            // 
            // pnl_tips
            // 
            this.pnl_tips.BackColor = System.Drawing.Color.Transparent;
            this.pnl_tips.Controls.Add(this.label3);
            this.pnl_tips.Controls.Add(this.picWaitMatch);
            this.pnl_tips.Controls.Add(this.lblLeft);
            this.pnl_tips.Controls.Add(this.lblRight);
            this.pnl_tips.Controls.Add(this.lblMiddle);
            this.pnl_tips.Location = new System.Drawing.Point(240, 82);
            this.pnl_tips.Name = "pnl_tips";
            this.pnl_tips.Size = new System.Drawing.Size(400, 301);
            this.pnl_tips.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.Location = new System.Drawing.Point(113, 260);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(197, 27);
            this.label3.TabIndex = 12;
            this.label3.Text = "扫描后打印RFID贴纸";
            // 
            // pnl_printSuccess
            // 
            this.pnl_printSuccess.Controls.Add(this.label2);
            this.pnl_printSuccess.Controls.Add(this.label1);
            this.pnl_printSuccess.Controls.Add(this.picSuccess);
            this.pnl_printSuccess.Location = new System.Drawing.Point(240, 146);
            this.pnl_printSuccess.Name = "pnl_printSuccess";
            this.pnl_printSuccess.Size = new System.Drawing.Size(400, 193);
            this.pnl_printSuccess.TabIndex = 12;
            this.pnl_printSuccess.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.Location = new System.Drawing.Point(113, 150);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(197, 27);
            this.label2.TabIndex = 11;
            this.label2.Text = "扫描后打印RFID贴纸";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(10, 110);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(382, 27);
            this.label1.TabIndex = 10;
            this.label1.Text = "RFID贴纸打印完成，请放置下一张RFID卡";
            // 
            // radioPrintTypeAuto
            // 
            this.radioPrintTypeAuto.AutoSize = true;
            this.radioPrintTypeAuto.Checked = true;
            this.radioPrintTypeAuto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioPrintTypeAuto.Location = new System.Drawing.Point(406, 404);
            this.radioPrintTypeAuto.Name = "radioPrintTypeAuto";
            this.radioPrintTypeAuto.Size = new System.Drawing.Size(83, 24);
            this.radioPrintTypeAuto.TabIndex = 13;
            this.radioPrintTypeAuto.TabStop = true;
            this.radioPrintTypeAuto.Text = "自动打印";
            this.radioPrintTypeAuto.UseVisualStyleBackColor = true;
            // 
            // radioPrintTypeStatic
            // 
            this.radioPrintTypeStatic.AutoSize = true;
            this.radioPrintTypeStatic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioPrintTypeStatic.Location = new System.Drawing.Point(406, 434);
            this.radioPrintTypeStatic.Name = "radioPrintTypeStatic";
            this.radioPrintTypeStatic.Size = new System.Drawing.Size(83, 24);
            this.radioPrintTypeStatic.TabIndex = 14;
            this.radioPrintTypeStatic.Text = "手动打印";
            this.radioPrintTypeStatic.UseVisualStyleBackColor = true;
            this.radioPrintTypeStatic.Visible = false;
            // 
            // tbInput
            // 
            this.tbInput.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbInput.Location = new System.Drawing.Point(708, 268);
            this.tbInput.Name = "tbInput";
            this.tbInput.Size = new System.Drawing.Size(1, 26);
            this.tbInput.TabIndex = 11;
            this.tbInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TbInput_KeyPress);
            // 
            // timerReset
            // 
            this.timerReset.Interval = 1500;
            this.timerReset.Tick += new System.EventHandler(this.TimerReset_Tick);
            // 
            // timerClosePrintingView
            // 
            this.timerClosePrintingView.Interval = 1500;
            this.timerClosePrintingView.Tick += new System.EventHandler(this.timerClosePrintingView_Tick);
            // 
            // UcPrintRfidView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.Controls.Add(this.radioPrintTypeStatic);
            this.Controls.Add(this.radioPrintTypeAuto);
            this.Controls.Add(this.pnl_printSuccess);
            this.Controls.Add(this.pnl_tips);
            this.Controls.Add(this.tbInput);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 134);
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcPrintRfidView";
            this.Size = new System.Drawing.Size(880, 580);
            this.Title = "打印RFID贴纸";
            ((System.ComponentModel.ISupportInitialize)(this.picWaitMatch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSuccess)).EndInit();
            this.pnl_tips.ResumeLayout(false);
            this.pnl_tips.PerformLayout();
            this.pnl_printSuccess.ResumeLayout(false);
            this.pnl_printSuccess.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picWaitMatch;
        private System.Windows.Forms.Label lblRight;
        private System.Windows.Forms.Label lblMiddle;
        private System.Windows.Forms.Label lblLeft;
        private System.Windows.Forms.PictureBox picSuccess;
        private System.Windows.Forms.Timer timerFocus;
        private System.Windows.Forms.Panel pnl_tips;
        private System.Windows.Forms.Panel pnl_printSuccess;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton radioPrintTypeAuto;
        private System.Windows.Forms.RadioButton radioPrintTypeStatic;
        private System.Windows.Forms.TextBox tbInput;
        private System.Windows.Forms.Timer timerReset;
        private System.Windows.Forms.Timer timerClosePrintingView;
    }
}
