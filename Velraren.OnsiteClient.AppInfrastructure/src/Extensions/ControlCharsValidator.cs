/*
 * Detects and strips a fixed set of thirteen invisible Unicode characters in strings, and can also
 * remove general control characters.
 */
using System;
using System.Linq;
using System.Text;

namespace Velraren.OnsiteClient.AppInfrastructure.Extensions
{
    public static class ControlCharsValidator
    {
        private static readonly char[] ControlChars =
        {
            '\u202c', '\u200f', '\u200d', '\u200c', '\u202a', '\u202d', '\u202e', '\u206e', '\u206f', '\u206b', '\u206a', '\u206d', '\u206c'
        };

        public static bool HasUnicodeControlChar(string s)
        {
            if (!string.IsNullOrEmpty(s))
            {
                // Null or empty input counts as having none of the listed characters.
                return s.Any(t => ControlChars.Contains(t));
            }

            return false;
        }

        public static string RemoveControlChar(string s, bool onlyRemoveUnicodeControlChar = false)
        {
            var sb = new StringBuilder();
            if (!string.IsNullOrEmpty(s))
            {
                foreach (var t in s)
                {
                    // The listed characters are dropped in every mode.
                    if (ControlChars.Contains(t))
                    {
                        continue;
                    }

                    // By default, characters that char.IsControl reports, such as tab and CR, are
                    // dropped too. For example, "a\tb" becomes "ab", and with
                    // onlyRemoveUnicodeControlChar set it stays "a\tb".
                    if (onlyRemoveUnicodeControlChar || !char.IsControl(t))
                    {
                        sb.Append(t);
                    }
                }
                return sb.ToString();
            }

            // Null or empty input is returned as it came in.
            return s;
        }
    }
}
