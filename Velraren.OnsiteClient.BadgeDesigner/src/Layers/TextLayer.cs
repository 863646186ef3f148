/*
 * Draws a text string inside a rotatable rectangle layer, with settings for alignment, color and
 * font. Paint draws the rectangle layer first and the text on top. The text is laid out in the
 * unrotated base rectangle and turned into place by a graphics transform about the same centre the
 * geometry uses, so text and frame rotate together. With middle-left alignment the warning icon
 * moves to the right end of the rectangle, except at 180°.
 */
using Velraren.OnsiteClient.BadgeDesigner.Properties;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Velraren.OnsiteClient.BadgeDesigner.Layers
{
    internal class TextLayer : RotationRectangleLayer
    {
        private string _text = "自定义文本";

        public string Text
        {
            get => _text;
            set => _text = value;
        }

        private ContentAlignment _alignment = ContentAlignment.MiddleLeft;
        /// <summary>
        /// 文本对齐方式
        /// </summary>
        [DisplayName("文本对齐方式")]
        public ContentAlignment Alignment
        {
            get => _alignment;
            set => _alignment = value;
        }

        private Color _foreColor = SystemColors.ControlText;
        /// <summary>
        /// 字体颜色
        /// </summary>
        [DisplayName("字体颜色")]
        public Color ForeColor
        {
            get => _foreColor;
            set => _foreColor = value;
        }

        private Font _font = new Font("微软雅黑", 9);
        /// <summary>
        /// 字体
        /// </summary>
        [DisplayName("字体")]
        public Font Font
        {
            get { return _font; }
            set
            {
                // Null is rejected because PaintText draws with this font without checking it.
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                _font = value;
            }
        }

        /// <summary>
        /// 字体大小是否随着外框大小自适应
        /// </summary>
        [DisplayName("字体大小自适应")]
        public bool IsAutoFontSize { get; set; }

        /// <summary>
        /// 字体自适应的最小尺寸
        /// </summary>
        [DisplayName("字体自适应最小尺寸")]
        public int MinFontSize { get; set; }

        protected override Point GetInvalidateAreaPoint()
        {
            // Only middle-left text moves the icon; other alignments, and a half turn, keep the
            // inherited placement.
            if (Alignment != ContentAlignment.MiddleLeft)
            {
                return base.GetInvalidateAreaPoint();
            }

            if (RotationAngle == RotationAngleType.Angle180)
            {
                return base.GetInvalidateAreaPoint();
            }

            // When unrotated, the icon sits flush with the right edge and is vertically centred;
            // e.g. a 100 px wide rectangle at x = 10 with a 16 px icon puts the icon at x = 94.
            if (RotationAngle == RotationAngleType.None || RotationAngle == RotationAngleType.Angle360)
            {
                var rect = GetOwnerCanvasRectangle(BaseRectangle);
                return new Point(rect.X + rect.Width - Resources.Icon_Warnning.Width,
                    rect.Y + (rect.Height - Resources.Icon_Warnning.Height) / 2);
            }

            // For 90 and 270, the right-end position is found on the unrotated rectangle and the
            // icon's rectangle is then rotated about the layer centre.
            Point center = GetRotateCenterPoint(BaseRectangle);
            var r = GetOwnerCanvasRectangle(BaseRectangle);
            Point point = new Point(r.X + r.Width - Resources.Icon_Warnning.Width,
                r.Y + (r.Height - Resources.Icon_Warnning.Height) / 2);
            Rectangle rect2 = new Rectangle(point, Resources.Icon_Warnning.Size);
            r = GetRotatedRectangle(rect2, (int)RotationAngle, center);
            return r.Location;
        }

        #region Design
        public override void Paint(Graphics g)
        {
            base.Paint(g);
            PaintText(g);
        }

        protected virtual void PaintText(Graphics g)
        {
            // Null or empty text draws nothing and leaves g untouched.
            if (!string.IsNullOrEmpty(Text))
            {
                // The graphics state is captured so the finally block can restore the transform
                // and quality settings for whatever is painted next, even if drawing throws.
                Matrix baseMatrix = g.Transform;
                SmoothingMode baseMode = g.SmoothingMode;
                InterpolationMode baseIntMode = g.InterpolationMode;
                CompositingQuality baseQuality = g.CompositingQuality;
                System.Drawing.Text.TextRenderingHint baseTextHint = g.TextRenderingHint;
                try
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.CompositingQuality = CompositingQuality.HighQuality;
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

                    // The rotation replaces any transform already set on g and pivots about the
                    // centre of the unrotated rectangle, so the text lands inside the rotated
                    // rectangle.
                    if (RotationAngle > 0)
                    {
                        using (Matrix matrix = new Matrix())
                        {
                            matrix.RotateAt((int)RotationAngle, GetRotateCenterPoint(BaseRectangle));
                            g.Transform = matrix;
                        }
                    }

                    var format = Alignment.ConvertToStringFormat();

                    using (var brush = new SolidBrush(ForeColor))
                    {
                        // The text is laid out in the unrotated rectangle, and the transform turns
                        // it into place.
                        g.DrawString(Text, Font,
                            brush,
                            GetOwnerCanvasRectangle(BaseRectangle), format);
                    }
                }
                finally
                {
                    // Graphics.Transform returns and stores copies, so the saved matrix can be
                    // disposed once it has been reassigned.
                    g.Transform = baseMatrix;
                    baseMatrix.Dispose();
                    g.SmoothingMode = baseMode;
                    g.InterpolationMode = baseIntMode;
                    g.CompositingQuality = baseQuality;
                    g.TextRenderingHint = baseTextHint;
                }
            }
        }
        #endregion
    }
}
