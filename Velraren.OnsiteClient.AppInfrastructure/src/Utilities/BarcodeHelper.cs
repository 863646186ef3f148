/*
 * Renders QR and Code 39 barcodes into System.Drawing bitmaps with ZXing, plus two composed QR
 * variants: a MECARD contact card built from an attendee and a labelled check-in point code. Each
 * generator asks the writer for a bit matrix and copies it pixel by pixel into a bitmap. In the QR
 * paths, that bitmap is downscaled onto a size-by-size canvas when the matrix came out wider than
 * requested. The card code paths feed GetCardCode's text into CreateQRCode. The check-in point
 * path serializes the account, DES-encrypts it through CheckinInputHelper, and hands the hex
 * string to CreateCheckpointQRCode, which adds a grey frame and the point's name beneath the code.
 */
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;

using com.google.zxing;
using com.google.zxing.common;
using com.google.zxing.oned;
using com.google.zxing.qrcode;

using Newtonsoft.Json;

using System;
using System.Collections;
using System.Drawing;

namespace Velraren.OnsiteClient.AppInfrastructure.Utilities
{
    /// <summary>
    /// 二维码、条码和桌卡码生成辅助类
    /// </summary>
    public class BarcodeHelper
    {
        /// <summary>
        /// 生成二维码图像
        /// </summary>
        /// <param name="code">生成指定的code码</param>
        /// <param name="size">生成图像大小</param>
        /// <returns></returns>
        public static Bitmap CreateQRCode(string code, int size)
        {
            // Delegates with autoPadding off, so the code is encoded at three times the size and
            // then scaled down.
            return CreateQRCode(code, size, false);
        }

