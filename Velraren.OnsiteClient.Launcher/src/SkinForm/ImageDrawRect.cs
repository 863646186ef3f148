/*
 * Draws skin bitmaps into target rectangles with GDI+ and computes aligned sub-rectangles.
 * DrawShawdowLayer cuts the source image into border and centre pieces using four border widths.
 * It stretches only the pieces that must grow, so the borders keep their thickness when the target
 * is larger than the image. DrawRect draws one equal-width cell from a horizontal strip of images.
 * HAlignWithin and VAlignWithin place a size inside a rectangle using the Any* groups of
 * ContentAlignment flags. Every member is static, and no state is kept between calls.
 */
using System.Drawing;

namespace Velraren.OnsiteClient.Launcher.SkinForm
{
    public class ImageDrawRect
    {
        /// <summary>
        /// 最右边
        /// </summary>
        public static ContentAlignment AnyRight = ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight;
        /// <summary>
        /// 最顶
        /// </summary>
        public static ContentAlignment AnyTop = ContentAlignment.TopLeft | ContentAlignment.TopCenter | ContentAlignment.TopRight;
        /// <summary>
        /// 最底
        /// </summary>
        public static ContentAlignment AnyBottom = ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight;
        /// <summary>
        /// 中间
        /// </summary>
        public static ContentAlignment AnyCenter = ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter;
        /// <summary>
        /// 中央
        /// </summary>
        public static ContentAlignment AnyMiddle = ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight;

