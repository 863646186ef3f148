namespace Velraren.OnsiteClient.WinformApp.UserControls.Attendees
{
    partial class FrmCreateOfflineAttendee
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblAttendeeType = new System.Windows.Forms.Label();
            this.cmbAttendeeType = new System.Windows.Forms.ComboBox();
            this.lblTicket = new System.Windows.Forms.Label();
            this.cmbTicket = new System.Windows.Forms.ComboBox();
            this.lblFullName = new System.Windows.Forms.Label();
            this.txtFullName = new System.Windows.Forms.TextBox();
            this.lblCount = new System.Windows.Forms.Label();
            this.numCount = new System.Windows.Forms.NumericUpDown();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numCount)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAttendeeType
            // 
            this.lblAttendeeType.AutoSize = true;
            this.lblAttendeeType.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAttendeeType.Location = new System.Drawing.Point(30, 34);
            this.lblAttendeeType.Name = "lblAttendeeType";
            this.lblAttendeeType.Text = "人群类别";
            // 
            // cmbAttendeeType
            // 
            this.cmbAttendeeType.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbAttendeeType.Location = new System.Drawing.Point(130, 30);
            this.cmbAttendeeType.Name = "cmbAttendeeType";
            this.cmbAttendeeType.Size = new System.Drawing.Size(260, 28);
            this.cmbAttendeeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblTicket
            // 
            this.lblTicket.AutoSize = true;
            this.lblTicket.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTicket.Location = new System.Drawing.Point(30, 84);
            this.lblTicket.Name = "lblTicket";
            this.lblTicket.Text = "门票";
            // 
            // cmbTicket
            // 
            this.cmbTicket.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbTicket.Location = new System.Drawing.Point(130, 80);
            this.cmbTicket.Name = "cmbTicket";
            this.cmbTicket.Size = new System.Drawing.Size(260, 28);
            this.cmbTicket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblFullName
            // 
            this.lblFullName.AutoSize = true;
            this.lblFullName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFullName.Location = new System.Drawing.Point(30, 134);
            this.lblFullName.Name = "lblFullName";
            this.lblFullName.Text = "姓名";
            // 
            // txtFullName
            // 
            this.txtFullName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtFullName.Location = new System.Drawing.Point(130, 130);
            this.txtFullName.Name = "txtFullName";
            this.txtFullName.Size = new System.Drawing.Size(260, 28);
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCount.Location = new System.Drawing.Point(30, 184);
            this.lblCount.Name = "lblCount";
            this.lblCount.Text = "生成数量";
            // 
            // numCount
            // 
            this.numCount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.numCount.Location = new System.Drawing.Point(130, 180);
            this.numCount.Name = "numCount";
            this.numCount.Size = new System.Drawing.Size(260, 28);
            this.cmbAttendeeType.SelectedIndexChanged += new System.EventHandler(this.cmbAttendeeType_SelectedIndexChanged);
            this.numCount.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(130, 240);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(120, 36);
            this.btnOk.Text = "确定";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(270, 240);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 36);
            this.btnCancel.Text = "取消";
            // 
            // FrmCreateOfflineAttendee
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(430, 300);
            this.Controls.Add(this.lblAttendeeType);
            this.Controls.Add(this.cmbAttendeeType);
            this.Controls.Add(this.lblTicket);
            this.Controls.Add(this.cmbTicket);
            this.Controls.Add(this.lblFullName);
            this.Controls.Add(this.txtFullName);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.numCount);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Name = "FrmCreateOfflineAttendee";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新建参会人";
            ((System.ComponentModel.ISupportInitialize)(this.numCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblAttendeeType;
        private System.Windows.Forms.ComboBox cmbAttendeeType;
        private System.Windows.Forms.Label lblTicket;
        private System.Windows.Forms.ComboBox cmbTicket;
        private System.Windows.Forms.Label lblFullName;
        private System.Windows.Forms.TextBox txtFullName;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.NumericUpDown numCount;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
