namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    partial class UcCheckinFoundMultipleView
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
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnContinue = new System.Windows.Forms.Button();
            this.lkSearchOnline = new System.Windows.Forms.LinkLabel();
            this.dgvAttendees = new System.Windows.Forms.DataGridView();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAttendees)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.lblStatus);
            this.panelTop.Controls.Add(this.btnContinue);
            this.panelTop.Controls.Add(this.lkSearchOnline);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(820, 50);
            this.panelTop.TabIndex = 0;
            this.panelTop.Click += new System.EventHandler(this.space_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblStatus.Location = new System.Drawing.Point(20, 15);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Click += new System.EventHandler(this.space_Click);
            // 
            // btnContinue
            // 
            this.btnContinue.Location = new System.Drawing.Point(480, 9);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(110, 32);
            this.btnContinue.TabIndex = 1;
            this.btnContinue.Click += new System.EventHandler(this.BtnContinue_Click);
            // 
            // lkSearchOnline
            // 
            this.lkSearchOnline.AutoSize = true;
            this.lkSearchOnline.Location = new System.Drawing.Point(610, 17);
            this.lkSearchOnline.Name = "lkSearchOnline";
            this.lkSearchOnline.TabIndex = 2;
            this.lkSearchOnline.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LkSearchOnline_LinkClicked);
            // 
            // dgvAttendees
            // 
            this.dgvAttendees.AllowUserToAddRows = false;
            this.dgvAttendees.AllowUserToDeleteRows = false;
            this.dgvAttendees.BackgroundColor = System.Drawing.Color.White;
            this.dgvAttendees.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAttendees.Name = "dgvAttendees";
            this.dgvAttendees.ReadOnly = true;
            this.dgvAttendees.RowHeadersVisible = false;
            this.dgvAttendees.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAttendees.TabIndex = 1;
            this.dgvAttendees.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvAttendees_CellContentClick);
            // 
            // UcCheckinFoundMultipleView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.dgvAttendees);
            this.Controls.Add(this.panelTop);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcCheckinFoundMultipleView";
            this.Size = new System.Drawing.Size(820, 450);
            this.Click += new System.EventHandler(this.space_Click);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAttendees)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnContinue;
        private System.Windows.Forms.LinkLabel lkSearchOnline;
        private System.Windows.Forms.DataGridView dgvAttendees;
    }
}
