namespace Velraren.OnsiteClient.WinformApp.UserControls.DeviceManager
{
    partial class UcDeviceGateView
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnAdd = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.btnDelete = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.dgvGates = new System.Windows.Forms.DataGridView();
            this.colGateName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(30, 20);
            this.lblTitle.Name = "lblTitle";
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.btnAdd.ForeColor = System.Drawing.Color.White;
            this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAdd.Location = new System.Drawing.Point(440, 16);
            this.btnAdd.Size = new System.Drawing.Size(100, 32);
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnAdd.Name = "btnAdd";
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.White;
            this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDelete.Location = new System.Drawing.Point(550, 16);
            this.btnDelete.Size = new System.Drawing.Size(100, 32);
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnDelete.Name = "btnDelete";
            // 
            // dgvGates
            // 
            this.dgvGates.AllowUserToAddRows = false;
            this.dgvGates.AllowUserToDeleteRows = false;
            this.dgvGates.BackgroundColor = System.Drawing.Color.White;
            this.dgvGates.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvGates.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colGateName, this.colAddress, this.colStatus });
            this.dgvGates.Location = new System.Drawing.Point(30, 64);
            this.dgvGates.MultiSelect = false;
            this.dgvGates.ReadOnly = true;
            this.dgvGates.RowHeadersVisible = false;
            this.dgvGates.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGates.Size = new System.Drawing.Size(620, 420);
            this.dgvGates.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGates_CellDoubleClick);
            this.dgvGates.Name = "dgvGates";
            // 
            // colGateName
            // 
            this.colGateName.HeaderText = "名称";
            this.colGateName.Width = 200;
            this.colGateName.Name = "colGateName";
            // 
            // colAddress
            // 
            this.colAddress.HeaderText = "地址";
            this.colAddress.Width = 220;
            this.colAddress.Name = "colAddress";
            // 
            // colStatus
            // 
            this.colStatus.HeaderText = "状态";
            this.colStatus.Width = 140;
            this.colStatus.Name = "colStatus";
            // 
            // UcDeviceGateView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Size = new System.Drawing.Size(680, 510);
            this.Name = "UcDeviceGateView";
            this.Controls.Add(this.dgvGates);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lblTitle);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnAdd;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton btnDelete;
        private System.Windows.Forms.DataGridView dgvGates;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGateName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
    }
}
