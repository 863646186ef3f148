/*
 * Helpers for check-in input: appending a sign-in code to a URL query, DES encryption to and from
 * uppercase hex, validating a check-in code against an event-specific checksum, and splitting a
 * ticket string at its underscore. The methods share no state, and the only field is the query key
 * name. DesEncrypt and DesDecrypt are inverses when given the same 8-byte key and the same default
 * text encoding. BarcodeHelper uses DesEncrypt to build check-in point codes.
 */
using System;
using System.Linq;
using System.Text;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using static Velraren.OnsiteClient.Infrastructure.Regexs;
using System.IO;
using System.Security.Cryptography;

namespace Velraren.OnsiteClient.AppInfrastructure.Utilities
{
    /// <summary>
    /// 参与者签到输入辅助类
    /// </summary>
    public static class CheckinInputHelper
    {

        /// <summary>
        /// Query parameter name under which FormatQrCodeExtendUrl appends the sign-in code.
        /// </summary>
        private static readonly string SignInCodeQueryStringKey = "code";

        /// <summary>
        /// 格式化连接二维码的URL
        /// </summary>
        /// <param name="inputUrl">输入的URL</param>
        /// <param name="signInCode">签到码</param>
        /// <returns></returns>
        public static string FormatQrCodeExtendUrl(string inputUrl, string signInCode)
        {
            if (!string.IsNullOrEmpty(inputUrl))
            {
                // TrimEnd strips every trailing slash, but the '?' test below looks at the
                // untrimmed input. "/checkin/" with "A1" gives "/checkin?code=A1", and "/page?x=1"
                // gives "/page?x=1&code=A1"; signInCode is appended as given, without escaping.
                var url = inputUrl.EndsWith("/") ? inputUrl.TrimEnd('/') : inputUrl;
                if (inputUrl.Contains("?"))
                    return $"{url}&{SignInCodeQueryStringKey}={signInCode}";
                return $"{url}?{SignInCodeQueryStringKey}={signInCode}";
            }
            // Null or empty input is returned unchanged, with no code appended.
            return inputUrl;
        }

        /// <summary>
        ///  解密方法
        /// </summary>
        /// <param name="pToDecrypt">待解密的字符串</param>
        /// <param name="sKey">解密使用的密钥</param>
        /// <returns>解密后的字符串</returns>
        public static string DesDecrypt(string pToDecrypt, string sKey)
        {
            var des = new DESCryptoServiceProvider();

            // Reads the hex text two characters per byte; an odd trailing character is ignored,
            // and a non-hex pair throws from Convert.ToInt32.
            var inputByteArray = new byte[pToDecrypt.Length / 2];
            for (var x = 0; x < pToDecrypt.Length / 2; x++)
            {
                var i = Convert.ToInt32(pToDecrypt.Substring(x * 2, 2), 16);
                inputByteArray[x] = (byte)i;
            }

            // The key string also serves as the IV, and DES needs both to be exactly 8 bytes.
            des.Key = Encoding.ASCII.GetBytes(sKey);
            des.IV = Encoding.ASCII.GetBytes(sKey);
            var ms = new MemoryStream();
            var cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            cs.FlushFinalBlock();
            // Decodes with Encoding.Default to match DesEncrypt, so both sides must share the same
            // default encoding.
            return Encoding.Default.GetString(ms.ToArray());
        }

        /// <summary>
        /// 加密方法
        /// </summary>
        /// <param name="pToEncrypt">待加密的字符串</param>
        /// <param name="sKey">加密使用的密钥</param>
        /// <returns>经过加密的字符串</returns>
        public static string DesEncrypt(string pToEncrypt, string sKey)
        {
            var des = new DESCryptoServiceProvider();
            // Uses DES's default CBC mode with PKCS7 padding, so a 10-byte text pads to 16 cipher
            // bytes, which become 32 hex digits.
            var inputByteArray = Encoding.Default.GetBytes(pToEncrypt);
            des.Key = Encoding.ASCII.GetBytes(sKey);
            des.IV = Encoding.ASCII.GetBytes(sKey);
            var ms = new MemoryStream();
            var cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            cs.FlushFinalBlock();
            var ret = new StringBuilder();
            foreach (var b in ms.ToArray())
                ret.AppendFormat("{0:X2}", b);
            return ret.ToString();
        }

