namespace Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
    partial class UcPrintTaskStatusView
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel();
            this.panelMessage = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.lblStatus = new Velraren.OnsiteClient.BaseControls.UserActionLabel();
            this.panelButton = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.btnClose = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.btnCancel = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.btnPause = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.lblViewPrintTask = new Velraren.OnsiteClient.BaseControls.UserActionLabel();
            this.tableLayoutPanel.SuspendLayout();
            this.panelMessage.SuspendLayout();
            this.panelButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(255)))));
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 280F));
            this.tableLayoutPanel.Controls.Add(this.panelMessage, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.panelButton, 1, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(880, 70);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // panelMessage
            // 
            this.panelMessage.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelMessage.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.panelMessage.Controls.Add(this.lblStatus);
            this.panelMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMessage.Location = new System.Drawing.Point(0, 0);
            this.panelMessage.Margin = new System.Windows.Forms.Padding(0);
            this.panelMessage.Name = "panelMessage";
            this.panelMessage.Size = new System.Drawing.Size(600, 70);
            this.panelMessage.TabIndex = 0;
            this.panelMessage.ViewImage = null;
            this.panelMessage.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblStatus
            // 
            this.lblStatus.ActionBehavior = null;
            this.lblStatus.ActionDataType = null;
            this.lblStatus.ActionDescription = null;
            this.lblStatus.ActionName = null;
            this.lblStatus.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(101)))), ((int)(((byte)(175)))));
            this.lblStatus.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_printing_blue;
            this.lblStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStatus.IsOnlineOperation = false;
            this.lblStatus.Location = new System.Drawing.Point(30, 18);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(311, 34);
            this.lblStatus.TabIndex = 10;
            this.lblStatus.Text = "胸卡打印任务 共10个，正在进行中…";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblStatus.TextChanged += new System.EventHandler(this.lblStatus_TextChanged);
            // 
            // panelButton
            // 
            this.panelButton.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.panelButton.Controls.Add(this.btnClose);
            this.panelButton.Controls.Add(this.btnCancel);
            this.panelButton.Controls.Add(this.btnPause);
            this.panelButton.Controls.Add(this.lblViewPrintTask);
            this.panelButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelButton.Location = new System.Drawing.Point(600, 0);
            this.panelButton.Margin = new System.Windows.Forms.Padding(0);
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new System.Drawing.Size(280, 70);
            this.panelButton.TabIndex = 1;
            this.panelButton.ViewImage = null;
            this.panelButton.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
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
            this.btnClose.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_close_20x20;
            this.btnClose.IsOnlineOperation = false;
            this.btnClose.Location = new System.Drawing.Point(258, 1);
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
            this.btnClose.Size = new System.Drawing.Size(20, 20);
            this.btnClose.TabIndex = 14;
            this.btnClose.ToolTipText = "关闭";
            this.btnClose.Visible = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.ActionBehavior = null;
            this.btnCancel.ActionDataType = null;
            this.btnCancel.ActionDescription = null;
            this.btnCancel.ActionName = null;
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.IsOnlineOperation = false;
            this.btnCancel.Location = new System.Drawing.Point(2, 20);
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
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "全部取消";
            this.btnCancel.ToolTipText = null;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPause
            // 
            this.btnPause.ActionBehavior = null;
            this.btnPause.ActionDataType = null;
            this.btnPause.ActionDescription = null;
            this.btnPause.ActionName = null;
            this.btnPause.BackColor = System.Drawing.Color.White;
            this.btnPause.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPause.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.btnPause.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnPause.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnPause.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPause.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPause.ForeColor = System.Drawing.Color.Black;
            this.btnPause.IsOnlineOperation = false;
            this.btnPause.Location = new System.Drawing.Point(103, 21);
            this.btnPause.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnPause.MouseEnterBackgroundImage = null;
            this.btnPause.MouseEnterFont = null;
            this.btnPause.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnPause.Name = "btnPause";
            this.btnPause.NotSupportBackgroundImage = null;
            this.btnPause.NotSupportFont = null;
            this.btnPause.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnPause.NotSupportLanClientModel = false;
            this.btnPause.NotSupportOfflineModel = false;
            this.btnPause.NotSupportPartialClientModel = false;
            this.btnPause.Selectable = false;
            this.btnPause.Size = new System.Drawing.Size(85, 32);
            this.btnPause.TabIndex = 11;
            this.btnPause.Text = "全部暂停";
            this.btnPause.ToolTipText = null;
            this.btnPause.UseVisualStyleBackColor = false;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // lblViewPrintTask
            // 
            this.lblViewPrintTask.ActionBehavior = null;
            this.lblViewPrintTask.ActionDataType = null;
            this.lblViewPrintTask.ActionDescription = null;
            this.lblViewPrintTask.ActionName = null;
            this.lblViewPrintTask.AutoSize = true;
            this.lblViewPrintTask.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblViewPrintTask.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblViewPrintTask.ForeColor = System.Drawing.Color.Black;
            this.lblViewPrintTask.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblViewPrintTask.IsOnlineOperation = false;
            this.lblViewPrintTask.Location = new System.Drawing.Point(203, 26);
            this.lblViewPrintTask.Name = "lblViewPrintTask";
            this.lblViewPrintTask.Size = new System.Drawing.Size(65, 20);
            this.lblViewPrintTask.TabIndex = 12;
            this.lblViewPrintTask.Text = "查看任务";
            this.lblViewPrintTask.Click += new System.EventHandler(this.lblViewPrintTask_Click);
            // 
            // UcPrintTaskStatusView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcPrintTaskStatusView";
            this.Size = new System.Drawing.Size(880, 70);
            this.tableLayoutPanel.ResumeLayout(false);
            this.panelMessage.ResumeLayout(false);
            this.panelButton.ResumeLayout(false);
            this.panelButton.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private BaseControls.AutoDrawBorderTableLayoutPanel tableLayoutPanel;
        private BaseControls.AutoDrawBorderPanel panelMessage;
        private BaseControls.MouseEnterStyleExButton btnCancel;
        private BaseControls.UserActionLabel lblViewPrintTask;
        private BaseControls.MouseEnterStyleExButton btnPause;
        private BaseControls.UserActionLabel lblStatus;
        private BaseControls.AutoDrawBorderPanel panelButton;
        private BaseControls.MouseEnterStyleExLabel btnClose;
    }
}
