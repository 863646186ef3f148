namespace Velraren.OnsiteClient.WinformApp.UserControls
{
    partial class UCFieldConditionCompare
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.panel_firstValue = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.picDel = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picDel)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_firstValue
            // 
            this.panel_firstValue.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panel_firstValue.BackColor = System.Drawing.Color.Transparent;
            this.panel_firstValue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel_firstValue.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.panel_firstValue.BorderType = Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.All;
            this.panel_firstValue.Location = new System.Drawing.Point(90, 12);
            this.panel_firstValue.Margin = new System.Windows.Forms.Padding(0);
            this.panel_firstValue.Name = "panel_firstValue";
            this.panel_firstValue.Size = new System.Drawing.Size(200, 32);
            this.panel_firstValue.TabIndex = 109;
            this.panel_firstValue.ViewImage = null;
            this.panel_firstValue.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // picDel
            // 
            this.picDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picDel.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_delete;
            this.picDel.Location = new System.Drawing.Point(300, 20);
            this.picDel.Margin = new System.Windows.Forms.Padding(0);
            this.picDel.Name = "picDel";
            this.picDel.Size = new System.Drawing.Size(15, 15);
            this.picDel.TabIndex = 111;
            this.picDel.TabStop = false;
            this.picDel.Click += new System.EventHandler(this.picDel_Click);
            // 
            // UCFieldConditionCompare
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.Controls.Add(this.picDel);
            this.Controls.Add(this.panel_firstValue);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCFieldConditionCompare";
            this.Size = new System.Drawing.Size(380, 62);
            ((System.ComponentModel.ISupportInitialize)(this.picDel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel panel_firstValue;
        private System.Windows.Forms.PictureBox picDel;
    }
}
