namespace Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
    using Velraren.OnsiteClient.BaseControls;
    using Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class UcPrintAttendeeList
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

        private AutoDrawBorderTableLayoutPanel tableLayoutPanelMain;
        private Panel panelButtons;
        /// <summary>
        /// 批量打印
        /// </summary>
        private UcButtonEx btnPrint;
        private AutoDrawBorderPanel panelTable;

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
            this.tableLayoutPanelMain = new AutoDrawBorderTableLayoutPanel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnPrint = new OnsiteClient.WinformApp.UserControls.CheckinPoints.UcButtonEx();
            this.panelTable = new OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.tableLayoutPanelMain.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.panelButtons, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.panelTable, 0, 2);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 3;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(880, 580);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnPrint);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelButtons.Location = new System.Drawing.Point(0, 70);
            this.panelButtons.Margin = new System.Windows.Forms.Padding(0);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(880, 48);
            this.panelButtons.TabIndex = 1;
            // 
            // btnPrint
            // 
            this.btnPrint.ActionBehavior = null;
            this.btnPrint.ActionDataType = null;
            this.btnPrint.ActionDescription = null;
            this.btnPrint.ActionName = null;
            this.btnPrint.BackColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.btnPrint.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.btnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnPrint.ForeColor = System.Drawing.Color.White;
            this.btnPrint.Icon = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_print_white;
            this.btnPrint.IconLocation = new System.Drawing.Point(12, 8);
            this.btnPrint.IconSize = new System.Drawing.Size(14, 14);
            this.btnPrint.IsOnlineOperation = false;
            this.btnPrint.Location = new System.Drawing.Point(30, 16);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(0);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnPrint.Size = new System.Drawing.Size(104, 30);
            this.btnPrint.TabIndex = 0;
            this.btnPrint.Title = "打印胸卡";
            this.btnPrint.TitleLocation = new System.Drawing.Point(32, 5);
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // panelTable
            // 
            this.panelTable.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelTable.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.panelTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTable.Location = new System.Drawing.Point(0, 118);
            this.panelTable.Margin = new System.Windows.Forms.Padding(0);
            this.panelTable.Name = "panelTable";
            this.panelTable.Size = new System.Drawing.Size(880, 462);
            this.panelTable.TabIndex = 3;
            this.panelTable.ViewImage = null;
            this.panelTable.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // UcPrintAttendeeList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcPrintAttendeeList";
            this.Size = new System.Drawing.Size(880, 580);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
