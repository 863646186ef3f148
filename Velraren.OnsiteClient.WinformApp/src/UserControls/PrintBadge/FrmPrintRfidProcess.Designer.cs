namespace Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
    partial class FrmPrintRfidProcess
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblAttendee = new System.Windows.Forms.Label();
            this.lblRfidCode = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(20, 20);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(320, 24);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "正在打印证件...";
            // 
            // lblAttendee
            // 
            this.lblAttendee.Location = new System.Drawing.Point(20, 54);
            this.lblAttendee.Name = "lblAttendee";
            this.lblAttendee.Size = new System.Drawing.Size(320, 24);
            this.lblAttendee.TabIndex = 1;
            // 
            // lblRfidCode
            // 
            this.lblRfidCode.Location = new System.Drawing.Point(20, 84);
            this.lblRfidCode.Name = "lblRfidCode";
            this.lblRfidCode.Size = new System.Drawing.Size(320, 24);
            this.lblRfidCode.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(256, 120);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 30);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // FrmPrintRfidProcess
            // 
            this.ClientSize = new System.Drawing.Size(360, 170);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblAttendee);
            this.Controls.Add(this.lblRfidCode);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FrmPrintRfidProcess";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblAttendee;
        private System.Windows.Forms.Label lblRfidCode;
        private System.Windows.Forms.Button btnCancel;
    }
}
