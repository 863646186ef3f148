// Stands in for Emgu.CV's CvInvoke: the calls FaceIdentify's OpenCvFaceDetector makes, handed on to OpenCvSharp's Cv2.
using Emgu.CV.CvEnum;

namespace Emgu.CV
{
    public static class CvInvoke
    {
        /// <summary>Kept only: every image here is a plain (CPU) Mat, so OpenCL is never used.</summary>
        public static bool UseOpenCL { get; set; }

        public static void Imdecode(byte[] buf, ImreadModes loadType, Mat dst)
        {
            using (var decoded = OpenCvSharp.Cv2.ImDecode(buf, (OpenCvSharp.ImreadModes)(int)loadType))
            {
                decoded.CopyTo(dst.Inner);
            }
        }

        public static void CvtColor(Mat src, UMat dst, ColorConversion code)
        {
            OpenCvSharp.Cv2.CvtColor(src.Inner, dst.Inner, (OpenCvSharp.ColorConversionCodes)(int)code);
        }
    }
}