        /// <summary>
        /// 生成二维码
        /// </summary>
        /// <param name="code">生成指定的code码</param>
        /// <param name="size">生成图像大小</param>
        /// <param name="autoPadding"></param>
        /// <returns></returns>
        public static Bitmap CreateQRCode(string code, int size, bool autoPadding)
        {
            int width = size, height = size;
            QRCodeWriter writer = new QRCodeWriter();
            ByteMatrix byteMatrix;
            // Error-correction level H is the only hint passed; it is the highest QR correction
            // level.
            Hashtable ht = new Hashtable();
            ht.Add(EncodeHintType.ERROR_CORRECTION, com.google.zxing.qrcode.decoder.ErrorCorrectionLevel.H);
            // With autoPadding the writer targets the exact size. Without it, the matrix is
            // requested at three times the size (a size of 200 asks for 600 by 600) and is shrunk
            // back in the branch below.
            if (autoPadding)
            {
                byteMatrix = writer.encode(code, BarcodeFormat.QR_CODE, width, height, ht, autoPadding);
            }
            else
            {
                byteMatrix = writer.encode(code, BarcodeFormat.QR_CODE, width * 3, height * 3, ht, autoPadding);
            }

            Bitmap bitmap = new Bitmap(byteMatrix.Width, byteMatrix.Height);
            for (int y = 0; y < byteMatrix.Height; y++)
            {
                for (int x = 0; x < byteMatrix.Width; x++)
                {
                    // Cells whose value is -1 become white and all others black.
                    bitmap.SetPixel(x, y, byteMatrix.get_Renamed(x, y) == -1 ? Color.White : Color.Black);
                }
            }

            // Only a matrix wider than the requested size is redrawn; otherwise the raw bitmap is
            // returned at whatever size the writer produced.
            if (byteMatrix.Width > size)
            {
                Bitmap bitmap2 = new Bitmap(width, height);
                // The intermediate bitmap is disposed once drawn, and the caller owns the returned
                // bitmap2.
                using (bitmap)
                using (Graphics g = Graphics.FromImage(bitmap2))
                using (SolidBrush whiteBrush = new SolidBrush(Color.White))
                {
                    g.FillRectangle(whiteBrush, new Rectangle(0, 0, width, height));
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    // Stretches the whole matrix into width by height with bicubic interpolation,
                    // e.g. a 600-pixel matrix drawn into 200 pixels.
                    g.DrawImage(bitmap, 0, 0, width, height);
                }
                return bitmap2;
            }

            return bitmap;
        }
        /// <summary>
        /// 生成签到码二维码
        /// </summary>
        /// <param name="code">签到Code码</param>
        /// <param name="size">二维码大小</param>
        /// <param name="autoPadding">自动调整二维码</param>
        /// <param name="checkinPoint">签到签退点</param>
        /// <returns></returns>
        public static Bitmap CreateCheckpointQRCode(string code, int size, bool autoPadding, Entity.Aggregates.CheckinPointAggregate.CheckinPoint checkinPoint)
        {
            // Without a check-in point there is no label to draw, so it falls back to the plain
            // square code.
            if (checkinPoint == null)
                return CreateQRCode(code, size, autoPadding);

            // The canvas is size wide and size plus 40 tall, and the extra band holds the name.
            // For size 200 the canvas is 200 by 240 with a 1-pixel grey frame around white. The
            // code is drawn at (9,9) as 182 by 182, and the text box spans x 9 to 191, y 200 to
            // 240.
            int textHeight = 40;
            int width = size;
            int height = size + textHeight;
            int border = 1;
            int padding = 9;

            QRCodeWriter writer = new QRCodeWriter();
            ByteMatrix byteMatrix;
            Hashtable ht = new Hashtable();
            ht.Add(EncodeHintType.ERROR_CORRECTION, com.google.zxing.qrcode.decoder.ErrorCorrectionLevel.H);
            if (autoPadding)
            {
                // Width is used for both sides because the code stays square; only the canvas
                // gains the text band.
                byteMatrix = writer.encode(code, BarcodeFormat.QR_CODE, width, width, ht, autoPadding);
            }
            else
            {
                byteMatrix = writer.encode(code, BarcodeFormat.QR_CODE, width * 3, width * 3, ht, autoPadding);
            }

            Bitmap bitmap = new Bitmap(byteMatrix.Width, byteMatrix.Height);
            for (int y = 0; y < byteMatrix.Height; y++)
            {
                for (int x = 0; x < byteMatrix.Width; x++)
                {
                    bitmap.SetPixel(x, y, byteMatrix.get_Renamed(x, y) == -1 ? Color.White : Color.Black);
                }
            }

            // The frame and name are drawn only in this branch. When the matrix is not wider than
            // size, the bare code is returned with no label and no text band.
            if (byteMatrix.Width > size)
            {
                Bitmap bitmap2 = new Bitmap(width, height);
                using (bitmap)
                using (Graphics g = Graphics.FromImage(bitmap2))
                using (SolidBrush borderBrush = new SolidBrush(ColorTranslator.FromHtml("#c1c1c1")))
                using (SolidBrush whiteBrush = new SolidBrush(Color.White))
                {
                    g.FillRectangle(borderBrush, new Rectangle(0, 0, width, height));
                    g.FillRectangle(whiteBrush, new Rectangle(border, border, width - border * 2, height - border * 2));
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    // Draws a square of width minus 18, leaving a 9-pixel margin above and beside
                    // the code. It ends at y = width - 9, just above the text box that starts at y
                    // = width.
                    g.DrawImage(bitmap, padding, padding, width - (padding * 2), width - (padding * 2));
                    // A null name is drawn as an empty label.
                    DrawWrappedText(g, checkinPoint.Name ?? "", Builtin.DefaultFont, new RectangleF(padding, width, width - (padding * 2), textHeight),
                                     StringAlignment.Center);
                }
                return bitmap2;
            }
            return bitmap;
        }


        /// <summary>
        /// 在指定矩形区域内自动格式化（自动换行）文本内容
        /// </summary>
        /// <param name="g">绘图表面</param>
        /// <param name="text">文本内容</param>
        /// <param name="font">文本字体</param>
        /// <param name="rect">限定的矩形区域</param>
        /// <param name="stringAlignment">对齐方式</param>
        private static void DrawWrappedText(Graphics g, string text, Font font, RectangleF rect, StringAlignment stringAlignment = StringAlignment.Near)
        {
            // Alignment and LineAlignment share one value, so Center centres the text both
            // horizontally and vertically in rect; word trimming applies to lines that still
            // overflow.
            StringFormat sformat = new StringFormat();
            sformat.Alignment = stringAlignment;
            sformat.LineAlignment = stringAlignment;
            sformat.Trimming = StringTrimming.Word;

            // Measuring at the rectangle's width makes the height reflect word wrapping.
            SizeF size = g.MeasureString(text, font, (int)rect.Width, sformat);
            // While the wrapped text is taller than the box, each pass deletes the last space
            // before the final character, joining two words, then measures again; "North Hall Gate
            // A" first becomes "North Hall GateA". The loop stops once the text fits or no space
            // remains past index 0, and the text is drawn as it then stands.
            while (size.Height > rect.Height)
            {
                int index = text.LastIndexOf(' ', text.Length - 2);
                if (index <= 0)
                {
                    break;
                }

                text = text.Substring(0, index) + text.Substring(index + 1);
                size = g.MeasureString(text, font, (int)rect.Width, sformat);
            }
            g.DrawString(text, font, Brushes.Black, rect, sformat);
        }

