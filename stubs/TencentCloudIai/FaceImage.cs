// Part of the stand-in for the cloud face search service: its picture comparison. A picture is
// reduced to a 16x16 grayscale thumbnail with the mean taken off and scaled to unit length; two
// pictures' similarity is the correlation of their thumbnails (1 for the same picture).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace TencentCloud.Iai.V20180301
{
    internal class FaceImage
    {
        private const int Side = 16;
        private readonly double[] _thumb;

        public int Width { get; }
        public int Height { get; }

        private FaceImage(double[] thumb, int width, int height)
        {
            _thumb = thumb;
            Width = width;
            Height = height;
        }

        public static FaceImage FromBytes(byte[] data)
        {
            Bitmap source;
            try
            {
                source = new Bitmap(new MemoryStream(data));
            }
            catch (ArgumentException)
            {
                return null;
            }
            using (source)
            using (var small = new Bitmap(Side, Side))
            {
                using (var g = Graphics.FromImage(small))
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBilinear;
                    g.DrawImage(source, 0, 0, Side, Side);
                }
                var thumb = new double[Side * Side];
                for (int y = 0; y < Side; y++)
                {
                    for (int x = 0; x < Side; x++)
                    {
                        var c = small.GetPixel(x, y);
                        thumb[y * Side + x] = 0.299 * c.R + 0.587 * c.G + 0.114 * c.B;
                    }
                }
                double mean = 0;
                foreach (var v in thumb) mean += v;
                mean /= thumb.Length;
                double norm = 0;
                for (int i = 0; i < thumb.Length; i++)
                {
                    thumb[i] -= mean;
                    norm += thumb[i] * thumb[i];
                }
                norm = Math.Sqrt(norm);
                for (int i = 0; i < thumb.Length; i++)
                {
                    thumb[i] = norm > 0 ? thumb[i] / norm : 0;
                }
                return new FaceImage(thumb, source.Width, source.Height);
            }
        }

        /// <summary>-1 to 1; an even (one-colour) picture is similar to nothing.</summary>
        public double Similarity(FaceImage other)
        {
            double sum = 0;
            for (int i = 0; i < _thumb.Length; i++)
            {
                sum += _thumb[i] * other._thumb[i];
            }
            return sum;
        }
    }
}
