/*
 * Finds frontal faces in images with an OpenCV Haar cascade through Emgu CV. The constructor loads
 * the cascade once, and every detection call reuses it until Dispose releases it.
 * GetFaceRectPercent uses fixed detector settings and returns faces as fractions of the image
 * size. Detect returns pixel rectangles, taking minimum face size and neighbour count from
 * Application settings. Detect(Image) only encodes the image to bytes for Detect(byte[]).
 */
using static Velraren.OnsiteClient.AppInfrastructure.Builtin;
using Velraren.OnsiteClient.Infrastructure;
using Emgu.CV;
using Emgu.CV.CvEnum;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Velraren.OnsiteClient.FaceIdentify.OpenCV
{
    /// <summary>
    /// OpenCV人脸识别
    /// </summary>
    public class OpenCvFaceDetector : IDisposable
    {
        private readonly CascadeClassifier _faceDetector;

        public OpenCvFaceDetector()
        {
            // The cascade file name is relative, so it is resolved against the current directory.
            // UseOpenCL is a process-wide switch, so this also affects other Emgu CV code in the
            // process.
            _faceDetector = new CascadeClassifier("haarcascade_frontalface_default.xml");
            CvInvoke.UseOpenCL = false;
        }

        /// <summary>
        /// 检测
        /// </summary>
        /// <param name="imgBytes"></param>
        /// <returns></returns>
        public List<FaceRectPercent> GetFaceRectPercent(byte[] imgBytes)
        {
            var facePerList = new List<FaceRectPercent>();
            if (imgBytes != null)
            {
                Logger.Info("GetFaceRectPercent开始" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                using (var image = new Mat())
                {
                    CvInvoke.Imdecode(imgBytes, ImreadModes.Color, image);
                    Logger.Info("GetFaceRectPercent-Imdecode结束" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    using (var faceImg = new UMat())
                    {
                        // The cascade works on a single grey channel, so the BGR image from
                        // Imdecode is converted first.
                        CvInvoke.CvtColor(image, faceImg, ColorConversion.Bgr2Gray);
                        
                        Logger.Info("GetFaceRectPercent-CvtColor结束" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        // The image is scaled by a factor of 1.1 per pyramid step, 3 overlapping
                        // hits are needed to accept a face, and faces under 20x20 pixels are
                        // ignored. Size.Empty sets no upper size limit.
                        var faceList = _faceDetector.DetectMultiScale(faceImg, 1.1, 3, new Size(20, 20), Size.Empty);
                        Logger.Info("GetFaceRectPercent-DetectMultiScale结束" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                        if (faceList != null && faceList.Length > 0)
                        {
                            foreach (var rectangle in faceList)
                            {
                                FaceRectPercent rectPercent = new FaceRectPercent();
                                // Multiplying by 1.0 forces floating-point division. For example,
                                // a face at X=160 with width 128 in a 640-pixel-wide image gives
                                // XPer 0.25 and WidthPer 0.2.
                                rectPercent.XPer = rectangle.X * 1.0 / image.Width;
                                rectPercent.YPer = rectangle.Y * 1.0 / image.Height;
                                rectPercent.WidthPer = rectangle.Width * 1.0 / image.Width;
                                rectPercent.HeightPer = rectangle.Height * 1.0 / image.Height;
                                facePerList.Add(rectPercent);
                            }
                        }
                    }
                }
            }
            return facePerList;

        }

        /// <summary>
        /// 检测
        /// </summary>
        /// <param name="img"></param>
        /// <returns></returns>
        public List<Rectangle> Detect(Image img)
        {
            List<Rectangle> list = new List<Rectangle>();
            if (img != null)
            {
                byte[] buffer;
                using (var ms = new MemoryStream())
                {
                    // MemoryBmp marks an in-memory bitmap with no file format, which GDI+ has no
                    // encoder for, so such images are saved as PNG.
                    img.Save(ms, img.RawFormat.Guid == ImageFormat.MemoryBmp.Guid ? ImageFormat.Png : img.RawFormat);
                    buffer = new byte[ms.Length];
                    ms.Seek(0, SeekOrigin.Begin);
                    ms.Read(buffer, 0, buffer.Length);
                    return Detect(buffer);
                }
            }
            return list;
        }

        /// <summary>
        /// 检测
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public List<Rectangle> Detect(byte[] buffer)
        {
            List<Rectangle> list = new List<Rectangle>();
            if (buffer != null && buffer.Length > 0)
            {
                using (var image = new Mat())
                {
                    CvInvoke.Imdecode(buffer, ImreadModes.Color, image);
                    using (var faceImg = new UMat())
                    {
                        CvInvoke.CvtColor(image, faceImg, ColorConversion.Bgr2Gray);

                        var width = faceImg.Cols;
                        int minFaceWidth = Application.FaceMinWidth;
                        int minNeighbors = Application.MinNeighbors;
                        // Non-positive settings fall back to the values GetFaceRectPercent
                        // hard-codes, 20 pixels and 3 neighbours. The width serves as both sides
                        // of the minimum size, so FaceMinWidth 40 ignores faces smaller than
                        // 40x40.
                        if (minFaceWidth <= 0)
                        {
                            minFaceWidth = 20;
                        }

                        if (minNeighbors <= 0)
                        {
                            minNeighbors = 3;
                        }
                        var faceList = _faceDetector.DetectMultiScale(faceImg, 1.1, minNeighbors, new Size(minFaceWidth, minFaceWidth), Size.Empty);

                        if (faceList != null && faceList.Length > 0)
                        {
                            list.AddRange(faceList);
                        }
                    }
                }
            }
            return list;

        }
        public void Dispose()
        {
            _faceDetector.Dispose();
        }
    }

    #region 实体类

    /// <summary>
    /// Filled by GetFaceRectPercent with position and size as fractions of the image width and
    /// height.
    /// </summary>
    public class FaceRectPercent
    {
        public double XPer { set; get; }
        public double YPer { set; get; }
        public double WidthPer { set; get; }
        public double HeightPer { set; get; }
    }
    #endregion
}