        /// <summary>
        /// 绘制图片阴影层
        /// </summary>
        /// <param name="g">当前窗体Graphics</param>
        /// <param name="srcImg">底纹图片</param>
        /// <param name="objRect">绘制范围</param>
        /// <param name="shawdowLayerRect">四个方向上阴影所占宽度</param>
        public static void DrawShawdowLayer(System.Drawing.Graphics g, System.Drawing.Bitmap srcImg, System.Drawing.Rectangle objRect, System.Drawing.Rectangle shawdowLayerRect)
        {
            // A null image draws nothing. The Graphics and the rectangles are used unchecked.
            if (srcImg == null)
            {
                return;
            }
            Rectangle rect;
            // Source pieces are measured from the image origin. srcLeft and srcTop stay zero
            // throughout and only name the offsets in the arithmetic below.
            int srcLeft = 0, srcTop = 0;
            int DestLeft = objRect.Left, DestTop = objRect.Top;
            //先绘上部阴影图片(从左到右绘制)
            if (objRect.Height > srcImg.Height && objRect.Width <= srcImg.Width)
            {
                // Taller but not wider: the image is cut into three horizontal bands, each
                // stretched to the target width, and only the middle band is also stretched
                // vertically. Example with a 100x50 image, Top and Bottom 5 and an 80x200 target:
                // source rows 0-4 fill the first 5 target rows, rows 5-44 stretch over 190 rows,
                // and rows 45-49 fill the last 5.
                rect = new Rectangle(srcLeft, srcTop, srcImg.Width, shawdowLayerRect.Top);
                Rectangle desRect = new Rectangle(DestLeft, DestTop, objRect.Width, shawdowLayerRect.Top);
                g.DrawImage(srcImg, desRect, rect, GraphicsUnit.Pixel);
                rect = new Rectangle(srcLeft, srcTop + shawdowLayerRect.Top, srcImg.Width, srcImg.Height - shawdowLayerRect.Top - shawdowLayerRect.Bottom);
                desRect = new Rectangle(DestLeft, DestTop + shawdowLayerRect.Top, objRect.Width, objRect.Height - shawdowLayerRect.Top - shawdowLayerRect.Bottom);
                // With no top or bottom band the middle piece is the whole image, and its source
                // height is reduced by one, so the image's last pixel row is left out of the
                // stretch.
                if (shawdowLayerRect.Top + shawdowLayerRect.Bottom == 0)
                {
                    rect.Height = rect.Height - 1;
                }
                g.DrawImage(srcImg, desRect, rect, GraphicsUnit.Pixel);
                rect = new Rectangle(srcLeft, srcTop + srcImg.Height - shawdowLayerRect.Bottom, srcImg.Width, shawdowLayerRect.Bottom);
                desRect = new Rectangle(DestLeft, DestTop + objRect.Height - shawdowLayerRect.Bottom, objRect.Width, shawdowLayerRect.Bottom);
                g.DrawImage(srcImg, desRect, rect, GraphicsUnit.Pixel);
            }//从左先绘制左部(从上到下绘制)
            else if (objRect.Height <= srcImg.Height && objRect.Width > srcImg.Width)
            {
                // Wider but not taller: the mirror case, with left, middle and right columns each
                // stretched to the target height. Only the middle column stretches horizontally;
                // the side columns keep their own widths.
                rect = new Rectangle(srcLeft, srcTop, shawdowLayerRect.Left, srcImg.Height);
                Rectangle desRect = new Rectangle(DestLeft, DestTop, shawdowLayerRect.Left, objRect.Height);
                g.DrawImage(srcImg, desRect, rect, GraphicsUnit.Pixel);
                rect = new Rectangle(srcLeft + shawdowLayerRect.Left, srcTop, srcImg.Width - shawdowLayerRect.Left - shawdowLayerRect.Right, srcImg.Height);
                desRect = new Rectangle(DestLeft + shawdowLayerRect.Left, DestTop, objRect.Width - shawdowLayerRect.Left - shawdowLayerRect.Right, objRect.Height);
                g.DrawImage(srcImg, desRect, rect, GraphicsUnit.Pixel);
                rect = new Rectangle(srcLeft + srcImg.Width - shawdowLayerRect.Right, srcTop, shawdowLayerRect.Right, srcImg.Height);
                desRect = new Rectangle(DestLeft + objRect.Width - shawdowLayerRect.Right, DestTop, shawdowLayerRect.Right, objRect.Height);
                g.DrawImage(srcImg, desRect, rect, GraphicsUnit.Pixel);
            }//先绘制中间部分(从左到右，从上到下)
            else if (objRect.Height <= srcImg.Height && objRect.Width <= srcImg.Width)
            {
                // Fits on both axes, including equal size: the whole image except its last row is
                // scaled into the target, with no fixed borders. The four conditions split each
                // axis on > versus <=, so exactly one branch runs for any pair of sizes.
                rect = new Rectangle(0, 0, srcImg.Width, srcImg.Height - 1);
                g.DrawImage(srcImg, new Rectangle(DestLeft, DestTop, objRect.Width, objRect.Height), rect, GraphicsUnit.Pixel);
            }//从左上角开始绘制(从左到右，从上到下)
            else if (objRect.Height > srcImg.Height && objRect.Width > srcImg.Width)
            {
                //左上角图片
                rect = new Rectangle(srcLeft, srcTop, shawdowLayerRect.Left, shawdowLayerRect.Top);
                // Larger on both axes: nine-piece drawing. Corners are copied unscaled because
                // their source and destination sizes match, edges stretch along one axis, and the
                // centre stretches along both. Example with a 20x20 image, all widths 7 and a
                // 600x340 target: the top edge takes source columns 7-12 (width 6) and stretches
                // them over 586 columns.
                Rectangle desRect = new Rectangle(DestLeft, DestTop, shawdowLayerRect.Left, shawdowLayerRect.Top);
                g.DrawImage(srcImg, desRect, rect, GraphicsUnit.Pixel);
                //左下角图片
                rect = new Rectangle(srcLeft, srcTop + srcImg.Height - shawdowLayerRect.Bottom, shawdowLayerRect.Left, shawdowLayerRect.Bottom);
                desRect = new Rectangle(DestLeft, DestTop + objRect.Height - shawdowLayerRect.Bottom, shawdowLayerRect.Left, shawdowLayerRect.Bottom);
                g.DrawImage(srcImg, desRect, rect, GraphicsUnit.Pixel);
                //左边图片
                rect = new Rectangle(srcLeft, srcTop + shawdowLayerRect.Top, shawdowLayerRect.Left, srcImg.Height - shawdowLayerRect.Top - shawdowLayerRect.Bottom);
                desRect = new Rectangle(DestLeft, DestTop + shawdowLayerRect.Top, shawdowLayerRect.Left, objRect.Height - shawdowLayerRect.Top - shawdowLayerRect.Bottom);
                g.DrawImage(srcImg, desRect, rect, GraphicsUnit.Pixel);
                //上边图片
                rect = new Rectangle(srcLeft + shawdowLayerRect.Left, srcTop, srcImg.Width - shawdowLayerRect.Left - shawdowLayerRect.Right, shawdowLayerRect.Top);
                desRect = new Rectangle(DestLeft + shawdowLayerRect.Left, DestTop, objRect.Width - shawdowLayerRect.Left - shawdowLayerRect.Right, shawdowLayerRect.Top);
                g.DrawImage(srcImg, desRect, rect, GraphicsUnit.Pixel);
                //右上角图片
                rect = new Rectangle(srcLeft + srcImg.Width - shawdowLayerRect.Right, srcTop, shawdowLayerRect.Right, shawdowLayerRect.Top);
                desRect = new Rectangle(DestLeft + objRect.Width - shawdowLayerRect.Right, DestTop, shawdowLayerRect.Right, shawdowLayerRect.Top);
                g.DrawImage(srcImg, desRect, rect, GraphicsUnit.Pixel);
                //右边图片
                rect = new Rectangle(srcLeft + srcImg.Width - shawdowLayerRect.Right, srcTop + shawdowLayerRect.Top, shawdowLayerRect.Right, srcImg.Height - shawdowLayerRect.Top - shawdowLayerRect.Bottom);
                desRect = new Rectangle(DestLeft + objRect.Width - shawdowLayerRect.Right, DestTop + shawdowLayerRect.Top, shawdowLayerRect.Right, objRect.Height - shawdowLayerRect.Top - shawdowLayerRect.Bottom);
                g.DrawImage(srcImg, desRect, rect, GraphicsUnit.Pixel);
                //右下图片
                rect = new Rectangle(srcLeft + srcImg.Width - shawdowLayerRect.Right, srcTop + srcImg.Height - shawdowLayerRect.Bottom, shawdowLayerRect.Right, shawdowLayerRect.Bottom);
                desRect = new Rectangle(DestLeft + objRect.Width - shawdowLayerRect.Right, DestTop + objRect.Height - shawdowLayerRect.Bottom, shawdowLayerRect.Right, shawdowLayerRect.Bottom);
                g.DrawImage(srcImg, desRect, rect, GraphicsUnit.Pixel);
                //下边图片
                rect = new Rectangle(srcLeft + shawdowLayerRect.Left, srcTop + srcImg.Height - shawdowLayerRect.Bottom, srcImg.Width - shawdowLayerRect.Left - shawdowLayerRect.Right, shawdowLayerRect.Bottom);
                desRect = new Rectangle(DestLeft + shawdowLayerRect.Left, DestTop + objRect.Height - shawdowLayerRect.Bottom, objRect.Width - shawdowLayerRect.Left - shawdowLayerRect.Right, shawdowLayerRect.Bottom);
                g.DrawImage(srcImg, desRect, rect, GraphicsUnit.Pixel);
                //中间图片
                rect = new Rectangle(srcLeft + shawdowLayerRect.Left, srcTop + shawdowLayerRect.Top, srcImg.Width - shawdowLayerRect.Left - shawdowLayerRect.Right, srcImg.Height - shawdowLayerRect.Top - shawdowLayerRect.Bottom);
                // In the example above the 6x6 centre becomes 586x326. Both sizes shrink by the
                // sum of the opposite widths, so Left+Right and Top+Bottom must stay below both
                // the image size and the target size for the pieces to keep a positive size.
                desRect = new Rectangle(DestLeft + shawdowLayerRect.Left, DestTop + shawdowLayerRect.Top, objRect.Width - shawdowLayerRect.Left - shawdowLayerRect.Right, objRect.Height - shawdowLayerRect.Top - shawdowLayerRect.Bottom);
                g.DrawImage(srcImg, desRect, rect, GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// 绘制图片矩形
        /// </summary>
        /// <param name="g">窗体Graphics</param>
        /// <param name="img">图片</param>
        /// <param name="r">范围矩形</param>
        /// <param name="index">当前为第几个图片</param>
        /// <param name="totalindex">总的图片数</param>
        public static void DrawRect(Graphics g, Bitmap img, Rectangle r, int index, int totalindex)
        {
            if (img == null)
            {
                return;
            }
            // The strip is split into totalindex equal cells, and integer division drops any
            // leftover columns at the right. A totalindex of zero throws DivideByZeroException.
            int width = img.Width / totalindex;
            int height = img.Height;
            Rectangle rect, desRect;
            // index is 1-based. With a 400-pixel strip and totalindex 4, each cell is 100 wide and
            // index 2 starts at column 100. The full image height is used, and the cell is
            // stretched to fill r.
            int left = (index - 1) * width;
            int top = 0;
            int DestLeft = r.Left;
            int DestTop = r.Top;
            rect = new Rectangle(left, top, width, height);
            desRect = new Rectangle(DestLeft, DestTop, r.Width, r.Height);
            g.DrawImage(img, desRect, rect, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// 按align位置居中(水平居中)
        /// </summary>
        public static Rectangle HAlignWithin(Size alignThis, Rectangle withinThis, ContentAlignment align)
        {
            // Flags are tested as groups: any right-column value such as MiddleRight moves X to
            // the right edge, any centre-column value centres it, and left values leave X
            // unchanged. Centring rounds odd gaps up, so a width of 101 holding 50 gives
            // (101-50+1)/2 = 26.
            if ((align & ImageDrawRect.AnyRight) != (ContentAlignment)0)
                withinThis.X += withinThis.Width - alignThis.Width;
            else if ((align & ImageDrawRect.AnyCenter) != (ContentAlignment)0)
                withinThis.X += (withinThis.Width - alignThis.Width + 1) / 2;
            // Only X and Width change. Rectangle is a struct, so the caller's rectangle is left as
            // it was and the adjusted copy is returned.
            withinThis.Width = alignThis.Width;
            return withinThis;
        }

        /// <summary>
        /// 按align位置居中(垂直居中)
        /// </summary>
        public static Rectangle VAlignWithin(Size alignThis, Rectangle withinThis, ContentAlignment align)
        {
            // Same rule vertically: bottom-row values move Y to the bottom edge, and middle-row
            // values centre it with the odd pixel above. For example, a height of 40 holding 15
            // gives (40-15+1)/2 = 13. Top-row values leave Y unchanged.
            if ((align & ImageDrawRect.AnyBottom) != (ContentAlignment)0)
                withinThis.Y += withinThis.Height - alignThis.Height;
            else if ((align & ImageDrawRect.AnyMiddle) != (ContentAlignment)0)
                withinThis.Y += (withinThis.Height - alignThis.Height + 1) / 2;
            // Only Y and Height are set, so chaining HAlignWithin and VAlignWithin on one
            // rectangle places a size on both axes.
            withinThis.Height = alignThis.Height;
            return withinThis;
        }
    }
}
