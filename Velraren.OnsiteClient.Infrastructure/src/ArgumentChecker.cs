/*
 * Throws ArgumentNullException with the given parameter name when a value fails a check.
 */
using System;

namespace Velraren.OnsiteClient.Infrastructure
{
    /// <summary>
    /// 参数检查
    /// </summary>
    public static class ArgumentChecker
    {
        public static void CheckNotNull(object value, string paramName)
        {
            if (value == null)
            {
                throw new ArgumentNullException(paramName);
            }
        }

        public static void CheckNotNullOrWhiteSpace(string value, string paramName)
        {
            // Whitespace-only text such as "  " fails too, and it also raises
            // ArgumentNullException rather than ArgumentException.
            if (string.IsNullOrWhiteSpace(value))
            {
                throw new ArgumentNullException(paramName);
            }
        }
    }
}
