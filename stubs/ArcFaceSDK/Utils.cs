// Stands in for the vendor face SDK's helpers: feature extraction through an engine (none without
// an activated engine) and image scaling.
using System.Drawing;
using System.Drawing.Drawing2D;
using ArcFaceSDK.Entity;

namespace ArcFaceSDK.Utils
{
    public static class FaceUtil
    {
        /// <summary>
        /// No engine is ever activated here, so no face is found: the feature comes back empty
        /// (featureSize 0) and retCode holds the engine's failure code.
        /// </summary>
        public static FaceFeature ExtractFeature(FaceEngine faceEngine, Image image, out SingleFaceInfo singleFaceInfo, ref int retCode, int faceIndex)
        {
            singleFaceInfo = new SingleFaceInfo();
            retCode = FaceEngine.NotActivated;
            return new FaceFeature();
        }
    }

    public static class ImageUtil
    {
        /// <summary>Draws the image at exactly dstWidth by dstHeight.</summary>
        public static Image ScaleImage(Image image, int dstWidth, int dstHeight)
        {
            var scaled = new Bitmap(dstWidth, dstHeight);
            using (var g = Graphics.FromImage(scaled))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, 0, 0, dstWidth, dstHeight);
            }
            return scaled;
        }
    }
}
