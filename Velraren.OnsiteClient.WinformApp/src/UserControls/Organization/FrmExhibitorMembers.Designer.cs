namespace Velraren.OnsiteClient.WinformApp.UserControls.Organization
{
    partial class FrmExhibitorMembers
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
            this.SuspendLayout();
            // 
            // FrmExhibitorMembers
            // 
            this.ClientSize = new System.Drawing.Size(1100, 680);
            this.Name = "FrmExhibitorMembers";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
