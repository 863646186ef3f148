/*
 * Draws an on/off pill switch that flips its state on click. OnPaintBackground paints the rounded
 * track in the open or closed back colour. OnPaint then draws the round knob, at the right when
 * open or at the left when closed, with an optional caption. A click does nothing but show a
 * warning when IsOnlineOperation is set and NetworkStatusMonitor.HasExtranet is false. Otherwise
 * it raises Switching so a handler can cancel, and only then toggles Opened, which repaints and
 * raises SwitchStateChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Authorize;

namespace Velraren.OnsiteClient.BaseControls
{
    /// <summary>
    /// Makes SwitchStateChanged the event that the designer wires up by default.
    /// </summary>
    [DefaultEvent("SwitchStateChanged")]
    public class SwitchButton : Control, IUserAction
    {
        private bool _opened;
        private Color _openedBackColor = Color.FromArgb(55, 189, 156);
        private Color _openedForeColor = Color.White;
        private Color _closedBackColor = Color.FromArgb(153, 153, 153);
        private Color _closedForeColor = Color.White;
        private bool _showText;
        private IContainer components;

        public SwitchButton()
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, true);
            Size = new Size(50, 25);
        }

        /// <summary>
        /// Setting the same value is ignored, so SwitchStateChanged fires only on a real change,
        /// whether it comes from a click or from code.
        /// </summary>
        public bool Opened
        {
            get => _opened;
            set
            {
                if (_opened != value)
                {
                    _opened = value;
                    Invalidate();
                    OnSwitchStateChanged(new EventArgs());
                }
            }
        }

        public event EventHandler SwitchStateChanged;

        protected virtual void OnSwitchStateChanged(EventArgs e)
        {
            SwitchStateChanged?.Invoke(this, e);
        }


        #region 界面属性

        [DisplayName("开启状态的背景色")]
        public Color OpenedBackColor
        {
            get => _openedBackColor;
            set
            {
                _openedBackColor = value;
                Invalidate();
            }
        }

        [DisplayName("开启状态的前景色")]
        public Color OpenedForeColor
        {
            get => _openedForeColor;
            set
            {
                _openedForeColor = value;
                Invalidate();
            }
        }

        [DisplayName("关闭状态的背景色")]
        public Color ClosedBackColor
        {
            get => _closedBackColor;
            set
            {
                _closedBackColor = value;
                Invalidate();
            }
        }

        [DisplayName("关闭状态的前景色")]
        public Color ClosedForeColor
        {
            get => _closedForeColor;
            set
            {
                _closedForeColor = value;
                Invalidate();
            }
        }

        [DisplayName("是否显示状态文本")]
        public bool ShowText
        {
            get => _showText;
            set
            {
                _showText = value;
                Invalidate();
            }
        }

        #endregion

        #region 禁用其它属性

        /// <summary>
        /// These overrides only hide inherited properties from the designer and code completion;
        /// painting never uses the background image, ForeColor or Text.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override Image BackgroundImage
        {
            get => base.BackgroundImage;
            set => base.BackgroundImage = value;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ImageLayout BackgroundImageLayout
        {
            get => base.BackgroundImageLayout;
            set => base.BackgroundImageLayout = value;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override Color ForeColor
        {
            get => base.ForeColor;
            set => base.ForeColor = value;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override string Text
        {
            get => base.Text;
            set => base.Text = value;
        }

        #endregion

        #region IUserAction 成员

        /// <summary>
        /// IUserAction data; of these, only IsOnlineOperation is read here, by OnClick.
        /// </summary>
        public string ActionName { get; set; }

        public string ActionDescription { get; set; }
        public string ActionBehavior { get; set; }

        public string ActionDataType { get; set; }

        public bool IsOnlineOperation { get; set; }

        #endregion

        #region 自定义渲染 外观绘制

        /// <summary>
        /// The knob's position comes from the client area, whatever part is being repainted.
        /// Example at 50×25: the knob diameter is 25 - 6 = 19, and x is 3 when closed
        /// and 50 - 19 - 3 = 28 when open.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            OnPaintBackground(e);
            var rect = ClientRectangle;
            var g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            var brushFore = new SolidBrush(Opened ? OpenedForeColor : ClosedForeColor);
            var pieRadius = Height - 6;
            var x = Opened ? rect.Width - pieRadius - 3 : 3;
            var y = 3;
            var pieRect = new Rectangle(x, y, pieRadius, pieRadius);
            g.FillPie(brushFore, pieRect, 0, 360);
            // The caption sits on the track beside the knob. When open it starts at pieRadius / 2
            // + 3, for example 19 / 2 + 3 = 12. When closed it starts at the knob's right edge
            // plus 3, for example 3 + 19 + 3 = 25.
            if (ShowText)
            {
                var xText = (Opened ? pieRadius / 2 : pieRect.Right) + 3;
                var txt = Opened ? "开" : "关";
                var txtSize = g.MeasureString(txt, Font);
                var txtRect = new Rectangle(xText, (int)((rect.Height - txtSize.Height) / 2) + 2,
                    (int)txtSize.Width + 2, (int)txtSize.Height + 2);
                g.DrawString(txt, Font, brushFore, txtRect);
            }
            brushFore.Dispose();
        }

        /// <summary>
        /// First clears the clip area plus one pixel on each side. It uses the parent's colour when
        /// BackColor is Transparent, so a transparent switch needs a parent in order to paint. The
        /// track is then two circles joined by a rectangle. Example at 50×25: the circles are 23
        /// wide, the left one at x 1, the rectangle runs from 11 to 38, and the right circle starts
        /// at 38 - 11 - 1 = 26 and ends at 49.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            var g = pevent.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            var rect = pevent.ClipRectangle;
            using (var clearBrush = new SolidBrush(BackColor == Color.Transparent ? Parent.BackColor : BackColor))
                g.FillRectangle(clearBrush,
                    new Rectangle(rect.Left - 1, rect.Top - 1, rect.Width + 2, rect.Height + 2));
            var backRadius = Height - 2;
            var backBrush = new SolidBrush(Opened ? OpenedBackColor : ClosedBackColor);
            var pieRect = new Rectangle(1, 1, backRadius, backRadius);
            g.FillPie(backBrush, pieRect, 0, 360);
            var rectBack = new Rectangle(backRadius / 2, 1, ClientRectangle.Width - backRadius, backRadius);
            g.FillRectangle(backBrush, rectBack);
            var pieRectLeft = new Rectangle(rectBack.Right - backRadius / 2 - 1, 1, backRadius, backRadius);
            g.FillPie(backBrush, pieRectLeft, 0, 360);
            backBrush.Dispose();
        }

        #endregion
        /// <summary>
        /// Raised before each click toggle; setting Cancel in a handler leaves Opened unchanged.
        /// </summary>
        public event EventHandler<CancelEventArgs> Switching;

        protected virtual void OnSwitching(CancelEventArgs e)
        {
            Switching?.Invoke(this, e);
        }

        /// <summary>
        /// Once the network check passes, base.OnClick raises Click whether or not the toggle was
        /// cancelled. When the toggle went ahead, Click comes after SwitchStateChanged.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (IsOnlineOperation && !NetworkStatusMonitor.HasExtranet)
            {
                MessageBox.Show("当前网络连接有问题，请检查网络！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var cancelEventArgs=new CancelEventArgs();
            OnSwitching(cancelEventArgs);
            if (!cancelEventArgs.Cancel)
            {
                Opened = !Opened;
            }
            base.OnClick(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            Cursor = Cursors.Hand;
        }
    }
}
