namespace Velraren.OnsiteClient.WinformApp.UserControls
{
    partial class UcPageMove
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
	/// 设计器支持所需的方法 - 不要
	/// 使用代码编辑器修改此方法的内容。
	/// </summary>
	private void InitializeComponent()
        {
            this.lblPageIndex = new System.Windows.Forms.Label();
            this.lblGotoPage = new System.Windows.Forms.Label();
            this.tbGoto = new System.Windows.Forms.TextBox();
            this.lblItemsPerPage = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnGotoPage = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.cbPageSize = new Velraren.OnsiteClient.BaseControls.ComboBoxEx();
            this.btnLast = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.btnNext = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.btnPrev = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.btnFirst = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.autoDrawBorderPanel1 = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.flowLayoutPanel2.SuspendLayout();
            this.autoDrawBorderPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPageIndex
            // 
            this.lblPageIndex.AutoSize = true;
            this.lblPageIndex.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPageIndex.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(96)))), ((int)(((byte)(107)))));
            this.lblPageIndex.Location = new System.Drawing.Point(208, 6);
            this.lblPageIndex.Name = "lblPageIndex";
            this.lblPageIndex.Size = new System.Drawing.Size(67, 17);
            this.lblPageIndex.TabIndex = 17;
            this.lblPageIndex.Text = "第10000页";
            // 
            // lblGotoPage
            // 
            this.lblGotoPage.AccessibleName = "转到";
            this.lblGotoPage.AutoSize = true;
            this.lblGotoPage.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblGotoPage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(96)))), ((int)(((byte)(107)))));
            this.lblGotoPage.Location = new System.Drawing.Point(3, 7);
            this.lblGotoPage.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lblGotoPage.Name = "lblGotoPage";
            this.lblGotoPage.Size = new System.Drawing.Size(32, 17);
            this.lblGotoPage.TabIndex = 22;
            this.lblGotoPage.Text = "转到";
            // 
            // tbGoto
            // 
            this.tbGoto.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbGoto.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbGoto.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(96)))), ((int)(((byte)(107)))));
            this.tbGoto.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tbGoto.Location = new System.Drawing.Point(6, 6);
            this.tbGoto.Name = "tbGoto";
            this.tbGoto.Size = new System.Drawing.Size(45, 16);
            this.tbGoto.TabIndex = 24;
            this.tbGoto.Text = "10000";
            this.tbGoto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGoto_KeyPress);
            // 
            // lblItemsPerPage
            // 
            this.lblItemsPerPage.AccessibleName = "条";
            this.lblItemsPerPage.AutoSize = true;
            this.lblItemsPerPage.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblItemsPerPage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(96)))), ((int)(((byte)(107)))));
            this.lblItemsPerPage.Location = new System.Drawing.Point(76, 6);
            this.lblItemsPerPage.Name = "lblItemsPerPage";
            this.lblItemsPerPage.Size = new System.Drawing.Size(37, 17);
            this.lblItemsPerPage.TabIndex = 25;
            this.lblItemsPerPage.Text = "条/页";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.lblGotoPage);
            this.flowLayoutPanel2.Controls.Add(this.autoDrawBorderPanel1);
            this.flowLayoutPanel2.Controls.Add(this.btnGotoPage);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(339, 0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(191, 29);
            this.flowLayoutPanel2.TabIndex = 29;
            // 
            // btnGotoPage
            // 
            this.btnGotoPage.AccessibleName = "确定";
            this.btnGotoPage.ActionBehavior = null;
            this.btnGotoPage.ActionDataType = null;
            this.btnGotoPage.ActionDescription = null;
            this.btnGotoPage.ActionName = null;
            this.btnGotoPage.AutoSize = true;
            this.btnGotoPage.BackColor = System.Drawing.Color.Silver;
            this.btnGotoPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnGotoPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGotoPage.FlatAppearance.BorderSize = 0;
            this.btnGotoPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGotoPage.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnGotoPage.ForeColor = System.Drawing.Color.White;
            this.btnGotoPage.IsOnlineOperation = false;
            this.btnGotoPage.Location = new System.Drawing.Point(102, 0);
            this.btnGotoPage.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnGotoPage.MouseEnterBackColor = System.Drawing.Color.Silver;
            this.btnGotoPage.MouseEnterBackgroundImage = null;
            this.btnGotoPage.MouseEnterFont = null;
            this.btnGotoPage.MouseEnterForeColor = System.Drawing.Color.White;
            this.btnGotoPage.Name = "btnGotoPage";
            this.btnGotoPage.NotSupportBackgroundImage = null;
            this.btnGotoPage.NotSupportFont = null;
            this.btnGotoPage.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnGotoPage.NotSupportLanClientModel = false;
            this.btnGotoPage.NotSupportOfflineModel = false;
            this.btnGotoPage.NotSupportPartialClientModel = false;
            this.btnGotoPage.Selectable = false;
            this.btnGotoPage.Size = new System.Drawing.Size(64, 27);
            this.btnGotoPage.TabIndex = 23;
            this.btnGotoPage.Text = "Confirm";
            this.btnGotoPage.ToolTipText = null;
            this.btnGotoPage.UseVisualStyleBackColor = false;
            this.btnGotoPage.Click += new System.EventHandler(this.btnGotoPage_Click);
            // 
            // cbPageSize
            // 
            this.cbPageSize.AllowMouseWheel = true;
            this.cbPageSize.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.cbPageSize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbPageSize.DownButtonColor = System.Drawing.Color.Black;
            this.cbPageSize.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbPageSize.DropDownButtonBackColor = System.Drawing.Color.White;
            this.cbPageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPageSize.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbPageSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(96)))), ((int)(((byte)(107)))));
            this.cbPageSize.FormattingEnabled = true;
            this.cbPageSize.ItemHeight = 17;
            this.cbPageSize.Items.AddRange(new object[] {
            "10",
            "20",
            "50",
            "100",
            "200",
            "500",
            "1000"});
            this.cbPageSize.Location = new System.Drawing.Point(15, 3);
            this.cbPageSize.Margin = new System.Windows.Forms.Padding(0);
            this.cbPageSize.Name = "cbPageSize";
            this.cbPageSize.Size = new System.Drawing.Size(60, 23);
            this.cbPageSize.TabIndex = 27;
            this.cbPageSize.SelectedIndexChanged += new System.EventHandler(this.cbPageSize_SelectedIndexChanged);
            // 
            // btnLast
            // 
            this.btnLast.ActionBehavior = null;
            this.btnLast.ActionDataType = null;
            this.btnLast.ActionDescription = null;
            this.btnLast.ActionName = null;
            this.btnLast.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnLast.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLast.FlatAppearance.BorderSize = 0;
            this.btnLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLast.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLast.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(96)))), ((int)(((byte)(107)))));
            this.btnLast.IsOnlineOperation = false;
            this.btnLast.Location = new System.Drawing.Point(306, 1);
            this.btnLast.Margin = new System.Windows.Forms.Padding(0);
            this.btnLast.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnLast.MouseEnterBackgroundImage = null;
            this.btnLast.MouseEnterFont = null;
            this.btnLast.MouseEnterForeColor = System.Drawing.Color.White;
            this.btnLast.Name = "btnLast";
            this.btnLast.NotSupportBackgroundImage = null;
            this.btnLast.NotSupportFont = null;
            this.btnLast.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnLast.NotSupportLanClientModel = false;
            this.btnLast.NotSupportOfflineModel = false;
            this.btnLast.NotSupportPartialClientModel = false;
            this.btnLast.Selectable = false;
            this.btnLast.Size = new System.Drawing.Size(30, 28);
            this.btnLast.TabIndex = 16;
            this.btnLast.Text = ">|";
            this.btnLast.ToolTipText = null;
            this.btnLast.UseVisualStyleBackColor = true;
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // btnNext
            // 
            this.btnNext.ActionBehavior = null;
            this.btnNext.ActionDataType = null;
            this.btnNext.ActionDescription = null;
            this.btnNext.ActionName = null;
            this.btnNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(96)))), ((int)(((byte)(107)))));
            this.btnNext.IsOnlineOperation = false;
            this.btnNext.Location = new System.Drawing.Point(275, 1);
            this.btnNext.Margin = new System.Windows.Forms.Padding(0);
            this.btnNext.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnNext.MouseEnterBackgroundImage = null;
            this.btnNext.MouseEnterFont = null;
            this.btnNext.MouseEnterForeColor = System.Drawing.Color.White;
            this.btnNext.Name = "btnNext";
            this.btnNext.NotSupportBackgroundImage = null;
            this.btnNext.NotSupportFont = null;
            this.btnNext.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnNext.NotSupportLanClientModel = false;
            this.btnNext.NotSupportOfflineModel = false;
            this.btnNext.NotSupportPartialClientModel = false;
            this.btnNext.Selectable = false;
            this.btnNext.Size = new System.Drawing.Size(30, 28);
            this.btnNext.TabIndex = 15;
            this.btnNext.Text = ">>";
            this.btnNext.ToolTipText = null;
            this.btnNext.UseVisualStyleBackColor = true;
            // 
            // btnPrev
            // 
            this.btnPrev.ActionBehavior = null;
            this.btnPrev.ActionDataType = null;
            this.btnPrev.ActionDescription = null;
            this.btnPrev.ActionName = null;
            this.btnPrev.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPrev.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrev.FlatAppearance.BorderSize = 0;
            this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrev.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrev.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(96)))), ((int)(((byte)(107)))));
            this.btnPrev.IsOnlineOperation = false;
            this.btnPrev.Location = new System.Drawing.Point(176, 1);
            this.btnPrev.Margin = new System.Windows.Forms.Padding(0);
            this.btnPrev.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnPrev.MouseEnterBackgroundImage = null;
            this.btnPrev.MouseEnterFont = null;
            this.btnPrev.MouseEnterForeColor = System.Drawing.Color.White;
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.NotSupportBackgroundImage = null;
            this.btnPrev.NotSupportFont = null;
            this.btnPrev.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnPrev.NotSupportLanClientModel = false;
            this.btnPrev.NotSupportOfflineModel = false;
            this.btnPrev.NotSupportPartialClientModel = false;
            this.btnPrev.Selectable = false;
            this.btnPrev.Size = new System.Drawing.Size(30, 28);
            this.btnPrev.TabIndex = 14;
            this.btnPrev.Text = "<<";
            this.btnPrev.ToolTipText = null;
            this.btnPrev.UseVisualStyleBackColor = true;
            // 
            // btnFirst
            // 
            this.btnFirst.ActionBehavior = null;
            this.btnFirst.ActionDataType = null;
            this.btnFirst.ActionDescription = null;
            this.btnFirst.ActionName = null;
            this.btnFirst.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnFirst.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFirst.FlatAppearance.BorderSize = 0;
            this.btnFirst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFirst.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFirst.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(96)))), ((int)(((byte)(107)))));
            this.btnFirst.IsOnlineOperation = false;
            this.btnFirst.Location = new System.Drawing.Point(145, 1);
            this.btnFirst.Margin = new System.Windows.Forms.Padding(0);
            this.btnFirst.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnFirst.MouseEnterBackgroundImage = null;
            this.btnFirst.MouseEnterFont = null;
            this.btnFirst.MouseEnterForeColor = System.Drawing.Color.White;
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.NotSupportBackgroundImage = null;
            this.btnFirst.NotSupportFont = null;
            this.btnFirst.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnFirst.NotSupportLanClientModel = false;
            this.btnFirst.NotSupportOfflineModel = false;
            this.btnFirst.NotSupportPartialClientModel = false;
            this.btnFirst.Selectable = false;
            this.btnFirst.Size = new System.Drawing.Size(30, 28);
            this.btnFirst.TabIndex = 13;
            this.btnFirst.Text = "|<";
            this.btnFirst.ToolTipText = null;
            this.btnFirst.UseVisualStyleBackColor = true;
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // autoDrawBorderPanel1
            // 
            this.autoDrawBorderPanel1.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.autoDrawBorderPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.autoDrawBorderPanel1.BorderType = Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Top | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Bottom | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Left | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Right;
            this.autoDrawBorderPanel1.Controls.Add(this.tbGoto);
            this.autoDrawBorderPanel1.Location = new System.Drawing.Point(38, 0);
            this.autoDrawBorderPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.autoDrawBorderPanel1.Name = "autoDrawBorderPanel1";
            this.autoDrawBorderPanel1.Size = new System.Drawing.Size(59, 27);
            this.autoDrawBorderPanel1.TabIndex = 25;
            this.autoDrawBorderPanel1.ViewImage = null;
            this.autoDrawBorderPanel1.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // UcPageMove
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.flowLayoutPanel2);
            this.Controls.Add(this.cbPageSize);
            this.Controls.Add(this.lblItemsPerPage);
            this.Controls.Add(this.lblPageIndex);
            this.Controls.Add(this.btnLast);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnFirst);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcPageMove";
            this.Size = new System.Drawing.Size(547, 31);
            this.Load += new System.EventHandler(this.UcPageMove_Load);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.autoDrawBorderPanel1.ResumeLayout(false);
            this.autoDrawBorderPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lblPageIndex;
        private BaseControls.MouseEnterStyleExButton btnLast;
        private BaseControls.MouseEnterStyleExButton btnNext;
        private BaseControls.MouseEnterStyleExButton btnPrev;
        private BaseControls.MouseEnterStyleExButton btnFirst;
        private System.Windows.Forms.Label lblGotoPage;
        private BaseControls.MouseEnterStyleExButton btnGotoPage;
        private System.Windows.Forms.TextBox tbGoto;
        private System.Windows.Forms.Label lblItemsPerPage;
        private BaseControls.ComboBoxEx cbPageSize;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private BaseControls.AutoDrawBorderPanel autoDrawBorderPanel1;
    }
}
