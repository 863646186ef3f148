/*
 * Builds a closed GraphicsPath outlining a rectangle with a chosen set of corners rounded, for use
 * as a region or a drawing path; the caller owns the returned disposable path.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
 
namespace Velraren.OnsiteClient.BaseControls.SkinForm
{
    public static class GraphicsPathHelper
    {
        /// <summary>
        /// 获取圆角GraphicsPath路径(边长精确到单个像素，correction：边宽精确到单个像素)
        /// </summary>
        /// <param name="rect">矩形</param> 
        /// <param name="radius">圆角半径</param> 
        public static GraphicsPath CreatePath(Rectangle rect, int radius = 6, RoundStyle style = RoundStyle.None, Boolean correction = false)
        {
            // Each AddArc or AddLine joins onto the end of the previous segment in the same
            // figure, so segments are listed in order around the outline. CloseFigure then draws
            // the last straight side back to the start.
            GraphicsPath path = new GraphicsPath();
            // With correction, the right and bottom edges move in by one pixel, so a 100x50 rect
            // at the origin ends at x 99 and y 49 instead of 100 and 50.
            int correctionVal = correction ? 1 : 0;
            switch (style)
            {
                // None ignores both radius and correction and adds the full rectangle.
                case RoundStyle.None: // 无边
                    path.AddRectangle(rect);
                    break;
                // Each arc sits in a radius-by-radius box, so a corner curves over radius pixels.
                // With rect (0,0,100,50), radius 6 and correction, the top-right box starts at x
                // 93 and spans 93 to 99. Angles run clockwise from the positive x axis, so 180
                // plus 90 draws the top-left corner.
                case RoundStyle.All:// 4边都为圆角
                    path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    path.AddArc(rect.Right - radius - correctionVal, rect.Y, radius, radius, 270, 90);
                    path.AddArc(rect.Right - radius - correctionVal, rect.Bottom - radius - correctionVal, radius, radius, 0, 90);
                    path.AddArc(rect.X, rect.Bottom - radius - correctionVal, radius, radius, 90, 90);
                    break;
                // The partial styles list arcs and lines so that every straight edge is either an
                // explicit line or the automatic join between segments. A style value not handled
                // here adds nothing, and the returned path is empty.
                case RoundStyle.Left:
                    path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    path.AddLine(rect.Right - correctionVal, rect.Y, rect.Right - correctionVal, rect.Bottom - correctionVal);
                    path.AddArc(rect.X, rect.Bottom - radius - correctionVal, radius, radius, 90, 90);
                    break;
                case RoundStyle.Right:
                    path.AddArc(rect.Right - radius - correctionVal, rect.Y, radius, radius, 270, 90);
                    path.AddArc(rect.Right - radius - correctionVal, rect.Bottom - radius - correctionVal, radius, radius, 0, 90);
                    path.AddLine(rect.X, rect.Bottom - correctionVal, rect.X, rect.Y);
                    break;
                case RoundStyle.Top:
                    path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    path.AddArc(rect.Right - radius - correctionVal, rect.Y, radius, radius, 270, 90);
                    path.AddLine(rect.Right - correctionVal, rect.Bottom - correctionVal, rect.X, rect.Bottom - correctionVal);
                    break;
                case RoundStyle.Bottom:
                    path.AddArc(rect.Right - radius - correctionVal, rect.Bottom - radius - correctionVal, radius, radius, 0, 90);
                    path.AddArc(rect.X, rect.Bottom - radius - correctionVal, radius, radius, 90, 90);
                    path.AddLine(rect.X, rect.Y, rect.Right - correctionVal, rect.Y);
                    break;
                case RoundStyle.BottomLeft:
                    path.AddArc(rect.X, rect.Bottom - radius - correctionVal, radius, radius, 90, 90);
                    path.AddLine(rect.X, rect.Y, rect.Right-correctionVal, rect.Y);
                    path.AddLine(rect.Right - correctionVal, rect.Y, rect.Right - correctionVal, rect.Bottom - correctionVal);
                    break;
                case RoundStyle.BottomRight:
                    path.AddArc(rect.Right - radius - correctionVal, rect.Bottom - radius - correctionVal, radius, radius, 0, 90);
                    path.AddLine(rect.X, rect.Bottom - correctionVal, rect.X, rect.Y);
                    path.AddLine(rect.X,rect.Y,rect.Right-correctionVal,rect.Y);
                    break;
            }
            path.CloseFigure();
            return path;
        }
    }
}
