/*
 * Draws a circular progress ring on a Label: a full background circle plus a foreground arc whose
 * start and sweep come from StartPoint and AngleValue. Each custom property setter stores the
 * value and invalidates only when the value changes. All ring drawing happens in
 * OnPaintBackground, after which the Label's normal paint draws Text on top. AutoSize and
 * TextAlign are pinned, so the ring is sized by Width and Height and the text sits in its middle.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.BaseControls
{
    /// <summary>
    /// 圆形进度条
    /// </summary>
    public class CircProgressBar : Label
    {
        #region "隐藏的属性"
        /// <summary>
        /// These fields start at their type defaults, meaning zero widths and an empty fore color,
        /// except the back color, which starts at LightGray to match its DefaultValue. The
        /// DefaultValue attributes below only inform the designer and assign nothing, so until a
        /// value is set the ring uses the fallbacks in OnPaintBackground.
        /// </summary>
        private int _startPoint;
        private int _angleValue;
        private Color _circForeBorderColor;
        private Color _circBackBorderColor = Color.LightGray;
        private int _circBackBorderWidth;
        private int _circForeBorderWidth;
        #endregion

        #region 重写属性
        /// <summary>
        /// 是否自动调整大小
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override bool AutoSize
        {
            get { return base.AutoSize; }
            // Ignores the assigned value and always forces false, so the label never resizes to
            // its text.
            set { base.AutoSize = false; }
        }

        /// <summary>
        /// 对齐方式
        /// </summary>
        [DefaultValue(ContentAlignment.MiddleCenter)] 
        public override ContentAlignment TextAlign
        {
            // Always reports MiddleCenter and forces it on set, whatever value is assigned.
            get { return ContentAlignment.MiddleCenter; }
            set { base.TextAlign = ContentAlignment.MiddleCenter; }
        }

        /// <summary>
        /// 高度
        /// </summary>
        [DefaultValue(100)]
        public int Height
        {
            get { return base.Height; }
            set { base.Height = value; }
        }

        /// <summary>
        /// 宽度
        /// </summary>
        [DefaultValue(100)]
        public int Width
        {
            get { return base.Width; }
            set { base.Width = value; }
        }
        #endregion

        #region 自定义属性
        /// <summary>
        /// 起始角度值
        /// </summary>
        [DefaultValue(0)]
        [System.ComponentModel.Category("自定义cx"), Description("起始角度值 0-360"), Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), EditorBrowsable(EditorBrowsableState.Always)]
        public int StartPoint
        {
            get { return _startPoint; }
            set
            {
                // The 0-360 range is not enforced here; drawing treats any value at or below zero
                // as 0, and GDI+ measures the angle in degrees clockwise from the 3 o'clock
                // position.
                if (_startPoint != value)
                {
                    _startPoint = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// 角度值
        /// </summary>
        [DefaultValue(0)]
        [System.ComponentModel.Category("自定义cx"), Description("角度值 0-360"), Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), EditorBrowsable(EditorBrowsableState.Always)]
        public int AngleValue
        {
            get
            {
                // Negative stored values read back as 0, so a negative sweep never reaches
                // DrawArc; values above 360 pass through unchanged.
                if (_angleValue <= 0)
                {
                    return default(int);
                }
                else
                {
                    return _angleValue;
                }
            }
            set
            {
                if (_angleValue != value)
                {
                    _angleValue = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// 前景色
        /// </summary>
        [DefaultValue(typeof(Color), "Green")]
        [System.ComponentModel.Category("自定义cx"), Description("边框前景色"), Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), EditorBrowsable(EditorBrowsableState.Always)]
        public Color CircForeBorderColor
        {
            get { return _circForeBorderColor; }
            set
            {
                if (_circForeBorderColor != value)
                {
                    _circForeBorderColor = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// 背景色
        /// </summary>
        [DefaultValue(typeof(Color), "LightGray")]
        [System.ComponentModel.Category("自定义cx"), Description("边框背景色"), Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), EditorBrowsable(EditorBrowsableState.Always)]
        public Color CircBackBorderColor
        {
            get { return _circBackBorderColor; }
            set
            {
                if (_circBackBorderColor != value)
                {
                    _circBackBorderColor = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// 背景色边框宽度
        /// </summary>
        [DefaultValue(3)]
        [System.ComponentModel.Category("自定义cx"), Description("前景色边框宽度"),Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), EditorBrowsable(EditorBrowsableState.Always)]
        public int CircBackBorderWidth
        {
            get { return _circBackBorderWidth; }
            set
            {
                if (_circBackBorderWidth != value)
                {
                    _circBackBorderWidth = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// 前景色边框宽度
        /// </summary>
        [DefaultValue(3)]
        [System.ComponentModel.Category("自定义cx"), Description("背景色边框宽度"), Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), EditorBrowsable(EditorBrowsableState.Always)]
        public int CircForeBorderWidth
        {
            get { return _circForeBorderWidth; }
            set
            {
                if (_circForeBorderWidth != value)
                {
                    _circForeBorderWidth = value;
                    this.Invalidate();
                }
            }
        }

        #endregion

        /// <summary>
        /// 绘制
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            System.Drawing.Graphics graphics = e.Graphics;
            // Fills the clip rectangle with BackColor so the previous ring is erased before the
            // new one is drawn.
            using (var backBrush = new SolidBrush(this.BackColor))
            {
                graphics.FillRectangle(backBrush, e.ClipRectangle);
            }
            int r;
            // The diameter starts as the shorter side and is then shrunk by the thicker pen plus 2
            // pixels, so the stroke, which is centred on the outline, stays inside the control.
            r = Width > Height ? Height : Width;
            int max = CircBackBorderWidth > CircForeBorderWidth ? CircBackBorderWidth : CircForeBorderWidth;
            // When both widths are zero or negative the margin falls back to 3, matching the pen
            // fallbacks below, so the margin always fits the pen actually used.
            if (max <= 0)
            {
                max = 3;
            }
            // Example: Width 100, Height 80, back width 3, fore width 5 give r = 80, max = 5, r =
            // 80 - 7 = 73, then x = (100 - 73) / 2 = 13 and y = (80 - 73) / 2 = 3, a 73×73 square
            // at (13, 3).
            r -= max + 2;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Pen p1 = new Pen(CircBackBorderColor, CircBackBorderWidth <= 0 ? 3 : CircBackBorderWidth);//圆环
            var x = (Width - r) / 2;
            var y = (Height - r) / 2;
            var rect = new Rectangle(x, y, r, r);
            graphics.DrawEllipse(p1, rect);
            p1.Dispose();

            // Uses the clamped getter, so a zero or negative angle skips the arc and only the
            // background circle shows.
            if (AngleValue > 0)
            {
                // An empty or transparent foreground color falls back to ForeColor, which is what
                // happens until CircForeBorderColor is set, because the field starts empty.
                var drawForeBorderColor = CircForeBorderColor.IsEmpty || CircForeBorderColor == Color.Transparent ? ForeColor : CircForeBorderColor;
                Pen pen = new Pen(drawForeBorderColor, CircForeBorderWidth <= 0 ? 3 : CircForeBorderWidth);
                // The arc shares rect with the circle, so it lies exactly on the background ring;
                // a sweep of 360 or more covers the whole circle.
                graphics.DrawArc(pen, rect, StartPoint <= 0 ? 0 : StartPoint, AngleValue);
                pen.Dispose();
            }
        }

    }

}
