/*
 * A bordered clickable control made of an icon and a text label, where a click on either child is
 * forwarded as a click on the control itself. When IsOnlineOperation is set and
 * NetworkStatusMonitor reports no external network, a click shows a warning box and the Click
 * event is not raised. A one-pixel solid border in BorderColor is drawn during both background and
 * foreground painting. The label is re-centered vertically whenever the control is resized.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Authorize;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;

namespace Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints
{

    [DefaultProperty("Title")]
    [DefaultEvent("Click")]
    public class UcButtonEx : UserControl, IUserAction
    {
        private IContainer components;
        private PictureBox picIcon;
        private Label lblText;

        /// <summary>
        /// Initializes a new instance of the <see cref="UcButtonEx"/> class.
        /// </summary>
        public UcButtonEx()
        {
            InitializeComponent();
            // The label takes the control's font at construction; the Font override keeps the two
            // in step after that.
            lblText.Font = Font;
            // Routing child clicks through this.OnClick means they also pass the online check in
            // the OnClick override.
            lblText.Click += (sender, e)=> this.OnClick(e);
            this.picIcon.Click += (sender, e) => this.OnClick(e);
            // Turns on owner painting with double buffering; UpdateStyles applies the changed
            // styles to the control.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Clearing WS_CLIPCHILDREN lets the control's own painting, including the border,
                // also draw over the areas under the icon and label.
                cp.Style &= ~0x02000000;    // WS_CLIPCHILDREN
                return cp;
            }
        }

        /// <summary>
        /// Gets or sets the color of the border.
        /// </summary>
        public Color BorderColor { get; set; } = Color.FromArgb(227, 227, 227);

        /// <summary>
        /// 按钮图标
        /// </summary>
        public Image Icon
        {
            get { return this.picIcon.Image; }
            set { this.picIcon.Image = value; }
        }

        /// <summary>
        /// 按钮图标大小
        /// </summary>
        public Size IconSize
        {
            get { return this.picIcon.Size; }
            set { this.picIcon.Size = value; }
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get { return this.lblText.Text; }
            set { this.lblText.Text = value; }
        }

        /// <summary>
        /// 标题位置
        /// </summary>
        public Point TitleLocation
        {
            get { return this.lblText.Location; }
            set { this.lblText.Location = value; }
        }

        /// <summary>
        /// 图标位置
        /// </summary>
        public Point IconLocation
        {
            get { return this.picIcon.Location; }
            set { this.picIcon.Location = value; }
        }

        /// <summary>
        /// Setting Font also sets the label's font, so the title always renders in the control's
        /// font.
        /// </summary>
        public override Font Font
        {
            get { return base.Font; }
            set
            {
                base.Font = value;
                this.lblText.Font = value;
            }
        }

        /// <summary>
        /// Setting ForeColor also sets the label's color; the icon is unaffected.
        /// </summary>
        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set
            {
                base.ForeColor = value;
                this.lblText.ForeColor = value;
            }
        }

        #region 实现IUserAction接口

        public string ActionName { get; set; }

        public string ActionDescription { get; set; }

        public string ActionBehavior { get; set; }

        public string ActionDataType { get; set; }

        /// <summary>
        /// 用户动作是否为在线操作
        /// </summary>
        public bool IsOnlineOperation { get; set; }

        /// <summary>在线操作时，添加网络连接判断。</summary>
        protected override void OnClick(EventArgs e)
        {
            // The network check runs only when IsOnlineOperation is true, which is false unless
            // set. When it blocks, base.OnClick is skipped, so Click subscribers never run.
            if (IsOnlineOperation && !NetworkStatusMonitor.HasExtranet)
            {
                MessageBox.Show("当前网络连接有问题，请检查网络！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            base.OnClick(e);
        }
        #endregion

        protected override void OnSizeChanged(EventArgs e)
        {
            // The label's X is kept and its Y becomes (Height - label height) / 2 with integer
            // division. For example, height 28 and label height 17 give Y = 5.
            base.OnSizeChanged(e);
            // 保证该控件中的Label垂直居中。
            this.lblText.Location = new Point(lblText.Location.X, (Height - lblText.Height) / 2);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Drawn after the base paint so the border sits on top. It is drawn in
            // OnPaintBackground as well.
            UIHelper.DrawBorder(this, this.BorderColor, 1, ButtonBorderStyle.Solid);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            UIHelper.DrawBorder(this, this.BorderColor, 1, ButtonBorderStyle.Solid);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the default layout: a 16 by 16 stretched icon at (12, 6) and an auto-sized label at
        /// (32, 6), inside a 108 by 28 white control.
        /// </summary>
        private void InitializeComponent()
        {
            this.picIcon = new PictureBox();
            this.lblText = new Label();
            ((ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // picIcon
            // 
            this.picIcon.Image = Properties.Resources.icon_create;
            this.picIcon.Location = new Point(12, 6);
            this.picIcon.Margin = new Padding(0);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new Size(16, 16);
            this.picIcon.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picIcon.TabIndex = 0;
            this.picIcon.TabStop = false;
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.BackColor = Color.Transparent;
            this.lblText.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblText.Location = new Point(32, 6);
            this.lblText.Name = "lblText";
            this.lblText.Size = new Size(68, 17);
            this.lblText.TabIndex = 1;
            this.lblText.Text = "创建签到点";
            // 
            // UcButtonEx
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = Color.White;
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.picIcon);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Margin = new Padding(0);
            this.Name = "UcButtonEx";
            this.RightToLeft = RightToLeft.No;
            this.Size = new Size(108, 28);
            ((ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
