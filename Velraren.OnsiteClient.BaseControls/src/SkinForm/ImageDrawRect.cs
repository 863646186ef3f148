/*
 * Draws images stretched into rectangles. DrawShawdowLayer stretches a shadow image so its border
 * bands keep their thickness while the middle stretches. DrawRect picks one frame out of a
 * horizontal strip of equal frames. The alignment helpers place a size inside a rectangle
 * according to a ContentAlignment. In DrawShawdowLayer, only how the target size compares with the
 * image size decides which slicing is used, and all drawing goes straight onto the given Graphics.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Velraren.OnsiteClient.BaseControls.SkinForm
{
    /// <summary>
    /// 图片平铺工具
    /// </summary>
    public class ImageDrawRect
    {
        /// <summary>
        /// 绘制四角阴影层
        /// </summary>
        /// <param name="g">绘图面</param>
        /// <param name="srcImg">原图像</param>
        /// <param name="objRect">目标矩形区域</param>
        /// <param name="shawdowLayerRect">左上右下四角阴影层矩形区域</param>
        public static void DrawShawdowLayer(Graphics g, Bitmap srcImg, Rectangle objRect, Rectangle shawdowLayerRect)
        {
            if (srcImg == null)
                return;

            Rectangle srcRect;
            Rectangle objrect;

            // shawdowLayerRect is read only through Left, Top, Right and Bottom, which serve as
            // the four band thicknesses. Right and Bottom are X+Width and Y+Height, so
            // Rectangle(20,20,0,0) gives 20 on every side. The bands must not exceed the image or
            // target size, or the middle slices get zero or negative sizes.
            int srcLeft = 0;
            int srcTop = 0;

            int objLeft = objRect.Left;
            int objTop = objRect.Top;

            // Exactly one of the four branches runs, chosen by whether the target is taller than
            // the image and whether it is wider. In this branch only the height grows: the top and
            // bottom bands keep their height, the middle band stretches vertically, and all three
            // are stretched to the target width.
            if (objRect.Height > srcImg.Height && objRect.Width <= srcImg.Width)
            {
                #region 适用于目标高度大于阴影资源图片高度的情况
                // 上
                srcRect = new Rectangle(srcLeft, srcTop, srcImg.Width, shawdowLayerRect.Top);
                objrect = new Rectangle(objLeft, objTop, objRect.Width, shawdowLayerRect.Top);
                g.DrawImage(srcImg, objrect, srcRect, GraphicsUnit.Pixel);

                // 中 
                srcRect = new Rectangle(srcLeft, srcTop + shawdowLayerRect.Top, srcImg.Width, srcImg.Height - shawdowLayerRect.Top - shawdowLayerRect.Bottom);
                objrect = new Rectangle(objLeft, objTop + shawdowLayerRect.Top, objRect.Width, objRect.Height - shawdowLayerRect.Top - shawdowLayerRect.Bottom);
                // With no top or bottom band, the middle slice is the whole image, and its last
                // source row is left out.
                if (shawdowLayerRect.Top + shawdowLayerRect.Bottom == 0)
                {
                    srcRect.Height = srcRect.Height - 1;
                }

                g.DrawImage(srcImg, objrect, srcRect, GraphicsUnit.Pixel);

                // 下
                srcRect = new Rectangle(srcLeft, srcTop + srcImg.Height - shawdowLayerRect.Bottom, srcImg.Width, shawdowLayerRect.Bottom);
                objrect = new Rectangle(objLeft, objTop + objRect.Height - shawdowLayerRect.Bottom, objRect.Width, shawdowLayerRect.Bottom);
                g.DrawImage(srcImg, objrect, srcRect, GraphicsUnit.Pixel);
                #endregion

                return;
            }

            // Mirror of the branch above: the left and right bands keep their width, the middle
            // stretches horizontally, and all three take the target height.
            if (objRect.Height <= srcImg.Height && objRect.Width > srcImg.Width)
            {
                #region 适用于目标宽度大于阴影资源图片宽度的情况
                // 左
                srcRect = new Rectangle(srcLeft, srcTop, shawdowLayerRect.Left, srcImg.Height);
                objrect = new Rectangle(objLeft, objTop, shawdowLayerRect.Left, objRect.Height);
                g.DrawImage(srcImg, objrect, srcRect, GraphicsUnit.Pixel);

                // 中 
                srcRect = new Rectangle(srcLeft + shawdowLayerRect.Left, srcTop, srcImg.Width - shawdowLayerRect.Left - shawdowLayerRect.Right, srcImg.Height);
                objrect = new Rectangle(objLeft + shawdowLayerRect.Left, objTop, objRect.Width - shawdowLayerRect.Left - shawdowLayerRect.Right, objRect.Height);
                g.DrawImage(srcImg, objrect, srcRect, GraphicsUnit.Pixel);

                // 右
                srcRect = new Rectangle(srcLeft + srcImg.Width - shawdowLayerRect.Right, srcTop, shawdowLayerRect.Right, srcImg.Height);
                objrect = new Rectangle(objLeft + objRect.Width - shawdowLayerRect.Right, objTop, shawdowLayerRect.Right, objRect.Height);
                g.DrawImage(srcImg, objrect, srcRect, GraphicsUnit.Pixel);
                #endregion

                return;
            }

            if (objRect.Height <= srcImg.Height && objRect.Width <= srcImg.Width)
            {
                #region 适用于目标宽度和高度小于等于阴影资源图片宽度和高度的情况
                // A target no bigger than the image in either direction gets the whole image,
                // minus its last row, scaled into it with no banding.
                srcRect = new Rectangle(0, 0, srcImg.Width, srcImg.Height - 1);
                g.DrawImage(srcImg, new Rectangle(objLeft, objTop, objRect.Width, objRect.Height), srcRect, GraphicsUnit.Pixel);
                #endregion
                return;
            }

            // Nine-slice case: corners are copied at their own size, edge bands stretch along one
            // axis and the centre stretches along both. Example: with a 100x80 image, target
            // (0,0,400,300) and bands of 20, top-middle maps (20,0,60,20) to (20,0,360,20) and the
            // centre maps (20,20,60,40) to (20,20,360,260).
            if (objRect.Height > srcImg.Height && objRect.Width > srcImg.Width)
            {
                #region 适用第一种情况
                // 左上
                srcRect = new Rectangle(srcLeft, srcTop, shawdowLayerRect.Left, shawdowLayerRect.Top);
                objrect = new Rectangle(objLeft, objTop, shawdowLayerRect.Left, shawdowLayerRect.Top);
                g.DrawImage(srcImg, objrect, srcRect, GraphicsUnit.Pixel);

                // 左下
                srcRect = new Rectangle(srcLeft, srcTop + srcImg.Height - shawdowLayerRect.Bottom, shawdowLayerRect.Left, shawdowLayerRect.Bottom);
                objrect = new Rectangle(objLeft, objTop + objRect.Height - shawdowLayerRect.Bottom, shawdowLayerRect.Left, shawdowLayerRect.Bottom);
                g.DrawImage(srcImg, objrect, srcRect, GraphicsUnit.Pixel);

                // 左中
                srcRect = new Rectangle(srcLeft, srcTop + shawdowLayerRect.Top, shawdowLayerRect.Left, srcImg.Height - shawdowLayerRect.Top - shawdowLayerRect.Bottom);
                objrect = new Rectangle(objLeft, objTop + shawdowLayerRect.Top, shawdowLayerRect.Left, objRect.Height - shawdowLayerRect.Top - shawdowLayerRect.Bottom);
                g.DrawImage(srcImg, objrect, srcRect, GraphicsUnit.Pixel);

                #endregion

                #region 适用第一、第二种情况 

                // 上中
                srcRect = new Rectangle(srcLeft + shawdowLayerRect.Left, srcTop, srcImg.Width - shawdowLayerRect.Left - shawdowLayerRect.Right, shawdowLayerRect.Top);
                objrect = new Rectangle(objLeft + shawdowLayerRect.Left, objTop, objRect.Width - shawdowLayerRect.Left - shawdowLayerRect.Right, shawdowLayerRect.Top);
                g.DrawImage(srcImg, objrect, srcRect, GraphicsUnit.Pixel);

                // 右上
                srcRect = new Rectangle(srcLeft + srcImg.Width - shawdowLayerRect.Right, srcTop, shawdowLayerRect.Right, shawdowLayerRect.Top);
                objrect = new Rectangle(objLeft + objRect.Width - shawdowLayerRect.Right, objTop, shawdowLayerRect.Right, shawdowLayerRect.Top);
                g.DrawImage(srcImg, objrect, srcRect, GraphicsUnit.Pixel);

                // 右中
                srcRect = new Rectangle(srcLeft + srcImg.Width - shawdowLayerRect.Right, srcTop + shawdowLayerRect.Top, shawdowLayerRect.Right, srcImg.Height - shawdowLayerRect.Top - shawdowLayerRect.Bottom);
                objrect = new Rectangle(objLeft + objRect.Width - shawdowLayerRect.Right, objTop + shawdowLayerRect.Top, shawdowLayerRect.Right, objRect.Height - shawdowLayerRect.Top - shawdowLayerRect.Bottom);
                g.DrawImage(srcImg, objrect, srcRect, GraphicsUnit.Pixel);

                // 右下
                srcRect = new Rectangle(srcLeft + srcImg.Width - shawdowLayerRect.Right, srcTop + srcImg.Height - shawdowLayerRect.Bottom, shawdowLayerRect.Right, shawdowLayerRect.Bottom);
                objrect = new Rectangle(objLeft + objRect.Width - shawdowLayerRect.Right, objTop + objRect.Height - shawdowLayerRect.Bottom, shawdowLayerRect.Right, shawdowLayerRect.Bottom);
                g.DrawImage(srcImg, objrect, srcRect, GraphicsUnit.Pixel);

                // 下中
                srcRect = new Rectangle(srcLeft + shawdowLayerRect.Left, srcTop + srcImg.Height - shawdowLayerRect.Bottom, srcImg.Width - shawdowLayerRect.Left - shawdowLayerRect.Right, shawdowLayerRect.Bottom);
                objrect = new Rectangle(objLeft + shawdowLayerRect.Left, objTop + objRect.Height - shawdowLayerRect.Bottom, objRect.Width - shawdowLayerRect.Left - shawdowLayerRect.Right, shawdowLayerRect.Bottom);
                g.DrawImage(srcImg, objrect, srcRect, GraphicsUnit.Pixel);

                // 中中
                srcRect = new Rectangle(srcLeft + shawdowLayerRect.Left, srcTop + shawdowLayerRect.Top, srcImg.Width - shawdowLayerRect.Left - shawdowLayerRect.Right, srcImg.Height - shawdowLayerRect.Top - shawdowLayerRect.Bottom);
                objrect = new Rectangle(objLeft + shawdowLayerRect.Left, objTop + shawdowLayerRect.Top, objRect.Width - shawdowLayerRect.Left - shawdowLayerRect.Right, objRect.Height - shawdowLayerRect.Top - shawdowLayerRect.Bottom);
                g.DrawImage(srcImg, objrect, srcRect, GraphicsUnit.Pixel);

                #endregion
            }
        }


        /// <summary>
        /// 画矩形
        /// </summary>
        /// <param name="g"></param>
        /// <param name="img"></param>
        /// <param name="r"></param>
        public static void DrawRect(Graphics g, Bitmap img, Rectangle r, int index, int totalindex)
        {
            if (img == null)
                return;

            // Cuts the image into totalindex equal columns and picks column number index, counted
            // from 1. For example, a 300x40 image with totalindex 3 and index 2 uses source
            // (100,0,100,40). Integer division drops leftover pixels, and a totalindex of 0 throws
            // DivideByZeroException.
            int width = img.Width / totalindex;
            int height = img.Height;

            Rectangle sourceRect, destRect;
            int sourceX = (index - 1) * width;
            int sourceY = 0;

            // The chosen frame is stretched to fill the whole of r, whatever its size.
            int destX = r.Left;
            int destY = r.Top;

            // 图片资源位置大小。
            sourceRect = new Rectangle(sourceX, sourceY, width, height);

            // 目标矩形位置大小。
            destRect = new Rectangle(destX, destY, r.Width, r.Height);

            // 画下去
            g.DrawImage(img, destRect, sourceRect, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// ContentAlignment values are single bits, so each OR mask lets one AND test whether an
        /// alignment lies on the right, top, bottom, centre column or middle row. They are mutable
        /// public static fields, and the alignment methods below read them on every call.
        /// </summary>
        public static ContentAlignment AnyRight = ContentAlignment.BottomRight | ContentAlignment.MiddleRight | ContentAlignment.TopRight;

        public static ContentAlignment AnyTop = ContentAlignment.TopLeft | ContentAlignment.TopCenter | ContentAlignment.TopRight;

        public static ContentAlignment AnyBottom = ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight;

        public static ContentAlignment AnyCenter = ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter;

        public static ContentAlignment AnyMiddle = ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight;

        /// <summary>
        /// Aligns a rectangle A inside another rectangle B horizontally.
        /// </summary>
        public static Rectangle HAlignWithin(Size alignThis, Rectangle withinThis,
             ContentAlignment align)
        {
            // Rectangle is a struct, so withinThis is a local copy and the caller's rectangle is
            // unchanged; the result keeps its Y and Height. Right wins over center when both bits
            // are set. Center adds half the spare width rounded up: a width of 101 with a size of
            // 50 gives an offset of (51+1)/2 = 26. A size wider than the area gives a negative
            // offset.
            if ((align & AnyRight) != 0)
                withinThis.X += withinThis.Width - alignThis.Width;
            else if ((align & AnyCenter) != 0)    // Align center.
                withinThis.X += (withinThis.Width - alignThis.Width + 1) / 2;
            //else Left, no need to adjust

            withinThis.Width = alignThis.Width;
            return withinThis;
        }

        public static Rectangle VAlignWithin(Size alignThis, Rectangle withinThis,
             ContentAlignment align)
        {
            // Vertical counterpart: bottom is tested before middle, and the middle offset rounds
            // up the same way, so a height of 61 with a size of 20 gives (41+1)/2 = 21. Any other
            // alignment stays at the top, and X and Width come back unchanged.
            if ((align & AnyBottom) != 0)
                withinThis.Y += withinThis.Height - alignThis.Height;
            else if ((align & AnyMiddle) != 0)    // Align center.
                withinThis.Y += (withinThis.Height - alignThis.Height + 1) / 2;
            //else Top, no need to adjust

            withinThis.Height = alignThis.Height;
            return withinThis;
        }
    }
}
