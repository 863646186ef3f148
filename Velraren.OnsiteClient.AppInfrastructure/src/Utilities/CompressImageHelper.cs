/*
 * Scales a bitmap to a given height through ImageHelper's fixed-height zoom mode, passing the
 * original width.
 */
using System.Drawing;

namespace Velraren.OnsiteClient.AppInfrastructure.Utilities
{
    /// <summary>
    /// 图片压缩
    /// </summary>
    public class CompressImageHelper
    {
        /// <summary>
        /// 按指定高度等比缩小图片（原图不比指定高度大时按原尺寸输出）
        /// </summary>
        public Bitmap GetCompressBitmap(Bitmap bitmap, int height)
        {
            // The result is cast to Bitmap, so it throws if ImageHelper returns some other Image
            // type.
            return (Bitmap)ImageHelper.GetThumbnailImage(bitmap, bitmap.Width, height, ImageHelper.ImageZoomMode.FixHeight);
        }
    }
}
