/*
 * Computes the MD5 hash of a string's UTF-8 bytes as 32 hexadecimal characters, in lower or upper
 * case, and hashes null the same as an empty string.
 */
using System.Security.Cryptography;
using System.Text;

namespace Velraren.OnsiteClient.AppInfrastructure
{
    /// <summary>
    /// 加密摘要。
    /// </summary>
    public static class Security
    {
        /// <summary>
        /// 取字符串 UTF-8 字节的 MD5，十六进制表示。
        /// </summary>
        /// <param name="input">输入字符串。</param>
        /// <param name="upperCase">是否大写。</param>
        public static string GetMd5(string input, bool upperCase)
        {
            using (var md5 = MD5.Create())
            {
                var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(input ?? ""));
                var sb = new StringBuilder(hash.Length * 2);
                foreach (var b in hash)
                {
                    // Each byte becomes two hex digits, so 0x0A gives "0a", or "0A" when upper
                    // case is requested.
                    sb.Append(b.ToString(upperCase ? "X2" : "x2"));
                }
                return sb.ToString();
            }
        }
    }
}
