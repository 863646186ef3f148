namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    partial class FrmSelectBadgeTemplate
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
            this.TableLayoutPanelAll = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel();
            this.panelStatus = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.lblStatus = new Velraren.OnsiteClient.BaseControls.UserActionLabel();
            this.TableLayoutPanelDetail = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel();
            this.lblInfo = new Velraren.OnsiteClient.BaseControls.UserActionLabel();
            this.autoDrawBorderPanel1 = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.userActionLabel2 = new Velraren.OnsiteClient.BaseControls.UserActionLabel();
            this.userActionLabel1 = new Velraren.OnsiteClient.BaseControls.UserActionLabel();
            this.flowLayoutPanelContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.autoDrawBorderPanel2 = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.btnCancel = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.btnPrint = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.TableLayoutPanelAll.SuspendLayout();
            this.panelStatus.SuspendLayout();
            this.TableLayoutPanelDetail.SuspendLayout();
            this.autoDrawBorderPanel1.SuspendLayout();
            this.autoDrawBorderPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // TableLayoutPanelAll
            // 
            this.TableLayoutPanelAll.ColumnCount = 1;
            this.TableLayoutPanelAll.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanelAll.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TableLayoutPanelAll.Controls.Add(this.panelStatus, 0, 0);
            this.TableLayoutPanelAll.Controls.Add(this.TableLayoutPanelDetail, 0, 1);
            this.TableLayoutPanelAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanelAll.Location = new System.Drawing.Point(0, 0);
            this.TableLayoutPanelAll.Margin = new System.Windows.Forms.Padding(0);
            this.TableLayoutPanelAll.Name = "TableLayoutPanelAll";
            this.TableLayoutPanelAll.RowCount = 2;
            this.TableLayoutPanelAll.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.TableLayoutPanelAll.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanelAll.Size = new System.Drawing.Size(680, 560);
            this.TableLayoutPanelAll.TabIndex = 0;
            // 
            // panelStatus
            // 
            this.panelStatus.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelStatus.BackColor = System.Drawing.Color.FromArgb(235, 248, 249);
            this.panelStatus.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.panelStatus.Controls.Add(this.lblStatus);
            this.panelStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelStatus.Location = new System.Drawing.Point(0, 0);
            this.panelStatus.Margin = new System.Windows.Forms.Padding(0);
            this.panelStatus.Name = "panelStatus";
            this.panelStatus.Size = new System.Drawing.Size(680, 90);
            this.panelStatus.TabIndex = 1;
            this.panelStatus.ViewImage = null;
            this.panelStatus.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblStatus
            // 
            this.lblStatus.ActionBehavior = null;
            this.lblStatus.ActionDataType = null;
            this.lblStatus.ActionDescription = null;
            this.lblStatus.ActionName = null;
            this.lblStatus.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblStatus.ForeColor = System.Drawing.Color.FromArgb(0, 132, 138);
            this.lblStatus.Image = Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_checkin_status_success;
            this.lblStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStatus.Location = new System.Drawing.Point(28, 28);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(130, 34);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "签到成功";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TableLayoutPanelDetail
            // 
            this.TableLayoutPanelDetail.ColumnCount = 3;
            this.TableLayoutPanelDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TableLayoutPanelDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanelDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TableLayoutPanelDetail.Controls.Add(this.lblInfo, 1, 0);
            this.TableLayoutPanelDetail.Controls.Add(this.autoDrawBorderPanel1, 1, 1);
            this.TableLayoutPanelDetail.Controls.Add(this.flowLayoutPanelContainer, 1, 2);
            this.TableLayoutPanelDetail.Controls.Add(this.autoDrawBorderPanel2, 1, 3);
            this.TableLayoutPanelDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanelDetail.Location = new System.Drawing.Point(0, 90);
            this.TableLayoutPanelDetail.Margin = new System.Windows.Forms.Padding(0);
            this.TableLayoutPanelDetail.Name = "TableLayoutPanelDetail";
            this.TableLayoutPanelDetail.RowCount = 4;
            this.TableLayoutPanelDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.TableLayoutPanelDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.TableLayoutPanelDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanelDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.TableLayoutPanelDetail.Size = new System.Drawing.Size(680, 470);
            this.TableLayoutPanelDetail.TabIndex = 2;
            // 
            // lblInfo
            // 
            this.lblInfo.ActionBehavior = null;
            this.lblInfo.ActionDataType = null;
            this.lblInfo.ActionDescription = null;
            this.lblInfo.ActionName = null;
            this.lblInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInfo.BackColor = System.Drawing.Color.FromArgb(255, 249, 230);
            this.lblInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblInfo.Image = Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_warn_yellow_14x14;
            this.lblInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblInfo.Location = new System.Drawing.Point(30, 10);
            this.lblInfo.Margin = new System.Windows.Forms.Padding(0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Padding = new System.Windows.Forms.Padding(14, 0, 0, 0);
            this.lblInfo.Size = new System.Drawing.Size(614, 40);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "    当前待打印人员：{0}，未关联胸卡模板";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // autoDrawBorderPanel1
            // 
            this.autoDrawBorderPanel1.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.autoDrawBorderPanel1.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.autoDrawBorderPanel1.Controls.Add(this.userActionLabel2);
            this.autoDrawBorderPanel1.Controls.Add(this.userActionLabel1);
            this.autoDrawBorderPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.autoDrawBorderPanel1.Location = new System.Drawing.Point(30, 60);
            this.autoDrawBorderPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.autoDrawBorderPanel1.Name = "autoDrawBorderPanel1";
            this.autoDrawBorderPanel1.Size = new System.Drawing.Size(614, 24);
            this.autoDrawBorderPanel1.TabIndex = 1;
            this.autoDrawBorderPanel1.ViewImage = null;
            this.autoDrawBorderPanel1.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // userActionLabel2
            // 
            this.userActionLabel2.ActionBehavior = null;
            this.userActionLabel2.ActionDataType = null;
            this.userActionLabel2.ActionDescription = null;
            this.userActionLabel2.ActionName = null;
            this.userActionLabel2.AutoSize = true;
            this.userActionLabel2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.userActionLabel2.ForeColor = System.Drawing.Color.FromArgb(226, 34, 44);
            this.userActionLabel2.Location = new System.Drawing.Point(177, 2);
            this.userActionLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.userActionLabel2.Name = "userActionLabel2";
            this.userActionLabel2.Size = new System.Drawing.Size(15, 20);
            this.userActionLabel2.TabIndex = 3;
            this.userActionLabel2.Text = "*";
            // 
            // userActionLabel1
            // 
            this.userActionLabel1.ActionBehavior = null;
            this.userActionLabel1.ActionDataType = null;
            this.userActionLabel1.ActionDescription = null;
            this.userActionLabel1.ActionName = null;
            this.userActionLabel1.AutoSize = true;
            this.userActionLabel1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.userActionLabel1.Location = new System.Drawing.Point(0, 0);
            this.userActionLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.userActionLabel1.Name = "userActionLabel1";
            this.userActionLabel1.Size = new System.Drawing.Size(181, 20);
            this.userActionLabel1.TabIndex = 2;
            this.userActionLabel1.Text = "请选择人员对应的胸卡模板 ";
            // 
            // flowLayoutPanelContainer
            // 
            this.flowLayoutPanelContainer.AutoScroll = true;
            this.flowLayoutPanelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelContainer.Location = new System.Drawing.Point(30, 84);
            this.flowLayoutPanelContainer.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanelContainer.Name = "flowLayoutPanelContainer";
            this.flowLayoutPanelContainer.Size = new System.Drawing.Size(614, 306);
            this.flowLayoutPanelContainer.TabIndex = 2;
            // 
            // autoDrawBorderPanel2
            // 
            this.autoDrawBorderPanel2.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.autoDrawBorderPanel2.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.autoDrawBorderPanel2.Controls.Add(this.btnCancel);
            this.autoDrawBorderPanel2.Controls.Add(this.btnPrint);
            this.autoDrawBorderPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.autoDrawBorderPanel2.Location = new System.Drawing.Point(30, 390);
            this.autoDrawBorderPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.autoDrawBorderPanel2.Name = "autoDrawBorderPanel2";
            this.autoDrawBorderPanel2.Size = new System.Drawing.Size(614, 80);
            this.autoDrawBorderPanel2.TabIndex = 3;
            this.autoDrawBorderPanel2.ViewImage = null;
            this.autoDrawBorderPanel2.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnCancel
            // 
            this.btnCancel.ActionBehavior = null;
            this.btnCancel.ActionDataType = null;
            this.btnCancel.ActionDescription = null;
            this.btnCancel.ActionName = null;
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(97, 27);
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
            this.btnCancel.Size = new System.Drawing.Size(84, 30);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.ToolTipText = null;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.ActionBehavior = null;
            this.btnPrint.ActionDataType = null;
            this.btnPrint.ActionDescription = null;
            this.btnPrint.ActionName = null;
            this.btnPrint.BackColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.btnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.btnPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPrint.ForeColor = System.Drawing.Color.White;
            this.btnPrint.Location = new System.Drawing.Point(1, 27);
            this.btnPrint.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnPrint.MouseEnterBackgroundImage = null;
            this.btnPrint.MouseEnterFont = null;
            this.btnPrint.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.NotSupportBackgroundImage = null;
            this.btnPrint.NotSupportFont = null;
            this.btnPrint.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnPrint.NotSupportLanClientModel = false;
            this.btnPrint.NotSupportOfflineModel = false;
            this.btnPrint.NotSupportPartialClientModel = false;
            this.btnPrint.Selectable = false;
            this.btnPrint.Size = new System.Drawing.Size(84, 30);
            this.btnPrint.TabIndex = 8;
            this.btnPrint.Text = "开始打印";
            this.btnPrint.ToolTipText = null;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.BtnPrint_Click);
            // 
            // FrmSelectBadgeTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(680, 560);
            this.ControlBox = false;
            this.Controls.Add(this.TableLayoutPanelAll);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FrmSelectBadgeTemplate";
            this.ShadowStyleImage = Velraren.OnsiteClient.WinformApp.Properties.Resources.bg_shadow_narrow;
            this.ShadowThickness = 7;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择胸卡模板";
            this.TableLayoutPanelAll.ResumeLayout(false);
            this.panelStatus.ResumeLayout(false);
            this.TableLayoutPanelDetail.ResumeLayout(false);
            this.autoDrawBorderPanel1.ResumeLayout(false);
            this.autoDrawBorderPanel1.PerformLayout();
            this.autoDrawBorderPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel TableLayoutPanelAll;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel panelStatus;
        private Velraren.OnsiteClient.BaseControls.UserActionLabel lblStatus;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel TableLayoutPanelDetail;
        private Velraren.OnsiteClient.BaseControls.UserActionLabel lblInfo;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel autoDrawBorderPanel1;
        private Velraren.OnsiteClient.BaseControls.UserActionLabel userActionLabel1;
        private Velraren.OnsiteClient.BaseControls.UserActionLabel userActionLabel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelContainer;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel autoDrawBorderPanel2;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnPrint;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnCancel;
    }
}
