namespace Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints
{
    partial class UcViewCheckinPoint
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
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.autoDrawBorderPanel = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.btnEdit = new UcButtonEx();
            this.btnDelete = new UcButtonEx();
            this.btnArchive = new UcButtonEx();
            this.panelMain = new System.Windows.Forms.Panel();
            this.tableLayoutPanel.SuspendLayout();
            this.autoDrawBorderPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Controls.Add(this.autoDrawBorderPanel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.panelMain, 0, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(880, 580);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // autoDrawBorderPanel
            // 
            this.autoDrawBorderPanel.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.autoDrawBorderPanel.BorderColor = System.Drawing.Color.FromArgb(236, 235, 240);
            this.autoDrawBorderPanel.BorderType = Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Bottom;
            this.autoDrawBorderPanel.Controls.Add(this.btnEdit);
            this.autoDrawBorderPanel.Controls.Add(this.btnDelete);
            this.autoDrawBorderPanel.Controls.Add(this.btnArchive);
            this.autoDrawBorderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.autoDrawBorderPanel.Location = new System.Drawing.Point(30, 0);
            this.autoDrawBorderPanel.Margin = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.autoDrawBorderPanel.Name = "autoDrawBorderPanel";
            this.autoDrawBorderPanel.Size = new System.Drawing.Size(820, 66);
            this.autoDrawBorderPanel.TabIndex = 0;
            this.autoDrawBorderPanel.ViewImage = null;
            this.autoDrawBorderPanel.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnEdit
            // 
            this.btnEdit.ActionBehavior = null;
            this.btnEdit.ActionDataType = null;
            this.btnEdit.ActionDescription = null;
            this.btnEdit.ActionName = null;
            this.btnEdit.BackColor = System.Drawing.Color.White;
            this.btnEdit.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.btnEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEdit.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnEdit.ForeColor = System.Drawing.Color.Black;
            this.btnEdit.Icon = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_edit_12x12;
            this.btnEdit.IconLocation = new System.Drawing.Point(12, 9);
            this.btnEdit.IconSize = new System.Drawing.Size(12, 12);
            this.btnEdit.IsOnlineOperation = false;
            this.btnEdit.Location = new System.Drawing.Point(14, 18);
            this.btnEdit.Margin = new System.Windows.Forms.Padding(0);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnEdit.Size = new System.Drawing.Size(96, 28);
            this.btnEdit.TabIndex = 6;
            this.btnEdit.Title = "编辑";
            this.btnEdit.TitleLocation = new System.Drawing.Point(28, 4);
            this.btnEdit.Click += new System.EventHandler(this.BtnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.ActionBehavior = null;
            this.btnDelete.ActionDataType = null;
            this.btnDelete.ActionDescription = null;
            this.btnDelete.ActionName = null;
            this.btnDelete.BackColor = System.Drawing.Color.White;
            this.btnDelete.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelete.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDelete.ForeColor = System.Drawing.Color.Black;
            this.btnDelete.Icon = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_delete_checkinpoint;
            this.btnDelete.IconLocation = new System.Drawing.Point(12, 9);
            this.btnDelete.IconSize = new System.Drawing.Size(12, 12);
            this.btnDelete.IsOnlineOperation = false;
            this.btnDelete.Location = new System.Drawing.Point(294, 18);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnDelete.Size = new System.Drawing.Size(96, 28);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Title = "删除";
            this.btnDelete.TitleLocation = new System.Drawing.Point(28, 4);
            this.btnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // btnArchive
            // 
            this.btnArchive.ActionBehavior = null;
            this.btnArchive.ActionDataType = null;
            this.btnArchive.ActionDescription = null;
            this.btnArchive.ActionName = null;
            this.btnArchive.BackColor = System.Drawing.Color.White;
            this.btnArchive.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.btnArchive.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnArchive.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnArchive.ForeColor = System.Drawing.Color.Black;
            this.btnArchive.Icon = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_delete_gray;
            this.btnArchive.IconLocation = new System.Drawing.Point(12, 9);
            this.btnArchive.IconSize = new System.Drawing.Size(12, 12);
            this.btnArchive.IsOnlineOperation = false;
            this.btnArchive.Location = new System.Drawing.Point(123, 18);
            this.btnArchive.Margin = new System.Windows.Forms.Padding(0);
            this.btnArchive.Name = "btnArchive";
            this.btnArchive.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnArchive.Size = new System.Drawing.Size(156, 28);
            this.btnArchive.TabIndex = 4;
            this.btnArchive.Title = "设置为归档";
            this.btnArchive.TitleLocation = new System.Drawing.Point(26, 4);
            this.btnArchive.Click += new System.EventHandler(this.BtnArchive_Click);
            // 
            // panelMain
            // 
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 66);
            this.panelMain.Margin = new System.Windows.Forms.Padding(0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(880, 514);
            this.panelMain.TabIndex = 1;
            // 
            // UcViewCheckinPoint
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.Controls.Add(this.tableLayoutPanel);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcViewCheckinPoint";
            this.Size = new System.Drawing.Size(880, 580);
            this.Load += new System.EventHandler(this.UcCreateCheckinPoint_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            this.autoDrawBorderPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel autoDrawBorderPanel;
        private UcButtonEx btnDelete;
        private UcButtonEx btnArchive;
        private UcButtonEx btnEdit;
        private System.Windows.Forms.Panel panelMain;
    }
}
