namespace Velraren.OnsiteClient.WinformApp.UserControls
{
    partial class UcDeviceMenu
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

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.ucMenuItemIdCardReader = new Velraren.OnsiteClient.WinformApp.UserControls.UcMenuItem();
            this.ucMenuItemGate = new Velraren.OnsiteClient.WinformApp.UserControls.UcMenuItem();
            this.ucMenuItemCamera = new Velraren.OnsiteClient.WinformApp.UserControls.UcMenuItem();
            this.ucMenuItemPrinter = new Velraren.OnsiteClient.WinformApp.UserControls.UcMenuItem();
            this.ucMenuItemRfid = new Velraren.OnsiteClient.WinformApp.UserControls.UcMenuItem();
            this.flowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel.Controls.Add(this.ucMenuItemIdCardReader);
            this.flowLayoutPanel.Controls.Add(this.ucMenuItemGate);
            this.flowLayoutPanel.Controls.Add(this.ucMenuItemCamera);
            this.flowLayoutPanel.Controls.Add(this.ucMenuItemPrinter);
            this.flowLayoutPanel.Controls.Add(this.ucMenuItemRfid);
            this.flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(220, 500);
            this.flowLayoutPanel.TabIndex = 0;
            // 
            // ucMenuItemIdCardReader
            // 
            this.ucMenuItemIdCardReader.BackColor = System.Drawing.Color.Transparent;
            this.ucMenuItemIdCardReader.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucMenuItemIdCardReader.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_IdCardReader;
            this.ucMenuItemIdCardReader.IsCloseByGoBack = false;
            this.ucMenuItemIdCardReader.LinkControl = null;
            this.ucMenuItemIdCardReader.Location = new System.Drawing.Point(0, 0);
            this.ucMenuItemIdCardReader.Margin = new System.Windows.Forms.Padding(0);
            this.ucMenuItemIdCardReader.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.ucMenuItemIdCardReader.MouseEnterBackgroundImage = null;
            this.ucMenuItemIdCardReader.MouseEnterFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.ucMenuItemIdCardReader.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.ucMenuItemIdCardReader.Name = "ucMenuItemIdCardReader";
            this.ucMenuItemIdCardReader.SelectedStateBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(238)))));
            this.ucMenuItemIdCardReader.SelectedStateBackgroundImage = null;
            this.ucMenuItemIdCardReader.SelectedStateFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.ucMenuItemIdCardReader.SelectedStateForeColor = System.Drawing.Color.Black;
            this.ucMenuItemIdCardReader.SelectedStateImage = null;
            this.ucMenuItemIdCardReader.SelectGroupName = "Menu";
            this.ucMenuItemIdCardReader.Size = new System.Drawing.Size(220, 40);
            this.ucMenuItemIdCardReader.SupportAutoCancelSelectState = false;
            this.ucMenuItemIdCardReader.TabIndex = 4;
            this.ucMenuItemIdCardReader.Title = "身份证读卡器";
            // 
            // ucMenuItemGate
            // 
            this.ucMenuItemGate.BackColor = System.Drawing.Color.Transparent;
            this.ucMenuItemGate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucMenuItemGate.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_Gate;
            this.ucMenuItemGate.IsCloseByGoBack = false;
            this.ucMenuItemGate.LinkControl = null;
            this.ucMenuItemGate.Location = new System.Drawing.Point(0, 40);
            this.ucMenuItemGate.Margin = new System.Windows.Forms.Padding(0);
            this.ucMenuItemGate.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.ucMenuItemGate.MouseEnterBackgroundImage = null;
            this.ucMenuItemGate.MouseEnterFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.ucMenuItemGate.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.ucMenuItemGate.Name = "ucMenuItemGate";
            this.ucMenuItemGate.SelectedStateBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(238)))));
            this.ucMenuItemGate.SelectedStateBackgroundImage = null;
            this.ucMenuItemGate.SelectedStateFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.ucMenuItemGate.SelectedStateForeColor = System.Drawing.Color.Black;
            this.ucMenuItemGate.SelectedStateImage = null;
            this.ucMenuItemGate.SelectGroupName = "Menu";
            this.ucMenuItemGate.Size = new System.Drawing.Size(220, 40);
            this.ucMenuItemGate.SupportAutoCancelSelectState = false;
            this.ucMenuItemGate.TabIndex = 5;
            this.ucMenuItemGate.Title = "无障碍闸机";
            // 
            // ucMenuItemCamera
            // 
            this.ucMenuItemCamera.BackColor = System.Drawing.Color.Transparent;
            this.ucMenuItemCamera.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucMenuItemCamera.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_Camera;
            this.ucMenuItemCamera.IsCloseByGoBack = false;
            this.ucMenuItemCamera.LinkControl = null;
            this.ucMenuItemCamera.Location = new System.Drawing.Point(0, 80);
            this.ucMenuItemCamera.Margin = new System.Windows.Forms.Padding(0);
            this.ucMenuItemCamera.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.ucMenuItemCamera.MouseEnterBackgroundImage = null;
            this.ucMenuItemCamera.MouseEnterFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.ucMenuItemCamera.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.ucMenuItemCamera.Name = "ucMenuItemCamera";
            this.ucMenuItemCamera.SelectedStateBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(238)))));
            this.ucMenuItemCamera.SelectedStateBackgroundImage = null;
            this.ucMenuItemCamera.SelectedStateFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.ucMenuItemCamera.SelectedStateForeColor = System.Drawing.Color.Black;
            this.ucMenuItemCamera.SelectedStateImage = null;
            this.ucMenuItemCamera.SelectGroupName = "Menu";
            this.ucMenuItemCamera.Size = new System.Drawing.Size(220, 40);
            this.ucMenuItemCamera.SupportAutoCancelSelectState = false;
            this.ucMenuItemCamera.TabIndex = 6;
            this.ucMenuItemCamera.Title = "摄像头";
            // 
            // ucMenuItemPrinter
            // 
            this.ucMenuItemPrinter.BackColor = System.Drawing.Color.Transparent;
            this.ucMenuItemPrinter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucMenuItemPrinter.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_Printer;
            this.ucMenuItemPrinter.IsCloseByGoBack = false;
            this.ucMenuItemPrinter.LinkControl = null;
            this.ucMenuItemPrinter.Location = new System.Drawing.Point(0, 120);
            this.ucMenuItemPrinter.Margin = new System.Windows.Forms.Padding(0);
            this.ucMenuItemPrinter.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.ucMenuItemPrinter.MouseEnterBackgroundImage = null;
            this.ucMenuItemPrinter.MouseEnterFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.ucMenuItemPrinter.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.ucMenuItemPrinter.Name = "ucMenuItemPrinter";
            this.ucMenuItemPrinter.SelectedStateBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(238)))));
            this.ucMenuItemPrinter.SelectedStateBackgroundImage = null;
            this.ucMenuItemPrinter.SelectedStateFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.ucMenuItemPrinter.SelectedStateForeColor = System.Drawing.Color.Black;
            this.ucMenuItemPrinter.SelectedStateImage = null;
            this.ucMenuItemPrinter.SelectGroupName = "Menu";
            this.ucMenuItemPrinter.Size = new System.Drawing.Size(220, 40);
            this.ucMenuItemPrinter.SupportAutoCancelSelectState = false;
            this.ucMenuItemPrinter.TabIndex = 7;
            this.ucMenuItemPrinter.Title = "打印机";
            // 
            // ucMenuItemRfid
            // 
            this.ucMenuItemRfid.BackColor = System.Drawing.Color.Transparent;
            this.ucMenuItemRfid.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucMenuItemRfid.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_rfid;
            this.ucMenuItemRfid.IsCloseByGoBack = false;
            this.ucMenuItemRfid.LinkControl = null;
            this.ucMenuItemRfid.Location = new System.Drawing.Point(0, 160);
            this.ucMenuItemRfid.Margin = new System.Windows.Forms.Padding(0);
            this.ucMenuItemRfid.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.ucMenuItemRfid.MouseEnterBackgroundImage = null;
            this.ucMenuItemRfid.MouseEnterFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.ucMenuItemRfid.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.ucMenuItemRfid.Name = "ucMenuItemRfid";
            this.ucMenuItemRfid.SelectedStateBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(238)))));
            this.ucMenuItemRfid.SelectedStateBackgroundImage = null;
            this.ucMenuItemRfid.SelectedStateFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.ucMenuItemRfid.SelectedStateForeColor = System.Drawing.Color.Black;
            this.ucMenuItemRfid.SelectedStateImage = null;
            this.ucMenuItemRfid.SelectGroupName = "Menu";
            this.ucMenuItemRfid.Size = new System.Drawing.Size(220, 40);
            this.ucMenuItemRfid.SupportAutoCancelSelectState = false;
            this.ucMenuItemRfid.TabIndex = 8;
            this.ucMenuItemRfid.Title = "RFID读卡器";
            // 
            // UcDeviceMenu
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.flowLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcDeviceMenu";
            this.Size = new System.Drawing.Size(220, 500);
            this.flowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private UcMenuItem ucMenuItemIdCardReader;
        private UcMenuItem ucMenuItemGate;
        private UcMenuItem ucMenuItemCamera;
        private UcMenuItem ucMenuItemPrinter;
        private UcMenuItem ucMenuItemRfid;
    }
}
