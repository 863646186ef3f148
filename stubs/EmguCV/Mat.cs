// Stands in for Emgu.CV's Mat and UMat: image containers over an OpenCvSharp Mat.
using System;
using System.Drawing;
using System.IO;

namespace Emgu.CV
{
    public class Mat : IDisposable
    {
        internal OpenCvSharp.Mat Inner = new OpenCvSharp.Mat();

        public int Width => Inner.Width;

        public int Height => Inner.Height;

        public void Dispose()
        {
            Inner.Dispose();
        }
    }

    public class UMat : IDisposable
    {
        internal OpenCvSharp.Mat Inner = new OpenCvSharp.Mat();

        /// <summary>A copy of the image as a Bitmap (encoded to PNG and read back).</summary>
        public Bitmap Bitmap
        {
            get
            {
                OpenCvSharp.Cv2.ImEncode(".png", Inner, out byte[] png);
                using (var ms = new MemoryStream(png))
                {
                    return new Bitmap(new Bitmap(ms));
                }
            }
        }

        public void Dispose()
        {
            Inner.Dispose();
        }
    }
}
