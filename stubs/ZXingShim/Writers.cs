// Shim for the old com.google.zxing API's QR code and Code 39 writers, handing on to ZXing.Net's.
using System.Collections;
using com.google.zxing.common;

namespace com.google.zxing.qrcode
{
    public sealed class QRCodeWriter
    {
        /// <summary>
        /// autoPadding keeps ZXing.Net's quiet zone around the code; without it the code has no margin.
        /// </summary>
        public ByteMatrix encode(string contents, BarcodeFormat format, int width, int height, Hashtable hints, bool autoPadding)
        {
            var zxingHints = HintConverter.ToZXing(hints);
            if (!autoPadding)
            {
                zxingHints[ZXing.EncodeHintType.MARGIN] = 0;
            }
            var bits = new ZXing.QrCode.QRCodeWriter().encode(contents, HintConverter.ToZXing(format), width, height, zxingHints);
            return new ByteMatrix(bits);
        }
    }
}

namespace com.google.zxing.oned
{
    public sealed class Code39Writer
    {
        public ByteMatrix encode(string contents, BarcodeFormat format, int width, int height, Hashtable hints)
        {
            var bits = new ZXing.OneD.Code39Writer().encode(contents, HintConverter.ToZXing(format), width, height, HintConverter.ToZXing(hints));
            return new ByteMatrix(bits);
        }
    }
}
