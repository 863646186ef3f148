// Stands in for Emgu.CV's CascadeClassifier, over OpenCvSharp's CascadeClassifier.
using System;
using System.Drawing;
using System.IO;
using System.Linq;

namespace Emgu.CV
{
    public class CascadeClassifier : IDisposable
    {
        private readonly OpenCvSharp.CascadeClassifier _inner;

        public CascadeClassifier(string fileName)
        {
            // A bare name that is not in the working folder is looked for beside the program.
            if (!Path.IsPathRooted(fileName) && !File.Exists(fileName))
            {
                fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
            }
            _inner = new OpenCvSharp.CascadeClassifier(fileName);
            if (_inner.Empty())
            {
                _inner.Dispose();
                throw new ArgumentException("Fail to create classifier from file " + fileName);
            }
        }

        public Rectangle[] DetectMultiScale(UMat image, double scaleFactor, int minNeighbors, Size minSize, Size maxSize)
        {
            var found = _inner.DetectMultiScale(image.Inner, scaleFactor, minNeighbors, 0,
                new OpenCvSharp.Size(minSize.Width, minSize.Height), new OpenCvSharp.Size(maxSize.Width, maxSize.Height));
            return found.Select(r => new Rectangle(r.X, r.Y, r.Width, r.Height)).ToArray();
        }

        public void Dispose()
        {
            _inner.Dispose();
        }
    }
}
