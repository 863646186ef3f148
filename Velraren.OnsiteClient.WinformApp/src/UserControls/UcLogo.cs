/*
 * A header panel showing the logo, the event title and a "switch event" link with its icon. Title
 * stores the full text in the label's Tag and passes display of it to UIHelper.SafeShowText
 * together with a tooltip. A click on the link is forwarded as BventSwitchOut. Double-clicking the
 * title copies the selected event id to the clipboard. ShowFoldStyle and ShowUnfoldStyle move the
 * logo and hide or show the text for the collapsed and expanded menu. The link is hidden for clerk
 * users.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Views;

namespace Velraren.OnsiteClient.WinformApp.UserControls
{
    /// <summary>
    /// Builds a fixed header layout in which the switch link and its icon share a flow panel, so
    /// the icon sits just after the auto-sized link whatever text it gets. Visibility of the link
    /// is set by ResetSwitchBvent, ShowFoldStyle and ShowUnfoldStyle, so whichever of these runs
    /// last decides it. The title and link texts set by the designer are placeholders, replaced at
    /// construction and through Title.
    /// </summary>
    public class UcLogo : UcBase, ISupportFoldControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Label lblBventTitle;
        private MouseEnterStyleExLabel lblSwitchBvent;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;

        public UcLogo()
        {
            InitializeComponent();

            // This runs after InitializeComponent, so the looked-up string replaces the text the
            // designer set on the link.
            lblSwitchBvent.Text = ResourceVisitor.GetString(
                                      "TopMenu_Btn_SwitchOutBvent", "切换会议");
        }

        /// <summary>
        /// This hides both the link and its icon for clerks.
        /// </summary>
        public void ResetSwitchBvent(bool isClerk)
        {
            lblSwitchBvent.Visible = !isClerk;
            pictureBox1.Visible = !isClerk;
        }

        public override string Title
        {
            // The value is read from Tag, not from the label text; before any Title is set, Tag is
            // null and this returns an empty string.
            get => string.Format("{0}", lblBventTitle.Tag);
            set
            {
                lblBventTitle.Tag = value;

                // Title reads from Tag, so it returns the value as passed, whatever SafeShowText
                // puts on the label; the label's width is passed as the space available.
                UIHelper.SafeShowText(lblBventTitle, value, lblBventTitle.Width, toolTip1, value);
            }
        }

        /// <summary>
        /// 应用程序菜单折叠时显示的UI
        /// </summary>
        public void ShowFoldStyle()
        {
            // This moves the logo to x 14; the designer places it at 22 and ShowUnfoldStyle at 24.
            this.picLogo.Location = new Point(14, this.picLogo.Location.Y);
            lblBventTitle.Visible = false;
            lblSwitchBvent.Visible = false;
        }

        /// <summary>
        /// 应用程序菜单展开时显示的UI
        /// </summary>
        public void ShowUnfoldStyle()
        {
            this.picLogo.Location = new Point(24, this.picLogo.Location.Y);
            lblBventTitle.Visible = true;
            // Link visibility here follows ClientRuntimes.IsClerk(), independently of any earlier
            // ResetSwitchBvent argument.
            if (!ClientRuntimes.IsClerk())
            {
                // With no else branch, a clerk's link keeps its current visibility rather than
                // being hidden here.
                lblSwitchBvent.Visible = true;
            }
        }

        /// <summary>
        /// Raised with this control as sender, not the link label that was clicked.
        /// </summary>
        public event EventHandler BventSwitchOut;

        private void LblSwitchBvent_Click(object sender, EventArgs e)
        {
            // The link's click arguments are passed through unchanged.
            BventSwitchOut?.Invoke(this, e);
        }

        private void lblBventTitle_DoubleClick(object sender, EventArgs e)
        {
            // Missing settings or a blank id leave the clipboard untouched.
            var bventId = ClientRuntimes.Settings?.SelectedBventId;
            if (!string.IsNullOrWhiteSpace(bventId))
            {
                Clipboard.SetText(bventId);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes toolTip1, which InitializeComponent creates
            // inside it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on the panel and on this control while the children are added, then
        /// resumed once at the end so the flow panel arranges the link and icon in a single pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblBventTitle = new System.Windows.Forms.Label();
            this.lblSwitchBvent = new MouseEnterStyleExLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblBventTitle
            // 
            this.lblBventTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblBventTitle.Location = new System.Drawing.Point(60, 26);
            this.lblBventTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblBventTitle.Name = "lblBventTitle";
            this.lblBventTitle.Size = new System.Drawing.Size(139, 20);
            this.lblBventTitle.TabIndex = 1;
            this.lblBventTitle.Text = "会议名称";
            this.lblBventTitle.DoubleClick += new System.EventHandler(this.lblBventTitle_DoubleClick);
            // 
            // lblSwitchBvent
            // 
            this.lblSwitchBvent.ActionBehavior = null;
            this.lblSwitchBvent.ActionDataType = null;
            this.lblSwitchBvent.ActionDescription = null;
            this.lblSwitchBvent.ActionName = null;
            this.lblSwitchBvent.AutoSize = true;
            this.lblSwitchBvent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSwitchBvent.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblSwitchBvent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(107)))), ((int)(((byte)(113)))));
            this.lblSwitchBvent.IsOnlineOperation = false;
            this.lblSwitchBvent.Location = new System.Drawing.Point(3, 0);
            this.lblSwitchBvent.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.lblSwitchBvent.MouseEnterBackgroundImage = null;
            this.lblSwitchBvent.MouseEnterFont = null;
            this.lblSwitchBvent.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.lblSwitchBvent.Name = "lblSwitchBvent";
            this.lblSwitchBvent.NotSupportBackgroundImage = null;
            this.lblSwitchBvent.NotSupportFont = null;
            this.lblSwitchBvent.NotSupportForeColor = System.Drawing.Color.Empty;
            this.lblSwitchBvent.NotSupportLanClientModel = false;
            this.lblSwitchBvent.NotSupportOfflineModel = false;
            this.lblSwitchBvent.NotSupportPartialClientModel = false;
            this.lblSwitchBvent.Size = new System.Drawing.Size(65, 20);
            this.lblSwitchBvent.TabIndex = 2;
            this.lblSwitchBvent.Text = "切换会议";
            this.lblSwitchBvent.ToolTipText = null;
            this.lblSwitchBvent.Click += new System.EventHandler(this.LblSwitchBvent_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_switch_bvent;
            this.pictureBox1.Location = new System.Drawing.Point(71, 6);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(13, 11);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // picLogo
            // 
            this.picLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picLogo.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_logo;
            this.picLogo.Location = new System.Drawing.Point(22, 28);
            this.picLogo.Margin = new System.Windows.Forms.Padding(0);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(30, 34);
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lblSwitchBvent);
            this.flowLayoutPanel1.Controls.Add(this.pictureBox1);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(57, 49);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(161, 25);
            this.flowLayoutPanel1.TabIndex = 4;
            // 
            // UcLogo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.lblBventTitle);
            this.Controls.Add(this.picLogo);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcLogo";
            this.Size = new System.Drawing.Size(220, 100);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
