namespace Velraren.OnsiteClient.WinformApp.UserControls.ExternalScreen
{
    partial class UcScreenTemplateContainer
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tabControl = new Velraren.OnsiteClient.BaseControls.TabControlEx();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tabControl.InactiveItemBackColor = System.Drawing.Color.Transparent;
            this.tabControl.IsBottomHighlight = true;
            this.tabControl.ItemSize = new System.Drawing.Size(120, 48);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedItemBackColor = System.Drawing.Color.Transparent;
            this.tabControl.SelectedItemForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(34)))), ((int)(((byte)(44)))));
            this.tabControl.SelectedItemHighlightHeight = 3;
            this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            // 
            // UcScreenTemplateContainer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tabControl);
            this.Name = "UcScreenTemplateContainer";
            this.Size = new System.Drawing.Size(1024, 604);
            this.ResumeLayout(false);
        }

        #endregion

        private Velraren.OnsiteClient.BaseControls.TabControlEx tabControl;
    }
}
