namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    partial class UcCheckinNotFoundView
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
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnContinue = new System.Windows.Forms.Button();
            this.lkImproveAttendee = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.lblTitle.Location = new System.Drawing.Point(210, 100);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(400, 40);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.Click += new System.EventHandler(this.space_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblMessage.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblMessage.Location = new System.Drawing.Point(160, 150);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(500, 30);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMessage.Click += new System.EventHandler(this.space_Click);
            // 
            // btnContinue
            // 
            this.btnContinue.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnContinue.Location = new System.Drawing.Point(350, 200);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(120, 36);
            this.btnContinue.TabIndex = 2;
            this.btnContinue.Click += new System.EventHandler(this.BtnContinue_Click);
            // 
            // lkImproveAttendee
            // 
            this.lkImproveAttendee.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lkImproveAttendee.Location = new System.Drawing.Point(350, 250);
            this.lkImproveAttendee.Name = "lkImproveAttendee";
            this.lkImproveAttendee.Size = new System.Drawing.Size(120, 24);
            this.lkImproveAttendee.TabIndex = 3;
            this.lkImproveAttendee.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lkImproveAttendee.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LkImproveAttendee_LinkClicked);
            // 
            // UcCheckinNotFoundView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnContinue);
            this.Controls.Add(this.lkImproveAttendee);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcCheckinNotFoundView";
            this.Size = new System.Drawing.Size(820, 450);
            this.Click += new System.EventHandler(this.space_Click);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnContinue;
        private System.Windows.Forms.LinkLabel lkImproveAttendee;
    }
}
