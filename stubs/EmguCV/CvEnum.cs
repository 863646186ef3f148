// Stands in for Emgu.CV's enums (Emgu.CV.CvEnum) that FaceIdentify's OpenCvFaceDetector uses; the values are OpenCV's own.
namespace Emgu.CV.CvEnum
{
    public enum ImreadModes
    {
        Grayscale = 0,
        Color = 1,
    }

    public enum ColorConversion
    {
        Bgr2Gray = 6,
    }
}
