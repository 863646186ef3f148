namespace Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints
{
    partial class UcSearchInput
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
            this.ttbSearch = new Velraren.OnsiteClient.BaseControls.TipTextBox();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.picIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // ttbSearch
            // 
            this.ttbSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ttbSearch.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ttbSearch.Location = new System.Drawing.Point(29, 5);
            this.ttbSearch.Name = "ttbSearch";
            this.ttbSearch.ShowBorder = false;
            this.ttbSearch.Size = new System.Drawing.Size(72, 19);
            this.ttbSearch.TabIndex = 6;
            this.ttbSearch.TipColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.ttbSearch.TipFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ttbSearch.TipText = "";
            this.ttbSearch.TextChanged += new System.EventHandler(this.ttbSearch_TextChanged);
            this.ttbSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TtbSearch_KeyPress);
            // 
            // picClose
            // 
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_clear;
            this.picClose.Location = new System.Drawing.Point(123, 10);
            this.picClose.Margin = new System.Windows.Forms.Padding(0);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(10, 10);
            this.picClose.TabIndex = 7;
            this.picClose.TabStop = false;
            this.picClose.Visible = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // picIcon
            // 
            this.picIcon.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_search;
            this.picIcon.Location = new System.Drawing.Point(10, 8);
            this.picIcon.Margin = new System.Windows.Forms.Padding(0);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(14, 14);
            this.picIcon.TabIndex = 0;
            this.picIcon.TabStop = false;
            this.picIcon.Click += new System.EventHandler(this.PicIcon_Click);
            // 
            // UcSearchInput
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.picClose);
            this.Controls.Add(this.ttbSearch);
            this.Controls.Add(this.picIcon);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcSearchInput";
            this.Size = new System.Drawing.Size(140, 30);
            this.Load += new System.EventHandler(this.UcSearchInput_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox picIcon;
        private Velraren.OnsiteClient.BaseControls.TipTextBox ttbSearch;
        private System.Windows.Forms.PictureBox picClose;
    }
}