        /// <summary>
        /// 生成一维码
        /// </summary>
        /// <param name="code">code码</param>
        /// <param name="width">图像宽度</param>
        /// <param name="height">图像高度</param>
        /// <returns></returns>
        public static Bitmap Create39Code(string code, int width, int height)
        {
            // Builds the bitmap the same way as the QR paths but with no rescaling, so it keeps
            // the writer's matrix size; the QR error-correction hint is passed here too.
            Code39Writer writer = new Code39Writer();
            ByteMatrix byteMatrix;
            Hashtable ht = new Hashtable();
            ht.Add(EncodeHintType.ERROR_CORRECTION, com.google.zxing.qrcode.decoder.ErrorCorrectionLevel.H);
            byteMatrix = writer.encode(code, BarcodeFormat.CODE_39, width, height, ht);

            Bitmap bitmap = new Bitmap(byteMatrix.Width, byteMatrix.Height);
            for (int y = 0; y < byteMatrix.Height; y++)
            {
                for (int x = 0; x < byteMatrix.Width; x++)
                {
                    bitmap.SetPixel(x, y, byteMatrix.get_Renamed(x, y) == -1 ? Color.White : Color.Black);
                }
            }

            return bitmap;
        }

        /// <summary>
        /// 生成桌卡码
        /// MECARD:N:姓名;ORG:公司;TIL:职位;TEL:手机;ADR:地址;EMAIL:邮箱;NOTE:签到码;
        /// </summary>
        /// <param name="attendee">参会人信息</param>
        /// <param name="width">条码宽度</param>
        /// <param name="height">条码高度</param>
        /// <returns></returns>
        public static Bitmap CreateCardCode(Attendee attendee, int width, int height)
        {
            // Renders the attendee's MECARD text as a square QR code whose side is height, with
            // autoPadding off.
            return CreateQRCode(GetCardCode(attendee), height, false);
        }

        /// <summary>
        /// 格式化用户信息成二维码信息
        /// </summary>
        /// <param name="attendee"></param>
        /// <returns></returns>
        private static string GetCardCode(Attendee attendee)
        {
            // Every field falls back to an empty string so that null attendee properties never
            // reach Trim.
            var mobile = attendee.Mobile ?? "";
            var name = attendee.FullName ?? "";
            var org = attendee.Company ?? "";
            var title = attendee.Position ?? "";
            var address = attendee.Address ?? "";
            var email = attendee.Email ?? "";
            var checknum = attendee.CheckinCode ?? "";

            mobile = mobile ?? "";

            // Trimmed values go into a fixed MECARD field order ending in ';;'. An attendee with
            // only FullName "Guest " gives "MECARD:N:Guest;ORG:;TIL:;TEL:;ADR:;EMAIL:;NOTE:;;".
            return $"MECARD:N:{name.Trim()};ORG:{org.Trim()};TIL:{title.Trim()};TEL:{mobile.Trim()};ADR:{address.Trim()};EMAIL:{email.Trim()};NOTE:{checknum.Trim()};;";
        }

        /// <summary>
        /// 生成签到机签到码
        /// </summary>
        /// <param name="checkinPoint">签到签退点信息</param>
        /// <param name="size">生成二维码大小</param>
        /// <returns></returns>
        public static Bitmap CreateCheckinPointCode(Entity.Aggregates.CheckinPointAggregate.CheckinPoint checkinPoint, int size)
        {
            // The point's account and password are serialized as JSON under the keys Username and
            // Password.
            var param = new
            {
                Username = checkinPoint.Account,
                Password = checkinPoint.Password
            };
            var accountJson = JsonConvert.SerializeObject(param);
            // Produces an uppercase hex string that CheckinInputHelper.DesDecrypt turns back into
            // the same JSON when given the same key.
            var key = CheckinInputHelper.DesEncrypt(accountJson, "CHANGEME");
            // The hex string is encoded at three times the size, scaled down, and labelled with
            // the point's name.
            return CreateCheckpointQRCode(key, size, false, checkinPoint);
        }

        /// <summary>
        /// 生成桌卡码
        /// </summary>
        /// <param name="user">用户</param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="autoPadding"></param>
        /// <returns></returns>
        public static Bitmap CreateCardCode(Attendee user, int width, int height, bool autoPadding)
        {
            // Uses the same MECARD text as the three-argument overload, with autoPadding passed
            // through to CreateQRCode.
            return CreateQRCode(GetCardCode(user), height, autoPadding);
        }
    }
}
