namespace Velraren.OnsiteClient.WinformApp.UserControls
{
    partial class UCFieldConditionBetween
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
            this.panel_SecondValue = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.picDel = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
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
            this.panel_firstValue.Location = new System.Drawing.Point(0, 54);
            this.panel_firstValue.Margin = new System.Windows.Forms.Padding(0);
            this.panel_firstValue.Name = "panel_firstValue";
            this.panel_firstValue.Size = new System.Drawing.Size(152, 32);
            this.panel_firstValue.TabIndex = 109;
            this.panel_firstValue.ViewImage = null;
            this.panel_firstValue.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // panel_SecondValue
            // 
            this.panel_SecondValue.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panel_SecondValue.BackColor = System.Drawing.Color.Transparent;
            this.panel_SecondValue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel_SecondValue.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.panel_SecondValue.BorderType = Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.All;
            this.panel_SecondValue.Location = new System.Drawing.Point(186, 54);
            this.panel_SecondValue.Margin = new System.Windows.Forms.Padding(0);
            this.panel_SecondValue.Name = "panel_SecondValue";
            this.panel_SecondValue.Size = new System.Drawing.Size(152, 32);
            this.panel_SecondValue.TabIndex = 110;
            this.panel_SecondValue.ViewImage = null;
            this.panel_SecondValue.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // picDel
            // 
            this.picDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picDel.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_delete;
            this.picDel.Location = new System.Drawing.Point(352, 62);
            this.picDel.Margin = new System.Windows.Forms.Padding(0);
            this.picDel.Name = "picDel";
            this.picDel.Size = new System.Drawing.Size(15, 15);
            this.picDel.TabIndex = 111;
            this.picDel.TabStop = false;
            this.picDel.Click += new System.EventHandler(this.picDel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(158, 59);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 19);
            this.label1.TabIndex = 112;
            this.label1.Text = "至";
            // 
            // UCFieldConditionBetween
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.picDel);
            this.Controls.Add(this.panel_SecondValue);
            this.Controls.Add(this.panel_firstValue);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCFieldConditionBetween";
            this.Size = new System.Drawing.Size(380, 98);
            ((System.ComponentModel.ISupportInitialize)(this.picDel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel panel_firstValue;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel panel_SecondValue;
        private System.Windows.Forms.PictureBox picDel;
        private System.Windows.Forms.Label label1;
    }
}
