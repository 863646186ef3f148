namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    partial class UcOrgCheckinInfo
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.roundPanel1 = new Velraren.OnsiteClient.BaseControls.RoundPanel();
            this.lblCheckinPhone = new System.Windows.Forms.Label();
            this.lblCheckinTime = new System.Windows.Forms.Label();
            this.lblCheckinName = new System.Windows.Forms.Label();
            this.roundPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // roundPanel1
            // 
            this.roundPanel1.BackColor = System.Drawing.Color.DimGray;
            this.roundPanel1.Controls.Add(this.lblCheckinPhone);
            this.roundPanel1.Controls.Add(this.lblCheckinTime);
            this.roundPanel1.Controls.Add(this.lblCheckinName);
            this.roundPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.roundPanel1.Location = new System.Drawing.Point(0, 0);
            this.roundPanel1.Name = "roundPanel1";
            this.roundPanel1.Opacity = 0;
            this.roundPanel1.Selected = false;
            this.roundPanel1.SelectedBorderColor = System.Drawing.Color.Empty;
            this.roundPanel1.Size = new System.Drawing.Size(316, 98);
            this.roundPanel1.TabIndex = 0;
            // 
            // lblCheckinPhone
            // 
            this.lblCheckinPhone.AutoSize = true;
            this.lblCheckinPhone.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblCheckinPhone.ForeColor = System.Drawing.Color.White;
            this.lblCheckinPhone.Location = new System.Drawing.Point(6, 26);
            this.lblCheckinPhone.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblCheckinPhone.Name = "lblCheckinPhone";
            this.lblCheckinPhone.Size = new System.Drawing.Size(93, 20);
            this.lblCheckinPhone.TabIndex = 2;
            this.lblCheckinPhone.Text = "签到人手机：";
            // 
            // lblCheckinTime
            // 
            this.lblCheckinTime.AutoSize = true;
            this.lblCheckinTime.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblCheckinTime.ForeColor = System.Drawing.Color.White;
            this.lblCheckinTime.Location = new System.Drawing.Point(6, 46);
            this.lblCheckinTime.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblCheckinTime.Name = "lblCheckinTime";
            this.lblCheckinTime.Size = new System.Drawing.Size(79, 20);
            this.lblCheckinTime.TabIndex = 1;
            this.lblCheckinTime.Text = "签到时间：";
            // 
            // lblCheckinName
            // 
            this.lblCheckinName.AutoSize = true;
            this.lblCheckinName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblCheckinName.ForeColor = System.Drawing.Color.White;
            this.lblCheckinName.Location = new System.Drawing.Point(6, 6);
            this.lblCheckinName.Name = "lblCheckinName";
            this.lblCheckinName.Size = new System.Drawing.Size(65, 20);
            this.lblCheckinName.TabIndex = 0;
            this.lblCheckinName.Text = "签到人：";
            // 
            // UcOrgCheckinInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.roundPanel1);
            this.Name = "UcOrgCheckinInfo";
            this.Size = new System.Drawing.Size(316, 98);
            this.Load += new System.EventHandler(this.UcOrgCheckinInfo_Load);
            this.roundPanel1.ResumeLayout(false);
            this.roundPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private BaseControls.RoundPanel roundPanel1;
        private System.Windows.Forms.Label lblCheckinName;
        private System.Windows.Forms.Label lblCheckinPhone;
        private System.Windows.Forms.Label lblCheckinTime;
    }
}
