// Shim for the old com.google.zxing API's module matrix: get_Renamed gives -1 for a light module
// and 0 for a dark one, read from a ZXing.Net BitMatrix.
namespace com.google.zxing.common
{
    public sealed class ByteMatrix
    {
        private readonly ZXing.Common.BitMatrix _bits;

        internal ByteMatrix(ZXing.Common.BitMatrix bits)
        {
            _bits = bits;
        }

        public int Width => _bits.Width;

        public int Height => _bits.Height;

        public sbyte get_Renamed(int x, int y)
        {
            return _bits[x, y] ? (sbyte)0 : (sbyte)-1;
        }
    }
}
