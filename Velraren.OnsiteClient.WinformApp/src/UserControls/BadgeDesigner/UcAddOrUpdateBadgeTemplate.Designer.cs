namespace Velraren.OnsiteClient.WinformApp.UserControls.BadgeDesigner
{
    partial class UcAddOrUpdateBadgeTemplate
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

        #region Component Designer generated code

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcAddOrUpdateBadgeTemplate));
            this.tableLayoutPanelAll = new System.Windows.Forms.TableLayoutPanel();
            this.panelContainer = new System.Windows.Forms.Panel();
            this.panelMain = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.cbIsPersonCode = new System.Windows.Forms.CheckBox();
            this.pbPersonCode = new AForge.Controls.PictureBox();
            this.btnCancel = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.btnToNext = new System.Windows.Forms.Button();
            this.lblSelectSize = new System.Windows.Forms.Label();
            this.autoPanel_account = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.tbName = new Velraren.OnsiteClient.BaseControls.TipTextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.flowLayoutPanelSizeContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.ucSelectSizePanel95x130 = new Velraren.OnsiteClient.WinformApp.UserControls.BadgeDesigner.PanelSelectSize();
            this.ucSelectSizePanel95x120 = new Velraren.OnsiteClient.WinformApp.UserControls.BadgeDesigner.PanelSelectSize();
            this.ucSelectSizePanel85x120 = new Velraren.OnsiteClient.WinformApp.UserControls.BadgeDesigner.PanelSelectSize();
            this.ucSelectSizePanel80x120 = new Velraren.OnsiteClient.WinformApp.UserControls.BadgeDesigner.PanelSelectSize();
            this.ucSelectSizePanelUserDefined = new Velraren.OnsiteClient.WinformApp.UserControls.BadgeDesigner.PanelSelectSize();
            this.tableLayoutPanelAll.SuspendLayout();
            this.panelContainer.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPersonCode)).BeginInit();
            this.autoPanel_account.SuspendLayout();
            this.flowLayoutPanelSizeContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelAll
            // 
            this.tableLayoutPanelAll.ColumnCount = 1;
            this.tableLayoutPanelAll.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelAll.Controls.Add(this.panelContainer, 0, 0);
            this.tableLayoutPanelAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelAll.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelAll.Name = "tableLayoutPanelAll";
            this.tableLayoutPanelAll.RowCount = 1;
            this.tableLayoutPanelAll.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelAll.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelAll.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelAll.Size = new System.Drawing.Size(880, 600);
            this.tableLayoutPanelAll.TabIndex = 1;
            // 
            // panelContainer
            // 
            this.panelContainer.Controls.Add(this.panelMain);
            this.panelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContainer.Location = new System.Drawing.Point(0, 0);
            this.panelContainer.Margin = new System.Windows.Forms.Padding(0);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(880, 600);
            this.panelContainer.TabIndex = 4;
            // 
            // panelMain
            // 
            this.panelMain.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelMain.BackColor = System.Drawing.Color.White;
            this.panelMain.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.panelMain.BorderType = Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Right;
            this.panelMain.Controls.Add(this.flowLayoutPanel1);
            this.panelMain.Controls.Add(this.btnCancel);
            this.panelMain.Controls.Add(this.btnToNext);
            this.panelMain.Controls.Add(this.lblSelectSize);
            this.panelMain.Controls.Add(this.autoPanel_account);
            this.panelMain.Controls.Add(this.lblName);
            this.panelMain.Controls.Add(this.lblSize);
            this.panelMain.Controls.Add(this.flowLayoutPanelSizeContainer);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Margin = new System.Windows.Forms.Padding(0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(880, 600);
            this.panelMain.TabIndex = 1;
            this.panelMain.ViewImage = null;
            this.panelMain.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.cbIsPersonCode);
            this.flowLayoutPanel1.Controls.Add(this.pbPersonCode);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(34, 346);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(597, 50);
            this.flowLayoutPanel1.TabIndex = 117;
            // 
            // cbIsPersonCode
            // 
            this.cbIsPersonCode.AutoSize = true;
            this.cbIsPersonCode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.cbIsPersonCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(57)))));
            this.cbIsPersonCode.Location = new System.Drawing.Point(3, 3);
            this.cbIsPersonCode.Name = "cbIsPersonCode";
            this.cbIsPersonCode.Size = new System.Drawing.Size(84, 23);
            this.cbIsPersonCode.TabIndex = 107;
            this.cbIsPersonCode.Text = "一证一码";
            this.cbIsPersonCode.UseVisualStyleBackColor = true;
            // 
            // pbPersonCode
            // 
            this.pbPersonCode.BackgroundImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_question;
            this.pbPersonCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbPersonCode.Image = null;
            this.pbPersonCode.Location = new System.Drawing.Point(96, 6);
            this.pbPersonCode.Margin = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this.pbPersonCode.Name = "pbPersonCode";
            this.pbPersonCode.Size = new System.Drawing.Size(14, 14);
            this.pbPersonCode.TabIndex = 108;
            this.pbPersonCode.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.ActionBehavior = null;
            this.btnCancel.ActionDataType = null;
            this.btnCancel.ActionDescription = null;
            this.btnCancel.ActionName = null;
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.IsOnlineOperation = false;
            this.btnCancel.Location = new System.Drawing.Point(557, 498);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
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
            this.btnCancel.TabIndex = 116;
            this.btnCancel.Text = "取消";
            this.btnCancel.ToolTipText = null;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnToNext
            // 
            this.btnToNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.btnToNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnToNext.FlatAppearance.BorderSize = 0;
            this.btnToNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToNext.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnToNext.ForeColor = System.Drawing.Color.White;
            this.btnToNext.Location = new System.Drawing.Point(664, 498);
            this.btnToNext.Margin = new System.Windows.Forms.Padding(60, 30, 3, 3);
            this.btnToNext.Name = "btnToNext";
            this.btnToNext.Size = new System.Drawing.Size(85, 32);
            this.btnToNext.TabIndex = 103;
            this.btnToNext.Text = "下一步";
            this.btnToNext.UseVisualStyleBackColor = false;
            this.btnToNext.EnabledChanged += new System.EventHandler(this.btnToNext_EnabledChanged);
            this.btnToNext.Click += new System.EventHandler(this.btnEnter_ClickAsync);
            // 
            // lblSelectSize
            // 
            this.lblSelectSize.AutoSize = true;
            this.lblSelectSize.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblSelectSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(57)))));
            this.lblSelectSize.Location = new System.Drawing.Point(30, 101);
            this.lblSelectSize.Margin = new System.Windows.Forms.Padding(57, 39, 3, 0);
            this.lblSelectSize.Name = "lblSelectSize";
            this.lblSelectSize.Size = new System.Drawing.Size(149, 19);
            this.lblSelectSize.TabIndex = 102;
            this.lblSelectSize.Text = "选择胸卡尺寸（mm）";
            this.lblSelectSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // autoPanel_account
            // 
            this.autoPanel_account.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.autoPanel_account.BackColor = System.Drawing.Color.Transparent;
            this.autoPanel_account.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.autoPanel_account.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.autoPanel_account.BorderType = Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.None;
            this.autoPanel_account.Controls.Add(this.tbName);
            this.autoPanel_account.Location = new System.Drawing.Point(34, 43);
            this.autoPanel_account.Margin = new System.Windows.Forms.Padding(60, 14, 3, 3);
            this.autoPanel_account.Name = "autoPanel_account";
            this.autoPanel_account.Size = new System.Drawing.Size(310, 40);
            this.autoPanel_account.TabIndex = 101;
            this.autoPanel_account.ViewImage = null;
            this.autoPanel_account.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbName
            // 
            this.tbName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.tbName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.tbName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(57)))));
            this.tbName.Location = new System.Drawing.Point(10, 11);
            this.tbName.Margin = new System.Windows.Forms.Padding(0);
            this.tbName.MaxLength = 20;
            this.tbName.Name = "tbName";
            this.tbName.ShowBorder = false;
            this.tbName.Size = new System.Drawing.Size(290, 19);
            this.tbName.TabIndex = 0;
            this.tbName.TipColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.tbName.TipFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.tbName.TipText = "请输入胸卡名称";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(57)))));
            this.lblName.Location = new System.Drawing.Point(30, 13);
            this.lblName.Margin = new System.Windows.Forms.Padding(57, 39, 3, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(65, 19);
            this.lblName.TabIndex = 9;
            this.lblName.Text = "胸卡名称";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSize
            // 
            this.lblSize.AccessibleName = "宽0mm 高0mm";
            this.lblSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSize.AutoSize = true;
            this.lblSize.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(96)))), ((int)(((byte)(107)))));
            this.lblSize.Location = new System.Drawing.Point(30, 399);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(103, 19);
            this.lblSize.TabIndex = 7;
            this.lblSize.Text = "宽0mm 高0mm";
            // 
            // flowLayoutPanelSizeContainer
            // 
            this.flowLayoutPanelSizeContainer.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanelSizeContainer.Controls.Add(this.ucSelectSizePanel95x130);
            this.flowLayoutPanelSizeContainer.Controls.Add(this.ucSelectSizePanel95x120);
            this.flowLayoutPanelSizeContainer.Controls.Add(this.ucSelectSizePanel85x120);
            this.flowLayoutPanelSizeContainer.Controls.Add(this.ucSelectSizePanel80x120);
            this.flowLayoutPanelSizeContainer.Controls.Add(this.ucSelectSizePanelUserDefined);
            this.flowLayoutPanelSizeContainer.Location = new System.Drawing.Point(34, 133);
            this.flowLayoutPanelSizeContainer.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanelSizeContainer.Name = "flowLayoutPanelSizeContainer";
            this.flowLayoutPanelSizeContainer.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.flowLayoutPanelSizeContainer.Size = new System.Drawing.Size(754, 200);
            this.flowLayoutPanelSizeContainer.TabIndex = 5;
            // 
            // printPreviewDialog
            // 
            this.printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog.Document = this.printDocument;
            this.printPreviewDialog.Enabled = true;
            this.printPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog.Icon")));
            this.printPreviewDialog.Name = "printPreviewDialog";
            this.printPreviewDialog.UseAntiAlias = true;
            this.printPreviewDialog.Visible = false;
            // 
            // printDialog
            // 
            this.printDialog.UseEXDialog = true;
            // 
            // ucSelectSizePanel95x130
            // 
            this.ucSelectSizePanel95x130.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.ucSelectSizePanel95x130.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucSelectSizePanel95x130.BorderWidth = 2;
            this.ucSelectSizePanel95x130.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucSelectSizePanel95x130.Curvature = 5;
            this.ucSelectSizePanel95x130.CurveMode = Velraren.OnsiteClient.BaseControls.RoundPanel.CornerCurveMode.ALL;
            this.ucSelectSizePanel95x130.IsSupportUserDefined = false;
            this.ucSelectSizePanel95x130.Location = new System.Drawing.Point(15, 15);
            this.ucSelectSizePanel95x130.Margin = new System.Windows.Forms.Padding(10, 15, 0, 0);
            this.ucSelectSizePanel95x130.Name = "ucSelectSizePanel95x130";
            this.ucSelectSizePanel95x130.Opacity = 0;
            this.ucSelectSizePanel95x130.PageSize = new System.Drawing.Size(95, 130);
            this.ucSelectSizePanel95x130.Selected = false;
            this.ucSelectSizePanel95x130.SelectedBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(101)))), ((int)(((byte)(175)))));
            this.ucSelectSizePanel95x130.Size = new System.Drawing.Size(132, 166);
            this.ucSelectSizePanel95x130.TabIndex = 1;
            this.ucSelectSizePanel95x130.UserDefinedSize = new System.Drawing.Size(0, 0);
            this.ucSelectSizePanel95x130.SelectStateChanged += new System.EventHandler<Velraren.OnsiteClient.Views.EventArgs.SelectStateChangedEventArgs>(this.ucSelectSizePanel95x130_SelectStateChanged);
            // 
            // ucSelectSizePanel95x120
            // 
            this.ucSelectSizePanel95x120.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.ucSelectSizePanel95x120.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucSelectSizePanel95x120.BorderWidth = 2;
            this.ucSelectSizePanel95x120.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucSelectSizePanel95x120.Curvature = 5;
            this.ucSelectSizePanel95x120.CurveMode = Velraren.OnsiteClient.BaseControls.RoundPanel.CornerCurveMode.ALL;
            this.ucSelectSizePanel95x120.IsSupportUserDefined = false;
            this.ucSelectSizePanel95x120.Location = new System.Drawing.Point(157, 15);
            this.ucSelectSizePanel95x120.Margin = new System.Windows.Forms.Padding(10, 15, 0, 0);
            this.ucSelectSizePanel95x120.Name = "ucSelectSizePanel95x120";
            this.ucSelectSizePanel95x120.Opacity = 0;
            this.ucSelectSizePanel95x120.PageSize = new System.Drawing.Size(95, 120);
            this.ucSelectSizePanel95x120.Selected = false;
            this.ucSelectSizePanel95x120.SelectedBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(101)))), ((int)(((byte)(175)))));
            this.ucSelectSizePanel95x120.Size = new System.Drawing.Size(132, 166);
            this.ucSelectSizePanel95x120.TabIndex = 2;
            this.ucSelectSizePanel95x120.UserDefinedSize = new System.Drawing.Size(0, 0);
            this.ucSelectSizePanel95x120.SelectStateChanged += new System.EventHandler<Velraren.OnsiteClient.Views.EventArgs.SelectStateChangedEventArgs>(this.ucSelectSizePanel95x130_SelectStateChanged);

            // 
            // ucSelectSizePanel85x120
            // 
            this.ucSelectSizePanel85x120.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.ucSelectSizePanel85x120.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucSelectSizePanel85x120.BorderWidth = 2;
            this.ucSelectSizePanel85x120.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucSelectSizePanel85x120.Curvature = 5;
            this.ucSelectSizePanel85x120.CurveMode = Velraren.OnsiteClient.BaseControls.RoundPanel.CornerCurveMode.ALL;
            this.ucSelectSizePanel85x120.IsSupportUserDefined = false;
            this.ucSelectSizePanel85x120.Location = new System.Drawing.Point(299, 15);
            this.ucSelectSizePanel85x120.Margin = new System.Windows.Forms.Padding(10, 15, 0, 0);
            this.ucSelectSizePanel85x120.Name = "ucSelectSizePanel85x120";
            this.ucSelectSizePanel85x120.Opacity = 0;
            this.ucSelectSizePanel85x120.PageSize = new System.Drawing.Size(85, 120);
            this.ucSelectSizePanel85x120.Selected = false;
            this.ucSelectSizePanel85x120.SelectedBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(101)))), ((int)(((byte)(175)))));
            this.ucSelectSizePanel85x120.Size = new System.Drawing.Size(132, 166);
            this.ucSelectSizePanel85x120.TabIndex = 3;
            this.ucSelectSizePanel85x120.UserDefinedSize = new System.Drawing.Size(0, 0);
            this.ucSelectSizePanel85x120.SelectStateChanged += new System.EventHandler<Velraren.OnsiteClient.Views.EventArgs.SelectStateChangedEventArgs>(this.ucSelectSizePanel95x130_SelectStateChanged);
            // 
            // ucSelectSizePanel80x120
            // 
            this.ucSelectSizePanel80x120.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.ucSelectSizePanel80x120.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucSelectSizePanel80x120.BorderWidth = 2;
            this.ucSelectSizePanel80x120.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucSelectSizePanel80x120.Curvature = 5;
            this.ucSelectSizePanel80x120.CurveMode = Velraren.OnsiteClient.BaseControls.RoundPanel.CornerCurveMode.ALL;
            this.ucSelectSizePanel80x120.IsSupportUserDefined = false;
            this.ucSelectSizePanel80x120.Location = new System.Drawing.Point(441, 15);
            this.ucSelectSizePanel80x120.Margin = new System.Windows.Forms.Padding(10, 15, 0, 0);
            this.ucSelectSizePanel80x120.Name = "ucSelectSizePanel80x120";
            this.ucSelectSizePanel80x120.Opacity = 0;
            this.ucSelectSizePanel80x120.PageSize = new System.Drawing.Size(80, 120);
            this.ucSelectSizePanel80x120.Selected = false;
            this.ucSelectSizePanel80x120.SelectedBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(101)))), ((int)(((byte)(175)))));
            this.ucSelectSizePanel80x120.Size = new System.Drawing.Size(132, 166);
            this.ucSelectSizePanel80x120.TabIndex = 4;
            this.ucSelectSizePanel80x120.UserDefinedSize = new System.Drawing.Size(0, 0);
            this.ucSelectSizePanel80x120.SelectStateChanged += new System.EventHandler<Velraren.OnsiteClient.Views.EventArgs.SelectStateChangedEventArgs>(this.ucSelectSizePanel95x130_SelectStateChanged);
            // 
            // ucSelectSizePanelUserDefined
            // 
            this.ucSelectSizePanelUserDefined.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.ucSelectSizePanelUserDefined.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucSelectSizePanelUserDefined.BorderWidth = 2;
            this.ucSelectSizePanelUserDefined.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucSelectSizePanelUserDefined.Curvature = 5;
            this.ucSelectSizePanelUserDefined.CurveMode = Velraren.OnsiteClient.BaseControls.RoundPanel.CornerCurveMode.ALL;
            this.ucSelectSizePanelUserDefined.IsSupportUserDefined = true;
            this.ucSelectSizePanelUserDefined.Location = new System.Drawing.Point(583, 15);
            this.ucSelectSizePanelUserDefined.Margin = new System.Windows.Forms.Padding(10, 15, 0, 0);
            this.ucSelectSizePanelUserDefined.Name = "ucSelectSizePanelUserDefined";
            this.ucSelectSizePanelUserDefined.Opacity = 0;
            this.ucSelectSizePanelUserDefined.PageSize = new System.Drawing.Size(80, 120);
            this.ucSelectSizePanelUserDefined.Selected = false;
            this.ucSelectSizePanelUserDefined.SelectedBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(101)))), ((int)(((byte)(175)))));
            this.ucSelectSizePanelUserDefined.Size = new System.Drawing.Size(132, 166);
            this.ucSelectSizePanelUserDefined.TabIndex = 5;
            this.ucSelectSizePanelUserDefined.UserDefinedSize = new System.Drawing.Size(0, 0);
            this.ucSelectSizePanelUserDefined.UserDefinedSizeChanged += new System.EventHandler(this.ucSelectSizePanelUserDefined_UserDefinedSizeChanged);

            this.ucSelectSizePanelUserDefined.SelectStateChanged += new System.EventHandler<Velraren.OnsiteClient.Views.EventArgs.SelectStateChangedEventArgs>(this.ucSelectSizePanel95x130_SelectStateChanged);

            // 
            // UcAddOrUpdateBadgeTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanelAll);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcAddOrUpdateBadgeTemplate";
            this.Size = new System.Drawing.Size(880, 600);
            this.tableLayoutPanelAll.ResumeLayout(false);
            this.panelContainer.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPersonCode)).EndInit();
            this.autoPanel_account.ResumeLayout(false);
            this.autoPanel_account.PerformLayout();
            this.flowLayoutPanelSizeContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAll;
        private System.Windows.Forms.Panel panelContainer;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.PrintDialog printDialog;
        private BaseControls.AutoDrawBorderPanel panelMain;
        private System.Windows.Forms.Button btnToNext;
        private System.Windows.Forms.Label lblSelectSize;
        private BaseControls.AutoDrawBorderPanel autoPanel_account;
        private BaseControls.TipTextBox tbName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelSizeContainer;
        private PanelSelectSize ucSelectSizePanel95x130;
        private PanelSelectSize ucSelectSizePanel95x120;
        private PanelSelectSize ucSelectSizePanel85x120;
        private PanelSelectSize ucSelectSizePanel80x120;
        private PanelSelectSize ucSelectSizePanelUserDefined;
        private System.Windows.Forms.CheckBox cbIsPersonCode;
        private AForge.Controls.PictureBox pbPersonCode;
        private BaseControls.MouseEnterStyleExButton btnCancel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}
