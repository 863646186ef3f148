// Shim for the old com.google.zxing API: barcode formats, encode hints and the QR error
// correction level, each naming its ZXing.Net counterpart.
using System.Collections;
using System.Collections.Generic;

namespace com.google.zxing
{
    public enum BarcodeFormat
    {
        QR_CODE,
        CODE_39
    }

    public enum EncodeHintType
    {
        ERROR_CORRECTION
    }

    internal static class HintConverter
    {
        internal static ZXing.BarcodeFormat ToZXing(BarcodeFormat format)
        {
            return format == BarcodeFormat.QR_CODE ? ZXing.BarcodeFormat.QR_CODE : ZXing.BarcodeFormat.CODE_39;
        }

        internal static IDictionary<ZXing.EncodeHintType, object> ToZXing(Hashtable hints)
        {
            var result = new Dictionary<ZXing.EncodeHintType, object>();
            if (hints != null && hints[EncodeHintType.ERROR_CORRECTION] is qrcode.decoder.ErrorCorrectionLevel level)
            {
                result[ZXing.EncodeHintType.ERROR_CORRECTION] = level.Level;
            }
            return result;
        }
    }
}

namespace com.google.zxing.qrcode.decoder
{
    /// <summary>
    /// In this shim only level H exists, whereas the ZXing library's ErrorCorrectionLevel also has
    /// L, M and Q.
    /// </summary>
    public sealed class ErrorCorrectionLevel
    {
        public static readonly ErrorCorrectionLevel H = new ErrorCorrectionLevel(ZXing.QrCode.Internal.ErrorCorrectionLevel.H);

        private ErrorCorrectionLevel(ZXing.QrCode.Internal.ErrorCorrectionLevel level)
        {
            Level = level;
        }

        internal ZXing.QrCode.Internal.ErrorCorrectionLevel Level { get; }
    }
}