        public static CheckinCodeInfo AnalyzeCheckinCode(string bventId, string checkinCode)
        {
            // The result always carries the raw input; every other field keeps its default unless
            // the code passes the checksum.
            var result = new CheckinCodeInfo()
            {
                CheckinCode = checkinCode
            };
            if (string.IsNullOrWhiteSpace(checkinCode))
            {
                return result;
            }
            // Codes that are blank or fail CheckinCodeRule return before the checksum, leaving
            // IsValidCheckinCode unset.
            bool match = CheckinCodeRule.IsMatch(checkinCode);
            if (!match)
            {
                return result;
            }

            var hmac = System.Security.Cryptography.HMAC.Create("HMACSHA256");
            using (var sha256 = System.Security.Cryptography.SHA256.Create())
            {
                // The HMAC key comes from the event: the SHA-256 of the UTF-8 id, Base64-encoded,
                // cut to 16 characters, with '/' and '+' mapped to '_' and '-'. As a result, a
                // code checks out only against the event id it was made with.
                var eventIdHash = Convert.ToBase64String(sha256.ComputeHash(Encoding.UTF8.GetBytes(bventId)))
                                      .Substring(0, 16)
                                      .Replace("/", "_")
                                      .Replace("+", "-");
                hmac.Key = Encoding.UTF8.GetBytes(eventIdHash);
            }

            // The last four characters are the check digits, and HMAC-SHA256 covers everything
            // before them.
            var body = checkinCode.Substring(0, checkinCode.Length - 4);
            var hash = hmac.ComputeHash(Encoding.UTF8.GetBytes(body));
            var hashA = default(sbyte);
            var hashB = default(sbyte);
            // Folds only the first 16 of the 32 hash bytes: even positions go into hashA with
            // multiplier 31 and odd positions into hashB with multiplier 131. The cast truncates
            // each step to a signed byte.
            for (int i = 0; i < 16; i += 2)
            {
                hashA = (sbyte)(hashA * 31 + hash[i]);
                hashB = (sbyte)(hashB * 131 + hash[i + 1]);
            }
            // Taking absolute values keeps the sum within 0..32896 before the modulo. For example,
            // hashA -5 and hashB 12 give 5*256+12 = 1292, formatted as "1292"; zero-padding keeps
            // the result four digits.
            var verifySign = ((Math.Abs((int)hashA) * 256 + Math.Abs((int)hashB)) % 10000).ToString("0000");
            result.IsValidCheckinCode = checkinCode.EndsWith(verifySign);
            if (result.IsValidCheckinCode)
            {
                // A valid code has this layout: index 2 is the role (digits 1 to 4; any other
                // leaves Role at its default), indexes 3-4 are the ticket code with "00" meaning
                // none, and indexes 5-16 are a 12-character random part. These reads need at least
                // 17 characters.
                var role = checkinCode.Substring(2, 1);
                if (role == "1")
                {
                    result.Role = AttendeeRole.Registrant;
                }
                else if (role == "2")
                {
                    result.Role = AttendeeRole.ExhibitorMember;
                }
                else if (role == "3")
                {
                    result.Role = AttendeeRole.Speaker;
                }
                else if (role == "4")
                {
                    result.Role = AttendeeRole.Personnel;
                }

                var ticketCode = checkinCode.Substring(3, 2);
                result.TicketCode = ticketCode == "00" ? "" : ticketCode;

                result.RandomNumber = checkinCode.Substring(5, 12);
            }

            return result;
        }

        /// <summary>
        /// 根据code分解出id和code
        /// </summary>
        /// <param name="ticketWithCode"></param>
        /// <param name="ticketId"></param>
        /// <param name="ticketCode"></param>
        public static void AnalyzeTicketIdWithCode(string ticketWithCode, out string ticketId, out string ticketCode)
        {
            // Both outputs start empty; only a null input, which falls to the else branch, yields
            // a null id.
            ticketId = "";
            ticketCode = "";
            if (!string.IsNullOrWhiteSpace(ticketWithCode) && ticketWithCode.Contains("_"))
            {
                // Splits on every underscore and drops empty pieces. "T1_VIP" gives T1 and VIP,
                // and "T1_" gives T1 and "". "_VIP" makes VIP the id, and pieces after the second
                // are ignored.
                var arr = ticketWithCode.Split(new[] { '_' },
                    StringSplitOptions.RemoveEmptyEntries);
                if (arr.Length > 0)
                {
                    ticketId = arr[0];
                    if (arr.Length > 1)
                    {
                        ticketCode = arr[1];
                    }
                }
            }
            else
            {
                // Input with no underscore, or a blank input, becomes the id as is.
                ticketId = ticketWithCode;
            }
        }

    }
}
