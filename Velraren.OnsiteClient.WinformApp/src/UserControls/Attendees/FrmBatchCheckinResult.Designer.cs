namespace Velraren.OnsiteClient.WinformApp.UserControls.Attendees
{
	partial class FrmBatchCheckinResult
	{
        private global::System.ComponentModel.IContainer components = null;

		private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

		private global::System.Windows.Forms.Panel panelHead;

		private global::System.Windows.Forms.Panel panelMain;

		private global::System.Windows.Forms.Label lblTitle;

		private global::Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnClose;

		private global::Velraren.OnsiteClient.BaseControls.TabControlEx tabControl;

		private global::System.Windows.Forms.TabPage tabFailed;

		private global::System.Windows.Forms.TabPage tabSuccess;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBatchCheckinResult));
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            panelHead = new System.Windows.Forms.Panel();
            btnClose = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            lblTitle = new System.Windows.Forms.Label();
            panelMain = new System.Windows.Forms.Panel();
            tabControl = new Velraren.OnsiteClient.BaseControls.TabControlEx();
            tabFailed = new System.Windows.Forms.TabPage();
            tabSuccess = new System.Windows.Forms.TabPage();
            tableLayoutPanel1.SuspendLayout();
            panelHead.SuspendLayout();
            panelMain.SuspendLayout();
            tabControl.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(panelHead, 0, 0);
            tableLayoutPanel1.Controls.Add(panelMain, 0, 1);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(800, 528);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // panelHead
            // 
            panelHead.Controls.Add(btnClose);
            panelHead.Controls.Add(lblTitle);
            panelHead.Dock = System.Windows.Forms.DockStyle.Fill;
            panelHead.Location = new System.Drawing.Point(0, 0);
            panelHead.Margin = new System.Windows.Forms.Padding(0);
            panelHead.Name = "panelHead";
            panelHead.Size = new System.Drawing.Size(800, 40);
            panelHead.TabIndex = 0;
            // 
            // btnClose
            // 
            btnClose.ActionBehavior = null;
            btnClose.ActionDataType = null;
            btnClose.ActionDescription = null;
            btnClose.ActionName = null;
            btnClose.BackColor = System.Drawing.Color.Transparent;
            btnClose.BackgroundImage = Properties.Resources.icon_close_14_14;
            btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            btnClose.FlatAppearance.BorderSize = 0;
            btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gainsboro;
            btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnClose.IsOnlineOperation = false;
            btnClose.Location = new System.Drawing.Point(770, 15);
            btnClose.Margin = new System.Windows.Forms.Padding(0);
            btnClose.MouseEnterBackColor = System.Drawing.Color.Empty;
            btnClose.MouseEnterBackgroundImage = null;
            btnClose.MouseEnterFont = null;
            btnClose.MouseEnterForeColor = System.Drawing.Color.Empty;
            btnClose.Name = "btnClose";
            btnClose.NotSupportBackgroundImage = null;
            btnClose.NotSupportFont = null;
            btnClose.NotSupportForeColor = System.Drawing.Color.Empty;
            btnClose.NotSupportLanClientModel = false;
            btnClose.NotSupportOfflineModel = false;
            btnClose.NotSupportPartialClientModel = false;
            btnClose.Selectable = false;
            btnClose.Size = new System.Drawing.Size(14, 14);
            btnClose.TabIndex = 10009;
            btnClose.ToolTipText = null;
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += new System.EventHandler(btnClose_Click);
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.BackColor = System.Drawing.Color.Transparent;
            lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lblTitle.ForeColor = System.Drawing.Color.Black;
            lblTitle.Location = new System.Drawing.Point(20, 10);
            lblTitle.Margin = new System.Windows.Forms.Padding(0);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(93, 20);
            lblTitle.TabIndex = 10008;
            lblTitle.Text = "批量签到结果";
            // 
            // panelMain
            // 
            panelMain.Controls.Add(tabControl);
            panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            panelMain.Location = new System.Drawing.Point(0, 40);
            panelMain.Margin = new System.Windows.Forms.Padding(0);
            panelMain.Name = "panelMain";
            panelMain.Size = new System.Drawing.Size(800, 488);
            panelMain.TabIndex = 1;
            // 
            // tabControl
            // 
            tabControl.Controls.Add(tabFailed);
            tabControl.Controls.Add(tabSuccess);
            tabControl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            tabControl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            tabControl.ForeColor = System.Drawing.SystemColors.ControlText;
            tabControl.InactiveItemBackColor = System.Drawing.Color.Transparent;
            tabControl.IsBottomHighlight = true;
            tabControl.ItemSize = new System.Drawing.Size(125, 35);
            tabControl.Location = new System.Drawing.Point(10, 0);
            tabControl.Margin = new System.Windows.Forms.Padding(10);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.SelectedItemBackColor = System.Drawing.Color.Transparent;
            tabControl.SelectedItemForeColor = System.Drawing.Color.FromArgb(226, 34, 44);
            tabControl.SelectedItemHighlightHeight = 3;
            tabControl.SelectedItemHighlightWidthSameAsTextWidth = true;
            tabControl.Size = new System.Drawing.Size(780, 488);
            tabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            tabControl.TabIndex = 0;
            // 
            // tabFailed
            // 
            tabFailed.BackColor = System.Drawing.Color.Transparent;
            tabFailed.Location = new System.Drawing.Point(4, 39);
            tabFailed.Margin = new System.Windows.Forms.Padding(0);
            tabFailed.Name = "tabFailed";
            tabFailed.Size = new System.Drawing.Size(772, 445);
            tabFailed.TabIndex = 0;
            tabFailed.Text = "签到失败 30";
            // 
            // tabSuccess
            // 
            tabSuccess.BackColor = System.Drawing.Color.Transparent;
            tabSuccess.Location = new System.Drawing.Point(4, 39);
            tabSuccess.Margin = new System.Windows.Forms.Padding(0);
            tabSuccess.Name = "tabSuccess";
            tabSuccess.Size = new System.Drawing.Size(772, 435);
            tabSuccess.TabIndex = 1;
            tabSuccess.Text = "签到成功 20";
            // 
            // FrmBatchCheckinResult
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            ClientSize = new System.Drawing.Size(800, 528);
            Controls.Add(tableLayoutPanel1);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "FrmBatchCheckinResult";
            ShadowStyleImage = Properties.Resources.bg_shadow_narrow;
            ShadowThickness = 7;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "FrmBatchCheckinResult";
            tableLayoutPanel1.ResumeLayout(false);
            panelHead.ResumeLayout(false);
            panelHead.PerformLayout();
            panelMain.ResumeLayout(false);
            tabControl.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
