namespace Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
    using Velraren.OnsiteClient.BaseControls;

    partial class UcSelectBadgeOperateType
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label3;
        private RoundPanel panelPrint;
        private System.Windows.Forms.PictureBox picPrint;
        private System.Windows.Forms.Label lblPrint;
        private RoundPanel panelPrintRfid;
        private System.Windows.Forms.Label lblPrintRfid;
        private System.Windows.Forms.PictureBox picPrintRfid;
        private RoundPanel panelBindRfid;
        private System.Windows.Forms.Label lblBindRfid;
        private System.Windows.Forms.PictureBox picBindRfid;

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
            this.label3 = new System.Windows.Forms.Label();
            this.panelPrint = new OnsiteClient.BaseControls.RoundPanel();
            this.lblPrint = new System.Windows.Forms.Label();
            this.picPrint = new System.Windows.Forms.PictureBox();
            this.panelPrintRfid = new OnsiteClient.BaseControls.RoundPanel();
            this.lblPrintRfid = new System.Windows.Forms.Label();
            this.picPrintRfid = new System.Windows.Forms.PictureBox();
            this.panelBindRfid = new OnsiteClient.BaseControls.RoundPanel();
            this.lblBindRfid = new System.Windows.Forms.Label();
            this.picBindRfid = new System.Windows.Forms.PictureBox();
            this.panelPrint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).BeginInit();
            this.panelPrintRfid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPrintRfid)).BeginInit();
            this.panelBindRfid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBindRfid)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(60, 36);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(154, 21);
            this.label3.TabIndex = 10;
            this.label3.Text = "请选择胸卡打印方式";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelPrint
            // 
            this.panelPrint.BackColor = System.Drawing.Color.Transparent;
            this.panelPrint.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.panelPrint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPrint.Controls.Add(this.lblPrint);
            this.panelPrint.Controls.Add(this.picPrint);
            this.panelPrint.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelPrint.Curvature = 4;
            this.panelPrint.Location = new System.Drawing.Point(64, 75);
            this.panelPrint.Margin = new System.Windows.Forms.Padding(0);
            this.panelPrint.Name = "panelPrint";
            this.panelPrint.Opacity = 0;
            this.panelPrint.Selected = false;
            this.panelPrint.SelectedBorderColor = System.Drawing.Color.Empty;
            this.panelPrint.Size = new System.Drawing.Size(220, 266);
            this.panelPrint.TabIndex = 11;
            // 
            // lblPrint
            // 
            this.lblPrint.AutoSize = true;
            this.lblPrint.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPrint.ForeColor = System.Drawing.Color.Black;
            this.lblPrint.Location = new System.Drawing.Point(78, 192);
            this.lblPrint.Margin = new System.Windows.Forms.Padding(0);
            this.lblPrint.Name = "lblPrint";
            this.lblPrint.Size = new System.Drawing.Size(74, 21);
            this.lblPrint.TabIndex = 13;
            this.lblPrint.Text = "打印胸卡";
            this.lblPrint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picPrint
            // 
            this.picPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picPrint.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_print_badge;
            this.picPrint.Location = new System.Drawing.Point(48, 53);
            this.picPrint.Name = "picPrint";
            this.picPrint.Size = new System.Drawing.Size(128, 112);
            this.picPrint.TabIndex = 12;
            this.picPrint.TabStop = false;
            this.picPrint.Click += new System.EventHandler(this.picPrint_Click);
            // 
            // panelPrintRfid
            // 
            this.panelPrintRfid.BackColor = System.Drawing.Color.Transparent;
            this.panelPrintRfid.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.panelPrintRfid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPrintRfid.Controls.Add(this.lblPrintRfid);
            this.panelPrintRfid.Controls.Add(this.picPrintRfid);
            this.panelPrintRfid.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelPrintRfid.Curvature = 4;
            this.panelPrintRfid.Location = new System.Drawing.Point(332, 75);
            this.panelPrintRfid.Margin = new System.Windows.Forms.Padding(0);
            this.panelPrintRfid.Name = "panelPrintRfid";
            this.panelPrintRfid.Opacity = 0;
            this.panelPrintRfid.Selected = false;
            this.panelPrintRfid.SelectedBorderColor = System.Drawing.Color.Empty;
            this.panelPrintRfid.Size = new System.Drawing.Size(220, 266);
            this.panelPrintRfid.TabIndex = 12;
            // 
            // lblPrintRfid
            // 
            this.lblPrintRfid.AutoSize = true;
            this.lblPrintRfid.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPrintRfid.ForeColor = System.Drawing.Color.Black;
            this.lblPrintRfid.Location = new System.Drawing.Point(60, 192);
            this.lblPrintRfid.Margin = new System.Windows.Forms.Padding(0);
            this.lblPrintRfid.Name = "lblPrintRfid";
            this.lblPrintRfid.Size = new System.Drawing.Size(110, 21);
            this.lblPrintRfid.TabIndex = 13;
            this.lblPrintRfid.Text = "打印RFID贴纸";
            this.lblPrintRfid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picPrintRfid
            // 
            this.picPrintRfid.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picPrintRfid.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_print_rfid;
            this.picPrintRfid.Location = new System.Drawing.Point(48, 53);
            this.picPrintRfid.Name = "picPrintRfid";
            this.picPrintRfid.Size = new System.Drawing.Size(128, 112);
            this.picPrintRfid.TabIndex = 12;
            this.picPrintRfid.TabStop = false;
            this.picPrintRfid.Click += new System.EventHandler(this.picPrintRfid_Click);
            // 
            // panelBindRfid
            // 
            this.panelBindRfid.BackColor = System.Drawing.Color.Transparent;
            this.panelBindRfid.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.panelBindRfid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBindRfid.Controls.Add(this.lblBindRfid);
            this.panelBindRfid.Controls.Add(this.picBindRfid);
            this.panelBindRfid.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelBindRfid.Curvature = 4;
            this.panelBindRfid.Location = new System.Drawing.Point(600, 75);
            this.panelBindRfid.Margin = new System.Windows.Forms.Padding(0);
            this.panelBindRfid.Name = "panelBindRfid";
            this.panelBindRfid.Opacity = 0;
            this.panelBindRfid.Selected = false;
            this.panelBindRfid.SelectedBorderColor = System.Drawing.Color.Empty;
            this.panelBindRfid.Size = new System.Drawing.Size(220, 266);
            this.panelBindRfid.TabIndex = 13;
            // 
            // lblBindRfid
            // 
            this.lblBindRfid.AutoSize = true;
            this.lblBindRfid.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBindRfid.ForeColor = System.Drawing.Color.Black;
            this.lblBindRfid.Location = new System.Drawing.Point(60, 192);
            this.lblBindRfid.Margin = new System.Windows.Forms.Padding(0);
            this.lblBindRfid.Name = "lblBindRfid";
            this.lblBindRfid.Size = new System.Drawing.Size(110, 21);
            this.lblBindRfid.TabIndex = 13;
            this.lblBindRfid.Text = "匹配RFID胸卡";
            this.lblBindRfid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picBindRfid
            // 
            this.picBindRfid.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBindRfid.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_bind_rfid;
            this.picBindRfid.Location = new System.Drawing.Point(48, 53);
            this.picBindRfid.Name = "picBindRfid";
            this.picBindRfid.Size = new System.Drawing.Size(128, 112);
            this.picBindRfid.TabIndex = 12;
            this.picBindRfid.TabStop = false;
            this.picBindRfid.Click += new System.EventHandler(this.picBindRfid_Click);
            // 
            // UcSelectBadgeOperateType
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panelBindRfid);
            this.Controls.Add(this.panelPrintRfid);
            this.Controls.Add(this.panelPrint);
            this.Controls.Add(this.label3);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcSelectBadgeOperateType";
            this.Size = new System.Drawing.Size(880, 556);
            this.panelPrint.ResumeLayout(false);
            this.panelPrint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).EndInit();
            this.panelPrintRfid.ResumeLayout(false);
            this.panelPrintRfid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPrintRfid)).EndInit();
            this.panelBindRfid.ResumeLayout(false);
            this.panelBindRfid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBindRfid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
