/*
 * Adds quarter-turn rotation to the rectangle layer by keeping the unrotated rectangle in the base
 * and a cached rotated one here. Reads of Rectangle, which drive hit-testing, handles and most
 * painting, return the rotated rectangle; it is computed on first read and discarded whenever the
 * angle changes. Moves and handle drags act on the rotated rectangle and are rotated back by 360
 * minus the angle to update the base, so the base keeps the unrotated form that rotation-aware
 * drawing such as text relies on.
 */
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.BadgeDesigner.Properties;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Velraren.OnsiteClient.BadgeDesigner.Layers
{
    //旋转角度
    internal class RotationRectangleLayer : RectangleLayer
    {
        private RotationAngleType _rotationAngle;
        private Rectangle _rotatedRectangle = Rectangle.Empty;

        [DisplayName("旋转角度")]
        public virtual RotationAngleType RotationAngle
        {
            get => _rotationAngle;
            set
            {
                if (_rotationAngle != value)
                {
                    _rotationAngle = value;
                    // Clearing the cache makes the next Rectangle read recompute it from the base
                    // rectangle with the new angle.
                    _rotatedRectangle = Rectangle.Empty;
                }
            }
        }

        public override Rectangle Rectangle
        {
            get
            {
                // Any non-zero angle, including 180 and 360, goes through the cache; for those
                // two, GetRotatedRectangle returns the base rectangle unchanged.
                if (RotationAngle > 0)
                {
                    if (_rotatedRectangle.IsEmpty)
                    {
                        var rect = base.Rectangle;
                        _rotatedRectangle = GetRotatedRectangle(rect, (int)RotationAngle);
                    }

                    return _rotatedRectangle;
                }

                return base.Rectangle;
            }
        }

        /// <summary>
        /// Gives subclasses the unrotated rectangle, bypassing the rotated override.
        /// </summary>
        protected Rectangle BaseRectangle => base.Rectangle;

        protected Rectangle RotatedRectangle => _rotatedRectangle;

        /// <summary>
        /// 是否显示旋转前的矩形
        /// </summary>
        [DisplayName("是否显示旋转前矩形")]
        public bool ShowBaseRectangle { get; set; }

        protected Rectangle GetRotatedRectangle(Rectangle rectangle, int angle)
        {
            // A half or full turn about the centre leaves an axis-aligned rectangle's bounds
            // unchanged, so only 90 and 270 are actually rotated.
            switch (angle)
            {
                case 0:
                case 180:
                case 360:
                    return rectangle;
            }

            var centerPoint = GetRotateCenterPoint(rectangle);
            return GetRotatedRectangle(rectangle, angle, centerPoint);
        }

        protected Rectangle GetRotatedRectangle(Rectangle rectangle, int angle, Point centerPoint)
        {
            if (angle == 0 || angle == 360)
            {
                return rectangle;
            }

            Point[] points = new[]
            {
                //左上
                rectangle.Location,
                //右上
                new Point(rectangle.X + rectangle.Width, rectangle.Y),
                //右下
                new Point(rectangle.Bottom, rectangle.Right),
                //左下
                new Point(rectangle.X, rectangle.Y + rectangle.Height)
            };
            using (Matrix matrix = new Matrix())
            {
                // RotateAt turns the corner points by angle degrees about centerPoint, in place,
                // clockwise on screen because y grows downward.
                matrix.RotateAt(angle, centerPoint);
                matrix.TransformPoints(points);
            }

            // Reorders the rotated corners so resultPoints[0] is the new top-left and
            // resultPoints[2] the new bottom-right. For 90 the start index is 3, so the rotated
            // bottom-left becomes the minimum and the rotated top-right the maximum. E.g.
            // (0,0,40,20) turned 90° about (20,10) gives min (10,-10) and max (30,30), which is
            // the rectangle (10,-10,20,40).
            int spaceAngle = 4 - angle / 90;
            List<Point> resultPoints = new List<Point>();
            for (int i = 0; i < 4; i++)
            {
                var index = spaceAngle + i;
                index = index >= 4 ? index % 4 : index;
                resultPoints.Add(points[index]);
            }

            Point min = resultPoints[0];
            Point max = resultPoints[2];
            return new Rectangle(min, new Size(max.X - min.X, max.Y - min.Y));
        }

        protected virtual Point GetRotateCenterPoint(Rectangle rect)
        {
            // The centre uses integer division, so odd sizes round down: (0,0,41,21) pivots about
            // (20,10).
            return new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
        }

        protected override Point GetInvalidateAreaPoint()
        {
            // Without a quarter turn the bounds match the base rectangle, so the inherited
            // left-centre position is used.
            if (RotationAngle == RotationAngleType.None ||
                RotationAngle == RotationAngleType.Angle180 ||
                RotationAngle == RotationAngleType.Angle360)
            {
                return base.GetInvalidateAreaPoint();
            }

            // Places the icon where it would sit on the unrotated rectangle, then rotates the
            // icon's own rectangle about the layer centre so the icon follows the rotated left
            // edge.
            var rect = GetOwnerCanvasRectangle(BaseRectangle);
            Point point = new Point(rect.X, rect.Y + (rect.Height - Resources.Icon_Warnning.Height) / 2);
            Point center = GetRotateCenterPoint(BaseRectangle);
            Rectangle r = new Rectangle(point, Resources.Icon_Warnning.Size);
            rect = GetRotatedRectangle(r, (int)RotationAngle, center);
            return rect.Location;
        }

        protected override void PaintSelectedState(Graphics g)
        {
            base.PaintSelectedState(g);
            // Also outlines the unrotated rectangle with a dashed line when ShowBaseRectangle is
            // set; this outline uses BaseRectangle directly, not through GetOwnerCanvasRectangle.
            if (ShowBaseRectangle)
            {
                using (var pen = new Pen(Color.FromArgb(Color.SkyBlue.R, Color.SkyBlue.G, Color.SkyBlue.B), 1f))
                {
                    pen.DashStyle = DashStyle.Dash;
                    pen.DashPattern = new[] { 3f, 3f };
                    g.DrawRectangle(pen, BaseRectangle);
                }
            }
        }

        protected override void PaintSizeLoctionInfo(Graphics g)
        {
            // Unlike the base version, this does not compare the color with empty, transparent or
            // the background, and it appends the angle, e.g. " [90°]", when the layer is rotated.
            if (ShowRectangleDetailInfo)
            {
                var windowRectangle = GetOwnerCanvasRectangle(Rectangle);
                var point = GetSizeLocationTextPoint();
                using (var brush = new SolidBrush(SizeLocationForeColor))
                {
                    g.DrawString(
                        $"[X:{windowRectangle.X.PixelToMillimeters().ToString("F2")} Y:{windowRectangle.Y.PixelToMillimeters().ToString("F2")}]" +
                        $"[W:{windowRectangle.Width.PixelToMillimeters().ToString("F2")} H:{windowRectangle.Height.PixelToMillimeters().ToString("F2")}]" +
                        $" {(RotationAngle > 0 ? $"[{(int)RotationAngle}°]" : "")}",
                        SizeLocationFont, brush, point);
                }
            }
        }

        public override void Move(int deltaX, int deltaY)
        {
            // The cached rotated rectangle, filled by an earlier read of Rectangle, is shifted,
            // then rotated back by 360 minus the angle to give the new unrotated base. The cache
            // keeps the shifted value, so no recomputation is needed.
            if (RotationAngle > 0)
            {
                //旋转后的正常坐标系中的矩形要根据旋转角度才能得到旋转后的矩形大小
                _rotatedRectangle.X += deltaX;
                _rotatedRectangle.Y += deltaY;
                base.Rectangle = GetRotatedRectangle(_rotatedRectangle, 360 - (int)RotationAngle);
            }
            else
            {
                // In the unrotated case a copy of the base rectangle is shifted and stored back,
                // and the cache is cleared.
                var rect = base.Rectangle;
                rect.X += deltaX;
                rect.Y += deltaY;
                base.Rectangle = rect;
                _rotatedRectangle = Rectangle.Empty;
            }
        }

        protected override void ResetRectange(int x, int y, int width, int height)
        {
            // Handle drags arrive in rotated coordinates, so the edges are written into the
            // rotated rectangle and then rotated back by 360 minus the angle (270 for a 90° layer)
            // to get the base.
            if (RotationAngle > 0)
            {
                //旋转后的正常坐标系中的矩形要根据旋转角度才能得到旋转后的矩形大小
                _rotatedRectangle.X = x;
                _rotatedRectangle.Y = y;
                _rotatedRectangle.Width = width;
                _rotatedRectangle.Height = height;
                base.Rectangle = GetRotatedRectangle(_rotatedRectangle, 360 - (int)RotationAngle);
            }
            else
            {
                var rect = base.Rectangle;
                rect.X = x;
                rect.Y = y;
                rect.Width = width;
                rect.Height = height;
                base.Rectangle = rect;
                _rotatedRectangle = Rectangle.Empty;
            }
        }
    }
}
