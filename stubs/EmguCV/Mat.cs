// Stands in for Emgu.CV's Mat and UMat: image containers over an OpenCvSharp Mat.
using System;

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

        /// <summary>The image's width in pixels.</summary>
        public int Cols => Inner.Cols;

        public void Dispose()
        {
            Inner.Dispose();
        }
    }
}
