namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    partial class FrmBindRfidCode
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
            this.components = new System.ComponentModel.Container();
            this.btnClose = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.tbInput = new System.Windows.Forms.TextBox();
            this.timerFocus = new System.Windows.Forms.Timer(this.components);
            this.timerAutoClose = new System.Windows.Forms.Timer(this.components);
            this.lblRfid = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblLeft = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelWait = new System.Windows.Forms.Panel();
            this.picWaitMatch = new System.Windows.Forms.PictureBox();
            this.panelSuccess = new System.Windows.Forms.Panel();
            this.lblResult = new System.Windows.Forms.Label();
            this.picSuccess = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panelWait.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWaitMatch)).BeginInit();
            this.panelSuccess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSuccess)).BeginInit();
            this.SuspendLayout();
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
            this.btnClose.Location = new System.Drawing.Point(346, 9);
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
            // tbInput
            // 
            this.tbInput.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tbInput.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbInput.Location = new System.Drawing.Point(363, 201);
            this.tbInput.Name = "tbInput";
            this.tbInput.Size = new System.Drawing.Size(1, 23);
            this.tbInput.TabIndex = 8;
            this.tbInput.TextChanged += new System.EventHandler(this.tbInput_TextChanged);
            this.tbInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TbInput_KeyPress);
            // 
            // timerFocus
            // 
            this.timerFocus.Enabled = true;
            this.timerFocus.Tick += new System.EventHandler(this.TimerFocus_Tick);
            // 
            // timerAutoClose
            // 
            this.timerAutoClose.Interval = 200;
            this.timerAutoClose.Tick += new System.EventHandler(this.TimerAutoClose_Tick);
            // 
            // lblRfid
            // 
            this.lblRfid.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblRfid.AutoSize = true;
            this.lblRfid.BackColor = System.Drawing.Color.White;
            this.lblRfid.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRfid.Location = new System.Drawing.Point(171, 181);
            this.lblRfid.Name = "lblRfid";
            this.lblRfid.Size = new System.Drawing.Size(0, 21);
            this.lblRfid.TabIndex = 11;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblRfid, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblLeft, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(14, 36);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(343, 211);
            this.tableLayoutPanel1.TabIndex = 14;
            // 
            // lblLeft
            // 
            this.lblLeft.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblLeft.AutoSize = true;
            this.lblLeft.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLeft.Location = new System.Drawing.Point(39, 140);
            this.lblLeft.Name = "lblLeft";
            this.lblLeft.Size = new System.Drawing.Size(264, 21);
            this.lblLeft.TabIndex = 9;
            this.lblLeft.Text = "请将空白 RFID卡 放置在扫描设备上";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.panelWait);
            this.flowLayoutPanel1.Controls.Add(this.panelSuccess);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(40, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(262, 131);
            this.flowLayoutPanel1.TabIndex = 13;
            // 
            // panelWait
            // 
            this.panelWait.BackColor = System.Drawing.Color.White;
            this.panelWait.Controls.Add(this.picWaitMatch);
            this.panelWait.Location = new System.Drawing.Point(3, 3);
            this.panelWait.Name = "panelWait";
            this.panelWait.Size = new System.Drawing.Size(125, 125);
            this.panelWait.TabIndex = 9;
            // 
            // picWaitMatch
            // 
            this.picWaitMatch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picWaitMatch.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_bindrfid;
            this.picWaitMatch.Location = new System.Drawing.Point(10, 10);
            this.picWaitMatch.Margin = new System.Windows.Forms.Padding(0);
            this.picWaitMatch.Name = "picWaitMatch";
            this.picWaitMatch.Size = new System.Drawing.Size(100, 100);
            this.picWaitMatch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picWaitMatch.TabIndex = 8;
            this.picWaitMatch.TabStop = false;
            // 
            // panelSuccess
            // 
            this.panelSuccess.Controls.Add(this.lblResult);
            this.panelSuccess.Controls.Add(this.picSuccess);
            this.panelSuccess.Location = new System.Drawing.Point(134, 3);
            this.panelSuccess.Name = "panelSuccess";
            this.panelSuccess.Size = new System.Drawing.Size(125, 125);
            this.panelSuccess.TabIndex = 10;
            this.panelSuccess.Visible = false;
            // 
            // lblResult
            // 
            this.lblResult.AutoSize = true;
            this.lblResult.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblResult.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(186)))), ((int)(((byte)(70)))));
            this.lblResult.Location = new System.Drawing.Point(24, 96);
            this.lblResult.Margin = new System.Windows.Forms.Padding(20, 0, 3, 0);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(74, 21);
            this.lblResult.TabIndex = 11;
            this.lblResult.Text = "匹配成功";
            // 
            // picSuccess
            // 
            this.picSuccess.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_ok_green_80x80;
            this.picSuccess.Location = new System.Drawing.Point(22, 10);
            this.picSuccess.Margin = new System.Windows.Forms.Padding(0);
            this.picSuccess.Name = "picSuccess";
            this.picSuccess.Size = new System.Drawing.Size(80, 80);
            this.picSuccess.TabIndex = 0;
            this.picSuccess.TabStop = false;
            // 
            // FrmBindRfidCode
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(369, 257);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.tbInput);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FrmBindRfidCode";
            this.ShadowStyleImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.bg_shadow_narrow;
            this.ShadowThickness = 7;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "匹配Rfid卡";
            this.Load += new System.EventHandler(this.FrmBindRfidCode_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panelWait.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picWaitMatch)).EndInit();
            this.panelSuccess.ResumeLayout(false);
            this.panelSuccess.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSuccess)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private BaseControls.MouseEnterStyleExLabel btnClose;
        private System.Windows.Forms.TextBox tbInput;
        private System.Windows.Forms.Timer timerFocus;
        private System.Windows.Forms.Timer timerAutoClose;
        private System.Windows.Forms.Label lblRfid;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panelWait;
        private System.Windows.Forms.PictureBox picWaitMatch;
        private System.Windows.Forms.Panel panelSuccess;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.PictureBox picSuccess;
        private System.Windows.Forms.Label lblLeft;




    }
}
