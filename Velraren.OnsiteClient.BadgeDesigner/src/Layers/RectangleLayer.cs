/*
 * Draws and edits an axis-aligned rectangle on the badge canvas. It stores a pixel rectangle,
 * reports its size in millimeters, hit-tests the mouse against eight resize handles and then the
 * body, and moves or resizes itself from those drags. Paint layers the background, an optional
 * border, a warning icon when Invalidated and, when Selected, an outline, guide lines, size text,
 * handles and a selection number. Drawing sends every rectangle through GetOwnerCanvasRectangle,
 * and most geometry reads go through the virtual Rectangle, so subclasses can remap coordinates or
 * substitute a rotated rectangle while reusing this logic.
 */
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.BadgeDesigner.Properties;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Velraren.OnsiteClient.BadgeDesigner.Layers
{
    /// <summary>
    /// 矩形区域图层
    /// </summary>
    internal class RectangleLayer : LayerBase
    {
        /// <summary>
        /// Starts as a 1×1 pixel rectangle at the origin.
        /// </summary>
        public RectangleLayer()
            : this(0, 0, 1, 1)
        {
        }

        private Font _sizeInfoFont = new Font("Verdana", 7);
        /// <summary>
        /// 区域尺寸和位置信息的字体
        /// </summary>
        public Font SizeLocationFont
        {
            get => _sizeInfoFont;
            // Null is rejected because the size text and the selection number are both measured
            // and drawn with this font without further checks.
            set => _sizeInfoFont = value ?? throw new ArgumentNullException(nameof(value));
        }

        private Color _sizeLocationForeColor = Color.Blue;
        /// <summary>
        /// 区域尺寸和位置信息的颜色
        /// </summary>
        public Color SizeLocationForeColor
        {
            get => _sizeLocationForeColor;
            set => _sizeLocationForeColor = value;
        }

        /// <summary>
        /// Takes pixel values directly, unlike the public Point/Size constructor.
        /// </summary>
        protected RectangleLayer(int x, int y, int width, int height)
        {
            this._rectangle = new Rectangle(x, y, width, height);
        }

        /// <summary>
        /// location is taken in pixels, while size is taken in millimeters and converted to pixels.
        /// </summary>
        public RectangleLayer(Point location, Size size)
            : this(location.X, location.Y, UIHelper.MillimetersToPixel(size.Width), UIHelper.MillimetersToPixel(size.Height))
        {
        }

        private Rectangle _rectangle;
        /// <summary>
        /// Virtual so a subclass can hand a different rectangle, such as a rotated one, to
        /// hit-testing, handle placement and painting, which read this property rather than the
        /// field; the setter writes the stored field.
        /// </summary>
        public virtual Rectangle Rectangle
        {
            get => _rectangle;
            protected set => _rectangle = value;
        }

        /// <summary>
        /// 是否显示矩形详细信息（尺寸和位置）
        /// </summary>
        public virtual bool ShowRectangleDetailInfo { get; set; }
        #region LayerProperty override
        /// <summary>
        /// 区域坐标信息
        /// </summary>
        public override Point Location
        {
            get => _rectangle.Location;
            // Location is in pixels and writes the stored field directly, bypassing any Rectangle
            // override.
            set => _rectangle.Location = value;
        }


        /// <summary>
        /// 尺寸信息
        /// </summary>
        public override SizeF Size
        {
            // Size is exposed in millimeters although the rectangle is stored in pixels; the
            // setter converts back to whole pixels, so a round trip may not return the exact value
            // set.
            get => new SizeF(
                (float)_rectangle.Width.PixelToMillimeters(),
                (float)_rectangle.Height.PixelToMillimeters());
            set => _rectangle.Size = new Size(UIHelper.MillimetersToPixel(value.Width), UIHelper.MillimetersToPixel(value.Height));
        }

        /// <summary>
        /// Eight handles, the corners and edge midpoints, indexed 0 to 7 as laid out in
        /// GetMouseOpeablePointLocation.
        /// </summary>
        public override int MouseOperablePointNumber => 8;
        #endregion

        #region Mouse Event


        /// <summary>
        /// Each handle index gets a resize cursor matching its drag direction; any other index,
        /// including the body hit codes, gets the default cursor.
        /// </summary>
        public override Cursor GetMouseOpeablePointCursor(int pointIndex)
        {
            Cursor cursor = Cursors.Default;

            switch (pointIndex)
            {
                case 0:
                    cursor = Cursors.SizeNWSE;
                    break;
                case 1:
                    cursor = Cursors.SizeNS;
                    break;
                case 2:
                    cursor = Cursors.SizeNESW;
                    break;
                case 3:
                    cursor = Cursors.SizeWE;
                    break;
                case 4:
                    cursor = Cursors.SizeWE;
                    break;
                case 5:
                    cursor = Cursors.SizeNESW;
                    break;
                case 6:
                    cursor = Cursors.SizeNS;
                    break;
                case 7:
                    cursor = Cursors.SizeNWSE;
                    break;
            }

            return cursor;
        }

        /// <summary>
        /// 获取鼠标开放点的坐标
        /// </summary>
        /// <param name="pointIndex">鼠标开放点的索引</param>
        /// <returns></returns>
        public override Point GetMouseOpeablePointLocation(int pointIndex)
        {
            // Indices run row by row: 0 top-left, 1 top-middle, 2 top-right, 3 middle-left, 4
            // middle-right, 5 bottom-left, 6 bottom-middle, 7 bottom-right; index 0 and any
            // unknown index fall through to the top-left corner. E.g. for (10,20,100,40), index 4
            // gives (110,40).
            int x = Rectangle.X + Rectangle.Width / 2;
            int y = Rectangle.Y + Rectangle.Height / 2;
            int resultX = Rectangle.X, resultY = Rectangle.Y;
            switch (pointIndex)
            {
                case 1: resultX = x;
                    break;
                case 2: resultX = Rectangle.Right;
                    break;
                case 3: resultY = y;
                    break;
                case 4: resultX = Rectangle.Right; resultY = y;
                    break;
                case 5: resultY = Rectangle.Bottom;
                    break;
                case 6: resultX = x; resultY = Rectangle.Bottom;
                    break;
                case 7: resultX = Rectangle.Right; resultY = Rectangle.Bottom;
                    break;
            }

            return new Point(resultX, resultY);
        }

        public override bool PointInWorkArea(Point point)
        {
            return Rectangle.Contains(point);
        }

        public override bool IntersectsWith(Rectangle rectangle)
        {
            // Returns true only when the given rectangle fully contains this layer's Rectangle, so
            // a partial overlap does not count.
            return rectangle.Contains(Rectangle);
        }

        /// <summary>
        /// 检测点point在哪个操作区域
        /// </summary>
        /// <param name="point">被检测的鼠标位置</param>
        /// <returns>-1：在外面，100：在区域内部，非负整数，操作点的索引</returns>
        public override int HitTest(Point point)
        {
            // Handles are tested only while selected, and before the body, so a click on a handle
            // that also lies inside the rectangle resolves to the handle index.
            if (this.Selected)
            {
                for (int i = 0; i < this.MouseOperablePointNumber; i++)
                {
                    if (GetMouseOpeablePointRectangle(i).Contains(point))
                    {
                        return i;
                    }
                }
            }

            if (this.PointInWorkArea(point))
            {
                return HitTestResult.PointInWorkArea;
            }
            return HitTestResult.PointNotInWorkArea;
        }

        /// <summary>
        /// Returns its input here; each paint path sends its rectangle through this hook, so an
        /// override can map layer coordinates to drawing coordinates in one place.
        /// </summary>
        protected virtual Rectangle GetOwnerCanvasRectangle(Rectangle rect)
        {
            return rect;
        }

        /// <summary>
        /// 矩形移动
        /// </summary>
        /// <param name="deltaX"></param>
        /// <param name="deltaY"></param>
        public override void Move(int deltaX, int deltaY)
        {
            // Shifts the stored field directly, leaving the size unchanged.
            _rectangle.X += deltaX;
            _rectangle.Y += deltaY;
        }

        /// <summary>
        /// 移动鼠标可操作点
        /// </summary>
        /// <param name="point">目标坐标</param>
        /// <param name="pointIndex">点的索引</param>
        public override void MoveMouseOpeablePoint(Point point, int pointIndex)
        {
            // Starts from the current edges, replaces only those the dragged handle controls, then
            // rebuilds the rectangle from the four edges. E.g. with (10,10,100,50), dragging
            // handle 7 to (150,80) sets right to 150 and bottom to 80, giving (10,10,140,70).
            // Dragging a left or top handle past the opposite edge gives a negative width or
            // height, which is passed on as is.
            int left = Rectangle.Left;
            int right = Rectangle.Right;
            int top = Rectangle.Top;
            int bottom = Rectangle.Bottom;

            switch (pointIndex)
            {
                case 0:
                    left = point.X;
                    top = point.Y;
                    break;
                case 1:
                    top = point.Y;
                    break;
                case 2:
                    right = point.X;
                    top = point.Y;
                    break;
                case 3:
                    left = point.X;
                    break;
                case 4:
                    right = point.X;
                    break;
                case 5:
                    left = point.X;
                    bottom = point.Y;
                    break;
                case 6:
                    bottom = point.Y;
                    break;
                case 7:
                    right = point.X;
                    bottom = point.Y;
                    break;
            }

            this.ResetRectange(left, top, right - left, bottom - top);
        }

        /// <summary>
        /// Virtual so subclasses can store the new edges in another coordinate frame.
        /// </summary>
        protected virtual void ResetRectange(int x, int y, int width, int height)
        {
            _rectangle.X = x;
            _rectangle.Y = y;
            _rectangle.Width = width;
            _rectangle.Height = height;
        }
        #endregion
        #region Design

        protected override void PaintBackground(Graphics g)
        {
            using (var brush = new SolidBrush(BackColor))
                g.FillRectangle(brush, GetOwnerCanvasRectangle(Rectangle));
        }

        public override void Paint(Graphics g)
        {
            PaintBackground(g);
            // The border is skipped when its width is zero or its color matches the background,
            // since it would not show.
            if (BorderSize > 0 && BorderColor != BackColor)
            {
                using (var pen = new Pen(BorderColor, BorderSize))
                    g.DrawRectangle(pen, GetOwnerCanvasRectangle(Rectangle));
            }

            // Drawn after the background and border so the warning icon and selection marks sit on
            // top of them.
            if (this.Invalidated)
            {
                PaintInvalidateArea(g);
            }

            if (this.Selected)
            {
                PaintSelectedState(g);
                PaintMouseOpeablePoint(g);
            }
        }

        /// <summary>
        /// 获取无效标记图标的绘制位置
        /// </summary>
        /// <returns></returns>
        protected virtual Point GetInvalidateAreaPoint()
        {
            var rect = GetOwnerCanvasRectangle(Rectangle);
            // The icon sits at the left edge, vertically centred: with a 40 px tall rectangle and
            // a 16 px icon, it starts 12 px below the top.
            return new Point(rect.X, rect.Y + (rect.Height - Resources.Icon_Warnning.Height) / 2);
        }

        protected virtual void PaintInvalidateArea(Graphics g)
        {
            Point point = GetInvalidateAreaPoint();
            g.DrawImage(Resources.Icon_Warnning, point);
        }

        protected override void PaintMouseOpeablePoint(Graphics g)
        {
            // Each handle's hit rectangle, the same one HitTest checks, is drawn as a filled and
            // outlined ellipse.
            for (int i = 0; i < this.MouseOperablePointNumber; i++)
            {
                Rectangle rect = GetMouseOpeablePointRectangle(i);
                Rectangle rectc = GetOwnerCanvasRectangle(rect);

                using (var brush = new SolidBrush(MouseOpeablePointBackColor))
                using (var pen = new Pen(MouseOpeablePointBorderColor))
                {
                    g.FillEllipse(brush, rectc);
                    g.DrawEllipse(pen, rectc);
                }
            }
        }

        /// <summary>
        /// 绘制被选中时的状态
        /// </summary>
        /// <param name="g"></param>
        protected virtual void PaintSelectedState(Graphics g)
        {
            // FromArgb with only R, G and B rebuilds SkyBlue as a fully opaque color. After the
            // solid outline, the pen switches to 3-on, 3-off dashes and draws guide lines from the
            // top-left corner up to y = 0 and left to x = 0 of the drawing surface.
            using (Pen pen = new Pen(Color.FromArgb(Color.SkyBlue.R, Color.SkyBlue.G, Color.SkyBlue.B), 1f))
            {
                var rect = GetOwnerCanvasRectangle(Rectangle);
                g.DrawRectangle(pen, rect);
                pen.DashStyle = DashStyle.Dash;
                pen.DashPattern = new[] { 3f, 3f };
                g.DrawLine(pen, rect.Location, new Point(rect.Location.X, 0));
                g.DrawLine(pen, rect.Location, new Point(0, rect.Location.Y));
                PaintSizeLoctionInfo(g);
            }

            #region 选中图层序列号
            // A number is drawn only when more than one layer is selected and this layer is among
            // them; it shows the 1-based position of this layer in the canvas selection order.
            int index = -1;
            if (OwnerCanvas != null && OwnerCanvas.SelectedLayers.Length > 1)
            {
                index = OwnerCanvas.SelectedLayers.ToList().IndexOf(this);
            }
            if (index > -1)
            {
                PaintMultiSelectIndexInfo(g, index);
            }
            #endregion
        }

        protected virtual void PaintSizeLoctionInfo(Graphics g)
        {
            if (!ShowRectangleDetailInfo) return;
            // Skipped when the color is empty, transparent or the same as the background. Position
            // and size are printed in millimeters with two decimals, in the form [X:… Y:…][W:…
            // H:…].
            if (!SizeLocationForeColor.IsEmpty && SizeLocationForeColor != Color.Transparent && SizeLocationForeColor != BackColor)
            {
                var point = GetSizeLocationTextPoint();
                var windowRectangle = GetOwnerCanvasRectangle(Rectangle);
                using (var brush = new SolidBrush(SizeLocationForeColor))
                g.DrawString(
                    $"[X:{windowRectangle.X.PixelToMillimeters().ToString("F2")} Y:{windowRectangle.Y.PixelToMillimeters().ToString("F2")}]" +
                    $"[W:{windowRectangle.Width.PixelToMillimeters().ToString("F2")} H:{windowRectangle.Height.PixelToMillimeters().ToString("F2")}]",
                    SizeLocationFont, brush, point);
            }
        }

        /// <summary>
        /// 获取size和location信息绘制处
        /// </summary>
        /// <returns></returns>
        protected virtual Point GetSizeLocationTextPoint()
        {
            var rect = GetOwnerCanvasRectangle(Rectangle);
            Point point;
            // Places the text 2 px above the rectangle and 2 px in from its left, unless there is
            // less than one font height of room above it; then the text goes 2 px below. E.g. with
            // a 12 px font and rect.Y = 5, the text starts at rect.Bottom + 2.
            var sizeInfoHeight = SizeLocationFont.Height;
            if (rect.Y < sizeInfoHeight)
            {
                point = new Point(rect.X, rect.Y + rect.Height + 2);
            }
            else
            {
                point = new Point(rect.X + 2, rect.Y - sizeInfoHeight - 2);
            }

            return point;
        }

        /// <summary>
        /// 绘制被选中目标的编号
        /// </summary>
        /// <param name="g"></param>
        /// <param name="index"></param>
        protected virtual void PaintMultiSelectIndexInfo(Graphics g, int index)
        {
            var rect = GetOwnerCanvasRectangle(Rectangle);
            string text = (index + 1).ToString();
            var textSize = g.MeasureString(text, SizeLocationFont);
            // The square's side is the larger text dimension plus one pixel. E.g. if "3" measures
            // 7×12, a 13 px square sits flush with the right edge, starting one side length below
            // the top.
            int length = (int)Math.Max(textSize.Width, textSize.Height) + 1;
            //右上角编号
            var textRect = new Rectangle(new Point(rect.Right - length, rect.Top + length), new Size(length, length));
            textRect = GetOwnerCanvasRectangle(textRect);
            using (var brush = new SolidBrush(SizeLocationForeColor))
            g.DrawString(text, SizeLocationFont,
                brush,
                textRect);
        }
        #endregion
    }
}
