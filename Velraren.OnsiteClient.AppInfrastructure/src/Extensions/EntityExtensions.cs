/*
 * Reads typed values from a dictionary that maps field names to text, returning a default or null
 * instead of throwing when a key is missing, blank or unparseable. Each reader looks up the key,
 * treats null or whitespace as absent, then tries one parse. The plain readers fall back to 0,
 * false or DateTime.MinValue, while the OrNull readers return null. Boolean readers also accept
 * 1/0 and 是/否, and date readers fall back to an OLE Automation day number.
 */
using System;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.AppInfrastructure.Extensions
{
    public static class EntityExtensions
    {
        /// <summary>
        /// A missing key returns null, not the empty string, because TryGetValue overwrites the
        /// initial value with the type's default.
        /// </summary>
        public static string GetEntityStringValue(string fieldName, Dictionary<string, string> attendeeKeyWithValue)
        {
            var v = "";
            attendeeKeyWithValue.TryGetValue(fieldName, out v);
            return v;
        }

        /// <summary>
        /// Blank, missing or unrecognised text all give false, so "false" cannot be told apart from
        /// "not set". GetEntityBoolOrNullValue keeps that difference.
        /// </summary>
        public static bool GetEntityBoolValue(string fieldName, Dictionary<string, string> attendeeKeyWithValue)
        {
            var v = "";
            attendeeKeyWithValue.TryGetValue(fieldName, out v);

            if (string.IsNullOrWhiteSpace(v))
            {
                return false;
            }

            var valueString = (v as string);
            // Only these exact strings are mapped: "1" and "是" become true, "0" and "否" become
            // false. Anything else goes to bool.TryParse as typed, so "TRUE" parses but "yes"
            // gives false.
            if (valueString.Equals("1") || valueString.Equals("是"))
            {
                valueString = "true";
            }
            else if (valueString.Equals("0") || valueString.Equals("否"))
            {
                valueString = "false";
            }

            if (bool.TryParse(valueString.ToLower(), out var result))
            {
                return result;
            }
            return false;
        }

        /// <summary>
        /// Same mapping as GetEntityBoolValue, except that blank, missing or unparseable text
        /// returns null.
        /// </summary>
        public static bool? GetEntityBoolOrNullValue(string fieldName, Dictionary<string, string> attendeeKeyWithValue)
        {
            var v = "";

            attendeeKeyWithValue.TryGetValue(fieldName, out v);

            if (string.IsNullOrWhiteSpace(v))
            {
                return null;
            }

            var valueString = (v as string);

            if (valueString.Equals("1") || valueString.Equals("是"))
            {
                valueString = "true";
            }
            else if (valueString.Equals("0") || valueString.Equals("否"))
            {
                valueString = "false";
            }

            if (bool.TryParse(valueString.ToLower(), out var result))
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// Parsed with the current culture. "12.5", non-numeric text and values beyond the Int32
        /// range all give 0, the same result as a missing key.
        /// </summary>
        public static int GetEntityIntValue(string fieldName, Dictionary<string, string> attendeeKeyWithValue)
        {
            var v = "";

            attendeeKeyWithValue.TryGetValue(fieldName, out v);

            if (string.IsNullOrWhiteSpace(v))
            {
                return 0;
            }

            if (int.TryParse(v.ToString(), out var result))
            {
                return result;
            }
            return 0;
        }

        /// <summary>
        /// Returns null where GetEntityIntValue would return 0 for blank or unparseable text, so a
        /// stored 0 stays distinguishable.
        /// </summary>
        public static int? GetEntityIntOrNullValue(string fieldName, Dictionary<string, string> attendeeKeyWithValue)
        {
            var v = "";

            attendeeKeyWithValue.TryGetValue(fieldName, out v);

            if (string.IsNullOrWhiteSpace(v))
            {
                return null;
            }

            if (int.TryParse(v.ToString(), out var result))
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// Uses the current culture, so the decimal separator follows the machine settings. Any
        /// failure gives 0.
        /// </summary>
        public static double GetEntityDoubleValue(string fieldName, Dictionary<string, string> attendeeKeyWithValue)
        {
            var v = "";
            attendeeKeyWithValue.TryGetValue(fieldName, out v);

            if (string.IsNullOrWhiteSpace(v))
            {
                return 0;
            }

            if (double.TryParse(v.ToString(), out var result))
            {
                return result;
            }

            return 0;
        }

        /// <summary>
        /// Nullable counterpart of GetEntityDoubleValue, returning null for blank or unparseable
        /// text.
        /// </summary>
        public static double? GetEntityDoubleOrNullValue(string fieldName, Dictionary<string, string> attendeeKeyWithValue)
        {
            var v = "";

            attendeeKeyWithValue.TryGetValue(fieldName, out v);

            if (string.IsNullOrWhiteSpace(v))
            {
                return null;
            }

            if (double.TryParse(v.ToString(), out var result))
            {
                return result;
            }

            return null;
        }

        /// <summary>
        /// Long counterpart of GetEntityIntValue: Int64 range, current culture, and 0 on blank or
        /// bad input.
        /// </summary>
        public static long GetEntityLongValue(string fieldName, Dictionary<string, string> attendeeKeyWithValue)
        {
            var v = "";
            attendeeKeyWithValue.TryGetValue(fieldName, out v);
            if (string.IsNullOrWhiteSpace(v))
            {
                return 0;
            }

            if (long.TryParse(v.ToString(), out var result))
            {
                return result;
            }

            return 0;
        }

        public static long? GetEntityLongOrNullValue(string fieldName, Dictionary<string, string> attendeeKeyWithValue)
        {
            var v = "";
            attendeeKeyWithValue.TryGetValue(fieldName, out v);
            if (string.IsNullOrWhiteSpace(v))
            {
                return null;
            }

            if (long.TryParse(v.ToString(), out var result))
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// Parses with the current culture, unlike the invariant-culture parse in
        /// AttendeeConditionExt. Blank or bad input gives 0.
        /// </summary>
        public static decimal GetEntityDecimalValue(string fieldName, Dictionary<string, string> attendeeKeyWithValue)
        {
            var v = "";
            attendeeKeyWithValue.TryGetValue(fieldName, out v);
            if (string.IsNullOrWhiteSpace(v))
            {
                return 0;
            }

            if (decimal.TryParse(v.ToString(), out var result))
            {
                return result;
            }

            return 0;
        }

        public static decimal? GetEntityDecimalOrNullValue(string fieldName, Dictionary<string, string> attendeeKeyWithValue)
        {
            var v = "";
            attendeeKeyWithValue.TryGetValue(fieldName, out v);
            if (string.IsNullOrWhiteSpace(v))
            {
                return null;
            }
            if (decimal.TryParse(v.ToString(), out var result))
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// Tries a normal date parse first and only then reads the text as an OLE Automation date,
        /// a count of days whose fraction is the time of day. DateTime.MinValue marks blank or
        /// unusable input.
        /// </summary>
        public static DateTime GetEntityDateTimeValue(string fieldName, Dictionary<string, string> attendeeKeyWithValue)
        {
            var v = "";
            attendeeKeyWithValue.TryGetValue(fieldName, out v);

            if (string.IsNullOrWhiteSpace(v))
            {
                return DateTime.MinValue;
            }

            if (DateTime.TryParse(v.ToString(), out var dateValue))
            {
                return dateValue;
            }
            else if (double.TryParse(v.ToString(), out var doubleValue))
            {
                // FromOADate throws ArgumentException for numbers outside its range. The exception
                // is caught so the method falls through to the default instead of throwing.
                try
                {
                    return DateTime.FromOADate(doubleValue);
                }
                catch (ArgumentException)
                {
                }
            }

            return DateTime.MinValue;
        }

        /// <summary>
        /// Same two-step parse as GetEntityDateTimeValue, but it returns null instead of
        /// DateTime.MinValue.
        /// </summary>
        public static DateTime? GetEntityDateTimeOrNullValue(string fieldName, Dictionary<string, string> attendeeKeyWithValue)
        {
            var v = "";
            attendeeKeyWithValue.TryGetValue(fieldName, out v);
            if (string.IsNullOrWhiteSpace(v))
            {
                return null;
            }

            if (DateTime.TryParse(v.ToString(), out var dateValue))
            {
                return dateValue;
            }
            else if (double.TryParse(v.ToString(), out var doubleValue))
            {
                try
                {
                    return DateTime.FromOADate(doubleValue);
                }
                catch (ArgumentException)
                {
                }
            }
            return null;
        }
    }
}
