namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    partial class FrmDeliveringAttendeeItemsView
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnClose = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.dgvItems = new System.Windows.Forms.DataGridView();
            this.colSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemain = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnEnter = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.Location = new System.Drawing.Point(20, 16);
            this.lblTitle.Text = "核销商品";
            this.lblTitle.Name = "lblTitle";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_close;
            this.btnClose.Location = new System.Drawing.Point(566, 16);
            this.btnClose.Size = new System.Drawing.Size(14, 14);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.Name = "btnClose";
            // 
            // dgvItems
            // 
            this.dgvItems.AllowUserToAddRows = false;
            this.dgvItems.AllowUserToDeleteRows = false;
            this.dgvItems.AllowUserToResizeRows = false;
            this.dgvItems.BackgroundColor = System.Drawing.Color.White;
            this.dgvItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colSelect, this.colItemName, this.colRemain, this.colQuantity });
            this.dgvItems.Location = new System.Drawing.Point(20, 56);
            this.dgvItems.RowHeadersVisible = false;
            this.dgvItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvItems.Size = new System.Drawing.Size(560, 316);
            this.dgvItems.Name = "dgvItems";
            // 
            // colSelect
            // 
            this.colSelect.HeaderText = "";
            this.colSelect.Width = 40;
            this.colSelect.Name = "colSelect";
            // 
            // colItemName
            // 
            this.colItemName.HeaderText = "商品";
            this.colItemName.Width = 300;
            this.colItemName.ReadOnly = true;
            this.colItemName.Name = "colItemName";
            // 
            // colRemain
            // 
            this.colRemain.HeaderText = "未核销";
            this.colRemain.Width = 100;
            this.colRemain.ReadOnly = true;
            this.colRemain.Name = "colRemain";
            // 
            // colQuantity
            // 
            this.colQuantity.HeaderText = "本次核销";
            this.colQuantity.Width = 110;
            this.colQuantity.Name = "colQuantity";
            // 
            // btnEnter
            // 
            this.btnEnter.BackColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.btnEnter.ForeColor = System.Drawing.Color.White;
            this.btnEnter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnter.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnEnter.Location = new System.Drawing.Point(480, 390);
            this.btnEnter.Size = new System.Drawing.Size(100, 32);
            this.btnEnter.Text = "确定";
            this.btnEnter.UseVisualStyleBackColor = false;
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            this.btnEnter.Name = "btnEnter";
            // 
            // FrmDeliveringAttendeeItemsView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(600, 440);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "FrmDeliveringAttendeeItemsView";
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.dgvItems);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblTitle);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel btnClose;
        private System.Windows.Forms.DataGridView dgvItems;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRemain;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuantity;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnEnter;
    }
}
