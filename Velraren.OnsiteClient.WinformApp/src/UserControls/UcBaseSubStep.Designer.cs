namespace Velraren.OnsiteClient.WinformApp.UserControls
{
    partial class UcBaseSubStep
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
            this.SuspendLayout();
            // 
            // UcBaseSubStep
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "UcBaseSubStep";
            this.ResumeLayout(false);
        }
    }
}
