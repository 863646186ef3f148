namespace Velraren.OnsiteClient.WinformApp.UserControls.Attendees
{
    partial class FrmBatchCheckinSeletCheckinPoint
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBatchCheckinSeletCheckinPoint));
            this.btnClose = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.lblTitle = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.lblSelectCheckinPoint = new System.Windows.Forms.Label();
            this.lblSelectDirection = new System.Windows.Forms.Label();
            this.btnEnter = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.autoDrawBorderPanel2 = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.cmbDirection = new System.Windows.Forms.ComboBox();
            this.dv = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblShowSelect = new System.Windows.Forms.Label();
            this.autoPanel = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.txtCheckinPoint = new Velraren.OnsiteClient.BaseControls.TipTextBox();
            this.btnCancele = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.autoDrawBorderPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dv)).BeginInit();
            this.autoPanel.SuspendLayout();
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
            this.btnClose.Location = new System.Drawing.Point(561, 14);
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
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.IsOnlineOperation = false;
            this.lblTitle.Location = new System.Drawing.Point(20, 12);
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
            this.lblTitle.Size = new System.Drawing.Size(65, 20);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "批量签到";
            this.lblTitle.ToolTipText = null;
            this.lblTitle.Click += new System.EventHandler(this.click_Space);
            // 
            // lblSelectCheckinPoint
            // 
            this.lblSelectCheckinPoint.AutoSize = true;
            this.lblSelectCheckinPoint.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblSelectCheckinPoint.Location = new System.Drawing.Point(54, 66);
            this.lblSelectCheckinPoint.Name = "lblSelectCheckinPoint";
            this.lblSelectCheckinPoint.Size = new System.Drawing.Size(163, 19);
            this.lblSelectCheckinPoint.TabIndex = 6;
            this.lblSelectCheckinPoint.Text = "请选择需要签到的签到点";
            // 
            // lblSelectDirection
            // 
            this.lblSelectDirection.AutoSize = true;
            this.lblSelectDirection.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblSelectDirection.Location = new System.Drawing.Point(54, 154);
            this.lblSelectDirection.Name = "lblSelectDirection";
            this.lblSelectDirection.Size = new System.Drawing.Size(107, 19);
            this.lblSelectDirection.TabIndex = 7;
            this.lblSelectDirection.Text = "请选择签到方向";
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
            this.btnEnter.Location = new System.Drawing.Point(504, 327);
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
            this.btnEnter.Size = new System.Drawing.Size(84, 32);
            this.btnEnter.TabIndex = 8;
            this.btnEnter.Text = "确定";
            this.btnEnter.ToolTipText = null;
            this.btnEnter.UseVisualStyleBackColor = false;
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // autoDrawBorderPanel2
            // 
            this.autoDrawBorderPanel2.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.autoDrawBorderPanel2.BackColor = System.Drawing.Color.Transparent;
            this.autoDrawBorderPanel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.autoDrawBorderPanel2.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.autoDrawBorderPanel2.BorderType = ((Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType)((((Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Left | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Top) 
            | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Right) 
            | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Bottom)));
            this.autoDrawBorderPanel2.Controls.Add(this.cmbDirection);
            this.autoDrawBorderPanel2.Location = new System.Drawing.Point(86, 182);
            this.autoDrawBorderPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.autoDrawBorderPanel2.Name = "autoDrawBorderPanel2";
            this.autoDrawBorderPanel2.Size = new System.Drawing.Size(480, 36);
            this.autoDrawBorderPanel2.TabIndex = 109;
            this.autoDrawBorderPanel2.ViewImage = null;
            this.autoDrawBorderPanel2.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // cmbDirection
            // 
            this.cmbDirection.BackColor = System.Drawing.Color.White;
            this.cmbDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDirection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbDirection.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cmbDirection.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbDirection.FormattingEnabled = true;
            this.cmbDirection.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.cmbDirection.Location = new System.Drawing.Point(4, 4);
            this.cmbDirection.Margin = new System.Windows.Forms.Padding(0);
            this.cmbDirection.Name = "cmbDirection";
            this.cmbDirection.Size = new System.Drawing.Size(465, 28);
            this.cmbDirection.TabIndex = 0;
            this.cmbDirection.Click += new System.EventHandler(this.click_Space);
            // 
            // dv
            // 
            this.dv.AllowUserToAddRows = false;
            this.dv.AllowUserToDeleteRows = false;
            this.dv.AllowUserToResizeColumns = false;
            this.dv.AllowUserToResizeRows = false;
            this.dv.BackgroundColor = System.Drawing.Color.White;
            this.dv.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dv.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dv.ColumnHeadersVisible = false;
            this.dv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colType});
            this.dv.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dv.GridColor = System.Drawing.Color.White;
            this.dv.Location = new System.Drawing.Point(-101, 268);
            this.dv.Margin = new System.Windows.Forms.Padding(0);
            this.dv.MultiSelect = false;
            this.dv.Name = "dv";
            this.dv.ReadOnly = true;
            this.dv.RowHeadersVisible = false;
            this.dv.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dv.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dv.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dv.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.White;
            this.dv.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dv.RowTemplate.Height = 23;
            this.dv.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dv.Size = new System.Drawing.Size(480, 180);
            this.dv.TabIndex = 111;
            this.dv.Visible = false;
            this.dv.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dv_CellClick);
            this.dv.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dv_CellMouseEnter);
            this.dv.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dv_CellMouseLeave);
            // 
            // colName
            // 
            this.colName.HeaderText = "签到点名称";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Width = 370;
            // 
            // colType
            // 
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.colType.DefaultCellStyle = dataGridViewCellStyle1;
            this.colType.HeaderText = "类型";
            this.colType.Name = "colType";
            this.colType.ReadOnly = true;
            // 
            // lblShowSelect
            // 
            this.lblShowSelect.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_dropdown;
            this.lblShowSelect.Location = new System.Drawing.Point(455, 12);
            this.lblShowSelect.Margin = new System.Windows.Forms.Padding(0);
            this.lblShowSelect.Name = "lblShowSelect";
            this.lblShowSelect.Size = new System.Drawing.Size(14, 14);
            this.lblShowSelect.TabIndex = 2;
            this.lblShowSelect.Click += new System.EventHandler(this.lblShowSelect_Click);
            // 
            // autoPanel
            // 
            this.autoPanel.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.autoPanel.BackColor = System.Drawing.Color.Transparent;
            this.autoPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.autoPanel.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.autoPanel.BorderType = ((Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType)((((Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Left | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Top) 
            | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Right) 
            | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Bottom)));
            this.autoPanel.Controls.Add(this.txtCheckinPoint);
            this.autoPanel.Controls.Add(this.lblShowSelect);
            this.autoPanel.Location = new System.Drawing.Point(86, 94);
            this.autoPanel.Margin = new System.Windows.Forms.Padding(0);
            this.autoPanel.Name = "autoPanel";
            this.autoPanel.Size = new System.Drawing.Size(480, 36);
            this.autoPanel.TabIndex = 112;
            this.autoPanel.ViewImage = null;
            this.autoPanel.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtCheckinPoint
            // 
            this.txtCheckinPoint.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtCheckinPoint.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtCheckinPoint.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCheckinPoint.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.txtCheckinPoint.ForeColor = System.Drawing.Color.FromArgb(49, 50, 57);
            this.txtCheckinPoint.Location = new System.Drawing.Point(9, 7);
            this.txtCheckinPoint.Margin = new System.Windows.Forms.Padding(0);
            this.txtCheckinPoint.MaxLength = 20;
            this.txtCheckinPoint.Name = "txtCheckinPoint";
            this.txtCheckinPoint.ShowBorder = false;
            this.txtCheckinPoint.Size = new System.Drawing.Size(429, 19);
            this.txtCheckinPoint.TabIndex = 0;
            this.txtCheckinPoint.TipColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.txtCheckinPoint.TipFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.txtCheckinPoint.TipText = "";
            this.txtCheckinPoint.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtCheckinPoint_MouseClick);
            this.txtCheckinPoint.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCheckinPoint_KeyUp);
            // 
            // btnCancele
            // 
            this.btnCancele.ActionBehavior = null;
            this.btnCancele.ActionDataType = null;
            this.btnCancele.ActionDescription = null;
            this.btnCancele.ActionName = null;
            this.btnCancele.BackColor = System.Drawing.Color.White;
            this.btnCancele.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancele.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.btnCancele.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnCancele.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnCancele.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancele.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancele.ForeColor = System.Drawing.Color.Black;
            this.btnCancele.IsOnlineOperation = false;
            this.btnCancele.Location = new System.Drawing.Point(403, 327);
            this.btnCancele.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnCancele.MouseEnterBackgroundImage = null;
            this.btnCancele.MouseEnterFont = null;
            this.btnCancele.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnCancele.Name = "btnCancele";
            this.btnCancele.NotSupportBackgroundImage = null;
            this.btnCancele.NotSupportFont = null;
            this.btnCancele.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnCancele.NotSupportLanClientModel = false;
            this.btnCancele.NotSupportOfflineModel = false;
            this.btnCancele.NotSupportPartialClientModel = false;
            this.btnCancele.Selectable = false;
            this.btnCancele.Size = new System.Drawing.Size(84, 32);
            this.btnCancele.TabIndex = 116;
            this.btnCancele.Text = "取消";
            this.btnCancele.ToolTipText = null;
            this.btnCancele.UseVisualStyleBackColor = false;
            this.btnCancele.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmBatchCheckinSeletCheckinPoint
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(600, 371);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancele);
            this.Controls.Add(this.dv);
            this.Controls.Add(this.autoPanel);
            this.Controls.Add(this.autoDrawBorderPanel2);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.lblSelectDirection);
            this.Controls.Add(this.lblSelectCheckinPoint);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmBatchCheckinSeletCheckinPoint";
            this.ShadowStyleImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.bg_shadow_narrow;
            this.ShadowThickness = 7;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "\r\n批量签到";
            this.Load += new System.EventHandler(this.FrmBatchCheckinSeletCheckinPoint_Load);
            this.Shown += new System.EventHandler(this.FrmBatchCheckinSeletCheckinPoint_Shown);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.click_Space);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmBatchCheckinSeletCheckinPoint_MouseDown);
            this.autoDrawBorderPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dv)).EndInit();
            this.autoPanel.ResumeLayout(false);
            this.autoPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel btnClose;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel lblTitle;
        private System.Windows.Forms.Label lblSelectCheckinPoint;
        private System.Windows.Forms.Label lblSelectDirection;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnEnter;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel autoDrawBorderPanel2;
        private System.Windows.Forms.ComboBox cmbDirection;
        private System.Windows.Forms.DataGridView dv;
        private System.Windows.Forms.Label lblShowSelect;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel autoPanel;
        private Velraren.OnsiteClient.BaseControls.TipTextBox txtCheckinPoint;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colType;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnCancele;
    }
}
