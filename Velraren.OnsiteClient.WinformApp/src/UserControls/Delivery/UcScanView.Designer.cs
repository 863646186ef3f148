namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    partial class UcScanView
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
            this.panelInput = new System.Windows.Forms.Panel();
            this.tipTextBoxInput = new Velraren.OnsiteClient.BaseControls.TipTextBox();
            this.btnCheckin = new System.Windows.Forms.Button();
            this.rbIn = new System.Windows.Forms.RadioButton();
            this.rbOut = new System.Windows.Forms.RadioButton();
            this.ucCheckinResultView = new Velraren.OnsiteClient.WinformApp.UserControls.Delivery.UcCheckinResultView();
            this.panelInput.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelInput
            // 
            this.panelInput.Controls.Add(this.tipTextBoxInput);
            this.panelInput.Controls.Add(this.btnCheckin);
            this.panelInput.Controls.Add(this.rbIn);
            this.panelInput.Controls.Add(this.rbOut);
            this.panelInput.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelInput.Location = new System.Drawing.Point(0, 0);
            this.panelInput.Name = "panelInput";
            this.panelInput.Size = new System.Drawing.Size(820, 70);
            this.panelInput.TabIndex = 0;
            // 
            // tipTextBoxInput
            // 
            this.tipTextBoxInput.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.tipTextBoxInput.Location = new System.Drawing.Point(160, 20);
            this.tipTextBoxInput.Name = "tipTextBoxInput";
            this.tipTextBoxInput.Size = new System.Drawing.Size(400, 30);
            this.tipTextBoxInput.TabIndex = 0;
            this.tipTextBoxInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TipTextBoxInput_KeyDown);
            // 
            // btnCheckin
            // 
            this.btnCheckin.Location = new System.Drawing.Point(570, 19);
            this.btnCheckin.Name = "btnCheckin";
            this.btnCheckin.Size = new System.Drawing.Size(84, 30);
            this.btnCheckin.TabIndex = 1;
            this.btnCheckin.Click += new System.EventHandler(this.BtnCheckin_Click);
            // 
            // rbIn
            // 
            this.rbIn.AutoSize = true;
            this.rbIn.Checked = true;
            this.rbIn.Location = new System.Drawing.Point(20, 26);
            this.rbIn.Name = "rbIn";
            this.rbIn.TabIndex = 2;
            this.rbIn.TabStop = true;
            this.rbIn.Text = "进";
            // 
            // rbOut
            // 
            this.rbOut.AutoSize = true;
            this.rbOut.Location = new System.Drawing.Point(80, 26);
            this.rbOut.Name = "rbOut";
            this.rbOut.TabIndex = 3;
            this.rbOut.Text = "出";
            // 
            // ucCheckinResultView
            // 
            this.ucCheckinResultView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCheckinResultView.Location = new System.Drawing.Point(0, 70);
            this.ucCheckinResultView.Margin = new System.Windows.Forms.Padding(0);
            this.ucCheckinResultView.Name = "ucCheckinResultView";
            this.ucCheckinResultView.Size = new System.Drawing.Size(820, 450);
            this.ucCheckinResultView.TabIndex = 4;
            this.ucCheckinResultView.Visible = false;
            // 
            // UcScanView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ucCheckinResultView);
            this.Controls.Add(this.panelInput);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcScanView";
            this.Size = new System.Drawing.Size(820, 520);
            this.panelInput.ResumeLayout(false);
            this.panelInput.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelInput;
        public Velraren.OnsiteClient.BaseControls.TipTextBox tipTextBoxInput;
        private System.Windows.Forms.Button btnCheckin;
        private System.Windows.Forms.RadioButton rbIn;
        private System.Windows.Forms.RadioButton rbOut;
        private Velraren.OnsiteClient.WinformApp.UserControls.Delivery.UcCheckinResultView ucCheckinResultView;
    }
}
