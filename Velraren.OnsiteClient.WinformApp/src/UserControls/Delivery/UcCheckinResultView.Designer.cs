namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    partial class UcCheckinResultView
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
            this.picLoading = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.gif_checkin_loading;
            this.picLoading.Location = new System.Drawing.Point(382, 194);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(56, 62);
            this.picLoading.TabIndex = 0;
            this.picLoading.TabStop = false;
            this.picLoading.Click += new System.EventHandler(this.space_Click);
            // 
            // UcCheckinResultView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.picLoading);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcCheckinResultView";
            this.Size = new System.Drawing.Size(820, 450);
            this.Click += new System.EventHandler(this.space_Click);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox picLoading;
    }
}
