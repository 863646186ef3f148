/*
 * Shows the details of one print task in a borderless dialog. The constructor keeps the task id,
 * builds the title and close labels, and then places a detail panel for that task below them.
 * Clicking the close label sets a Cancel result, which ends the dialog.
 */
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
    public class FrmPrintTaskDetailsView : FrmBase
    {
        private readonly string _taskId;
        private readonly UcPrintTaskDetailsView _detailView;

        private System.ComponentModel.IContainer components;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel btnClose;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel lblTitle;
        public FrmPrintTaskDetailsView(string taskId)
        {
            _taskId = taskId;
            InitializeComponent();
            // The panel is placed at y=54, below the title row at y=10, and anchored on all four
            // sides so it grows with the dialog.
            _detailView = new UcPrintTaskDetailsView(_taskId)
            {
                Location = new Point(0, 54),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            };
            this.Controls.Add(_detailView);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            // When the form is shown with ShowDialog, setting DialogResult is enough to close it.
            this.DialogResult = DialogResult.Cancel;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The close label sits at x=777 in an 800-wide client and is anchored top-right, so it
        /// stays in that corner when the dialog is resized.
        /// </summary>
        private void InitializeComponent()
        {
            lblTitle = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            btnClose = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            SuspendLayout();
            // 
            // lblTitle
            //             
            lblTitle.ActionBehavior = null;
            lblTitle.ActionDataType = null;
            lblTitle.ActionDescription = null;
            lblTitle.ActionName = null;
            lblTitle.AutoSize = true;
            lblTitle.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            lblTitle.IsOnlineOperation = false;
            lblTitle.Location = new Point(20, 10);
            lblTitle.MouseEnterBackColor = Color.Empty;
            lblTitle.MouseEnterBackgroundImage = null;
            lblTitle.MouseEnterFont = null;
            lblTitle.MouseEnterForeColor = Color.Empty;
            lblTitle.Name = "lblTitle";
            lblTitle.NotSupportBackgroundImage = null;
            lblTitle.NotSupportFont = null;
            lblTitle.NotSupportForeColor = Color.Empty;
            lblTitle.NotSupportLanClientModel = false;
            lblTitle.NotSupportOfflineModel = false;
            lblTitle.NotSupportPartialClientModel = false;
            lblTitle.Size = new Size(149, 20);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "查看批量打印胸卡详情";
            lblTitle.ToolTipText = null;
            // 
            // btnClose
            //      
            btnClose.ActionBehavior = null;
            btnClose.ActionDataType = null;
            btnClose.ActionDescription = null;
            btnClose.ActionName = null;
            btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnClose.BackgroundImageLayout = ImageLayout.Zoom;
            btnClose.Cursor = Cursors.Hand;
            btnClose.Image = Properties.Resources.icon_close;
            btnClose.IsOnlineOperation = false;
            btnClose.Location = new Point(777, 9);
            btnClose.Margin = new Padding(0, 0, 12, 0);
            btnClose.MouseEnterBackColor = Color.Empty;
            btnClose.MouseEnterBackgroundImage = null;
            btnClose.MouseEnterFont = null;
            btnClose.MouseEnterForeColor = Color.Empty;
            btnClose.Name = "btnClose";
            btnClose.NotSupportBackgroundImage = null;
            btnClose.NotSupportFont = null;
            btnClose.NotSupportForeColor = Color.Empty;
            btnClose.NotSupportLanClientModel = false;
            btnClose.NotSupportOfflineModel = false;
            btnClose.NotSupportPartialClientModel = false;
            btnClose.Size = new Size(14, 14);
            btnClose.TabIndex = 3;
            btnClose.ToolTipText = null;
            btnClose.Click += BtnClose_Click;
            // 
            // FrmPrintTaskDetailsView
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            BackColor = Color.White;
            ClientSize = new Size(800, 528);
            ControlBox = false;
            Controls.Add(btnClose);
            Controls.Add(lblTitle);
            Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            Name = "FrmPrintTaskDetailsView";
            ShadowStyleImage = Properties.Resources.bg_shadow_narrow;
            ShadowThickness = 7;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "查看批量打印胸卡详情";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
