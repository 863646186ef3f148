/*
 * Reads, writes, formats and classifies exhibitor data that is addressed by field name. Reads look
 * up a public property by reflection and may map option values or turn booleans into true or
 * false. Writes turn raw input into the property's type through GetRealValue. Display formatting
 * turns status codes, region codes and dates into text through ResourceVisitor and the current
 * language setting. The file also totals certificate counts, builds query condition groups for a
 * set of fields, maps external status codes onto the aggregate codes, and derives status labels
 * and the check-in rule.
 */
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AttendeeAggregate = Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using DeliveryAggregate = Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;

namespace Velraren.OnsiteClient.AppInfrastructure.Extensions
{
    /// <summary>
    /// A stateless holder of extension methods; the only outside state it reads is
    /// ClientRuntimes.Settings.IsEnglish and the ResourceVisitor lookups.
    /// </summary>
    public static class ExhibitorExt
    {
        /// <summary>
        /// 获取型值
        /// </summary>
        /// <param name="t"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static object GetRealValue(Type t, object obj)
        {
            // A null input returns the type's default from CLRExtension.GetDefaultValue. That same
            // default stays the result when enum text matches no member or when a step throws,
            // because exceptions are logged and not rethrown.
            object realValue = CLRExtension.GetDefaultValue(t);

            if (obj == null)
            {
                return realValue;
            }
            try
            {
                if (t == typeof(string))
                {
                    // Strings go through JSON-array flattening, so a stored value like ["a","b"]
                    // becomes "a,b" and any other text passes through.
                    realValue = TryGetStringValueFromArray(obj);
                }
                else if (t == typeof(bool) || t == typeof(bool?))
                {
                    string value = obj.ToString();
                    // "1" and the first Chinese literal become "true", and "0" and the second
                    // become "false"; any other text goes to bool.TryParse unchanged apart from
                    // lowercasing.
                    if (value.Equals("1") || value.Equals("是"))
                    {
                        value = "true";
                    }
                    else if (value.Equals("0") || value.Equals("否"))
                    {
                        value = "false";
                    }

                    // Unparsable text gives null for bool? and false for bool, e.g. "maybe"
                    // becomes null for a nullable target.
                    if (bool.TryParse(value.ToLower(), out var result))
                    {
                        realValue = result;
                    }
                    else if (t == typeof(bool?))
                    {
                        realValue = null;
                    }
                    else
                    {
                        realValue = false;
                    }
                }
                else if (t == typeof(int) || t == typeof(int?))
                {
                    // Numeric branches follow the same rule: a parse failure gives null for the
                    // nullable form and zero otherwise. For example, "12.0" fails int.TryParse and
                    // gives 0 for an int property.
                    if (int.TryParse(obj.ToString(), out var result2))
                    {
                        realValue = result2;
                    }
                    else if (t == typeof(int?))
                    {
                        realValue = null;
                    }
                    else
                    {
                        realValue = 0;
                    }
                }
                else if (t == typeof(double) || t == typeof(double?))
                {
                    // double and decimal parsing uses the current culture, so which decimal
                    // separator is accepted depends on the machine's settings.
                    if (double.TryParse(obj.ToString(), out var result3))
                    {
                        realValue = result3;
                    }
                    else if (t == typeof(double?))
                    {
                        realValue = null;
                    }
                    else
                    {
                        realValue = 0.0;
                    }
                }
                else if (t == typeof(long) || t == typeof(long?))
                {
                    if (long.TryParse(obj.ToString(), out var result4))
                    {
                        realValue = result4;
                    }
                    else if (t == typeof(long?))
                    {
                        realValue = null;
                    }
                    else
                    {
                        realValue = 0L;
                    }
                }
                else if (t == typeof(decimal) || t == typeof(decimal?))
                {
                    if (decimal.TryParse(obj.ToString(), out var result5))
                    {
                        realValue = result5;
                    }
                    else if (t == typeof(decimal?))
                    {
                        realValue = null;
                    }
                    else
                    {
                        realValue = decimal.Zero;
                    }
                }
                else if (t == typeof(DateTime) || t == typeof(DateTime?))
                {
                    // Date text is tried first; if that fails, a plain number is read as an OLE
                    // Automation date. Only when both fail does DateTime? get null and DateTime
                    // get default(DateTime).
                    if (DateTime.TryParse(obj.ToString(), out var result6))
                    {
                        realValue = result6;
                    }
                    else
                    {
                        // DateTime.FromOADate throws for numbers outside its range; the outer
                        // catch logs this and realValue keeps the type default.
                        if (double.TryParse(obj.ToString(), out var result7))
                            realValue = DateTime.FromOADate(result7);
                        else if (t == typeof(DateTime?))
                        {
                            realValue = null;
                        }
                        else
                        {
                            realValue = default(DateTime);
                        }
                    }
                }
                else if (t.IsEnum)
                {
                    // Enums accept an exact member name or the text of a defined integer value,
                    // e.g. "2" parses only if some member has value 2; anything else leaves the
                    // default.
                    if (Enum.IsDefined(t, obj.ToString()))
                    {
                        realValue = Enum.Parse(t, obj.ToString());
                    }
                    else if (int.TryParse(obj.ToString(), out var result8) && Enum.IsDefined(t, result8))
                    {
                        realValue = Enum.Parse(t, obj.ToString());
                    }
                }
                else if (t.IsValueType)
                {
                    // Any other value type is assigned as its string text, not converted to the
                    // target type.
                    realValue = obj.ToString();
                }
                else
                {
                    // Reference types other than string get the input object as it is.
                    realValue = obj;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the current realValue is returned.
                Velraren.OnsiteClient.Infrastructure.Logger.Error(ex);
            }

            return realValue;
        }

        /// <summary>
        /// Flattens a JSON string array to comma-joined text. Text without brackets, an empty
        /// array, and JSON that does not parse each return the input text, e.g. "[]" stays "[]" and
        /// "[1,}" comes back unchanged.
        /// </summary>
        private static string TryGetStringValueFromArray(object fieldValue)
        {
            if (fieldValue == null)
            {
                return string.Empty;
            }

            string? valueString = fieldValue.ToString();

            if (!valueString.StartsWith("[") || !valueString.EndsWith("]"))
            {
                return valueString;
            }

            try
            {
                string[] itemValues = JsonConvert.DeserializeObject<string[]>(valueString);

                if (itemValues != null && itemValues.Length != 0)
                {
                    return string.Join(",", itemValues);
                }
            }
            catch (JsonException)
            {
            }

            return valueString;
        }
        /// <summary>
        /// Reads a public property by exact, case-sensitive name on the exhibitor's runtime type. A
        /// null exhibitor, a blank name or no matching property give null; a match returns the raw
        /// property value with no conversion.
        /// </summary>
        public static object? GetExhibitorFieldValue(this Exhibitor exhibitor, string fieldName)
        {
            object result = null;
            if (exhibitor == null || fieldName.IsNullOrWhiteSpace())
            {
                return result;
            }
            var info = exhibitor.GetType().GetProperty(fieldName);
            if (info != null)
            {
                result = info.GetValue(exhibitor, null);
            }
            return result;
        }
        /// <summary>
        /// Every "exhibition_" occurrence is removed from the field name before lookup, so
        /// "exhibition_Name" reads Name. When the field has Options and the value is non-null, its
        /// text is mapped through AttendeeExt.TryGetValueFromOptions, and a non-blank result
        /// replaces the raw value.
        /// </summary>
        public static object? GetExhibitorFieldValue(this Exhibitor exhibitor, BventField field)
        {
            string fieldName = field.FieldName.Replace("exhibition_", "");
            object result = null;

            if (exhibitor == null || field == null)
            {
                return result;
            }
            var info = exhibitor.GetType().GetProperty(fieldName);
            if (info != null)
            {
                result = info.GetValue(exhibitor, null);

                if (result != null && field.Options != null)
                {
                    var strValue = AttendeeExt.TryGetValueFromOptions(field, result.ToString());

                    if (!string.IsNullOrWhiteSpace(strValue))
                    {
                        return strValue;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 证书总数
        /// </summary>
        /// <param name="exhibitor"></param>
        /// <returns></returns>
        public static long TotalCertificateCount(this Exhibitor exhibitor)
        {
            // Sums TotalCount over every statistics entry; a null exhibitor, a null list or an
            // empty list all give 0.
            if (exhibitor != null && exhibitor.CertificateStatistics != null)
            {
                return exhibitor.CertificateStatistics.Sum(x => x.TotalCount);
            }
            return 0;
        }

        /// <summary>
        /// 已打印证书总数
        /// </summary>
        /// <param name="exhibitor"></param>
        /// <returns></returns>
        public static long TotalPrintCertificateCount(this Exhibitor exhibitor)
        {
            if (exhibitor != null && exhibitor.CertificateStatistics != null)
            {
                // Counts only entries whose status text is "3" or "4"; e.g. entries {"3":5, "4":2,
                // "1":7} give 7.
                return exhibitor.CertificateStatistics.Where(x => x.CertificateStatus == "3" || x.CertificateStatus == "4").Sum(x => x.TotalCount);
            }
            return 0;
        }

        /// <summary>
        /// 已领取证书总数
        /// </summary>
        /// <param name="exhibitor"></param>
        /// <returns></returns>
        public static long TotalReceiveCertificateCount(this Exhibitor exhibitor)
        {
            if (exhibitor != null && exhibitor.CertificateStatistics != null)
            {
                // Counts only status "4", so each entry counted here is also counted by the
                // printed total; the same example gives 2.
                return exhibitor.CertificateStatistics.Where(x => x.CertificateStatus == "4").Sum(x => x.TotalCount);
            }
            return 0;
        }

        /// <summary>
        /// 通过字段获取值
        /// </summary>
        /// <param name="exhibitor"></param>
        /// <param name="field"></param>
        /// <returns></returns>
        public static object? GetExhibitorFieldValue(this Exhibitor exhibitor, BventField field, bool ifEmptyReturnDefault = true)
        {
            // Looks up field.FieldName as it is through the name overload, with no prefix
            // stripping or option mapping.
            var value = exhibitor.GetExhibitorFieldValue(field.FieldName);

            // Bool-typed fields always return a bool: a null value becomes "" and then false, so
            // DefaultValue never applies to them.
            if (FieldDataType.ConvertDataType(field.FieldType) == FieldDataType.Bool)
            {
                string v = $"{value}";
                if (v == "1")
                {
                    v = "true";
                }
                if (v == "0")
                {
                    v = "false";
                }
                if (v == "是")
                {
                    v = "true";
                }
                if (v == "否")
                {
                    v = "false";
                }
                if (bool.TryParse(v.ToLower(), out var result))
                {
                    value = result;
                }
                else
                {
                    value = false;
                }
            }
            else if (value == null && ifEmptyReturnDefault)
            {
                // For other types only a null value is replaced, and only when
                // ifEmptyReturnDefault is set; an empty string is not null and is kept.
                value = field.DefaultValue;
            }

            return value;
        }
        /// <summary>
        /// 字段格式化
        /// </summary>
        /// <param name="exhibitor"></param>
        /// <param name="field"></param>
        /// <param name="value"></param>
        /// <param name="showFullAddress"></param>
        /// <returns></returns>
        public static object GetFormatedFieldValue(this Exhibitor exhibitor, BventField field, object value, bool showFullAddress = false)
        {
            // Bool fields expect value to be a boxed bool, such as the one the three-argument
            // GetExhibitorFieldValue returns, and render it as one of the two Chinese literals.
            if (FieldDataType.ConvertDataType(field.FieldType) == FieldDataType.Bool)
            {
                return (bool)value ? "是" : "否";
            }
            if (field.FieldType == "DateTime" || field.FieldType == "Date" || field.FieldType == "Time")
            {
                DateTime result;
                // Date-like values pass through their text form. Null, blank or unparsable text,
                // or a result for which IsNull holds, becomes "". Otherwise the format follows
                // FieldType: Date gives yyyy-MM-dd, Time gives HH:mm:ss, and DateTime gives both.
                if (value == null || value.ToString().IsNullOrWhiteSpace() || !DateTime.TryParse(value.ToString(), out result) || result.IsNull())
                {
                    value = "";
                }
                else
                {
                    // A UTC-kind result is shifted to local time before formatting.
                    if (result.Kind == DateTimeKind.Utc)
                    {
                        result = result.ToLocalTime();
                    }
                    value = result.ToString(field.FieldType == "Date" ? "yyyy-MM-dd" : field.FieldType == "Time" ? "HH:mm:ss" : "yyyy-MM-dd HH:mm:ss");
                }
            }
            else if (field.FieldType == "Numeric")
            {
                // Numeric values such as "12.0" return int 12; text that ConvertToNumerric
                // rejects, e.g. "12.5", falls through and the original value is returned
                // unchanged.
                if (ConvertToNumerric(string.Format("{0}", value), out var res))
                {
                    return res;
                }
            }
            else
            {
                // All other field types go to the name-based overload, which gets the field's own
                // detail-address setting.
                return exhibitor.GetFormatedFieldValue(field.FieldName, value, showFullAddress, field.IsShowDetailAddress());
            }
            return value;
        }
        /// <summary>
        /// 字段格式化
        /// </summary>
        /// <param name="exhibitor"></param>
        /// <param name="fieldName"></param>
        /// <param name="value"></param>
        /// <param name="showFullAddress"></param>
        /// <param name="showDetailAddress"></param>
        /// <returns></returns>
        public static object GetFormatedFieldValue(this Exhibitor exhibitor, string fieldName, object value, bool showFullAddress = false, bool showDetailAddress = false)
        {
            // Bracketed text is flattened as a JSON array before the switch. Here a parse failure
            // logs the error and blanks the text, and "[]" becomes "" because joining an empty
            // array gives an empty string.
            string v = $"{value}";

            if (!v.IsNullOrWhiteSpace() && v.StartsWith("[") && v.EndsWith("]"))
            {
                try
                {
                    var itemValues = JsonConvert.DeserializeObject<string[]>(v);
                    v = string.Join(",", itemValues);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                    v = "";
                }
            }

            // The cases are keyed by nameof on Exhibitor properties; any field not listed returns
            // the flattened text.
            switch (fieldName)
            {
                case nameof(Exhibitor.AuditStatus)://审核状态
                    // Audit and registration codes are turned into resource keys and then into
                    // localized text.
                    return ResourceVisitor.GetString(BaseEnumerationV2.GetResourceKey<AttendeeAggregate.AuditStatus>(v));
                case nameof(Exhibitor.Name):
                    // The Name case ignores value and reads the exhibitor directly. It prefers
                    // EnglishName in an English UI and Name otherwise, and falls back to the other
                    // name when the preferred one is blank.
                    if (ClientRuntimes.Settings.IsEnglish)
                    {
                        if (!string.IsNullOrWhiteSpace(exhibitor.EnglishName))
                        {
                            return exhibitor.EnglishName;
                        }
                        return exhibitor.Name;
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(exhibitor.Name))
                        {
                            return exhibitor.Name;
                        }
                        return exhibitor.EnglishName;
                    }
                case nameof(Exhibitor.Status)://报名状态
                    return ResourceVisitor.GetString(BaseEnumerationV2.GetResourceKey<AttendeeAggregate.RegStatus>(v));
                case nameof(Exhibitor.CheckinStatus)://签到状态
                    // A blank check-in status is shown as the not-signed-in text instead of being
                    // looked up.
                    if (v.IsNullOrWhiteSpace())
                    {
                        return ResourceVisitor.GetString(DeliveryAggregate.CheckinStatus.UnSignedIn.Name);
                    }
                    return ResourceVisitor.GetString(BaseEnumerationV2.GetResourceKey<DeliveryAggregate.CheckinStatus>(v));
                case nameof(Exhibitor.DisabledStatus)://封禁状态
                    // Any positive integer shows the banned label; zero, negative or non-numeric
                    // text gives "".
                    if (int.TryParse(v, out int status) && status > 0)
                    {
                        return ResourceVisitor.GetString("ExhibitorFields_DisabledStatus_Banned");
                    }
                    return "";
                case nameof(Exhibitor.AttendeeTypeId):
                    // The type id is not shown; the exhibitor's AttendeeTypeName is returned and
                    // value is ignored.
                    return exhibitor.AttendeeTypeName;
                case nameof(Exhibitor.CheckinTime):
                    // The time is blank whenever the exhibitor's check-in status is not signed in,
                    // even if a time is stored.
                    if (exhibitor.CheckinStatus == DeliveryAggregate.CheckinStatus.UnSignedIn.Code || v.IsNullOrWhiteSpace() || !DateTime.TryParse(v, out var result) || result.IsNull())
                    {
                        return "";
                    }
                    return result.ToString("yyyy-MM-dd HH:mm:ss");
                case nameof(Exhibitor.PayStatus):
                    if (v.IsNullOrWhiteSpace())
                    {
                        return ResourceVisitor.GetString(AttendeeAggregate.PayStatus.Unpaid.Name);
                    }
                    return ResourceVisitor.GetString(BaseEnumerationV2.GetResourceKey<AttendeeAggregate.PayStatus>(v));
                case nameof(Exhibitor.Address)://详细地址
                    // The composed full address is returned only when showFullAddress is set;
                    // otherwise the stored detail text is shown.
                    if (showFullAddress)
                    {
                        return exhibitor.GetFullAddress(showDetailAddress);
                    }
                    return v;
                case nameof(Exhibitor.City)://国家 省份 城市 区
                case nameof(Exhibitor.Area):
                case nameof(Exhibitor.Country):
                case nameof(Exhibitor.Province):
                    // Region codes are resolved to names through TryGetAddress; codes it cannot
                    // resolve are shown as they are.
                    if (ResourceVisitor.TryGetAddress(v, out var address1))
                    {
                        return address1.Name;
                    }
                    return v;
                default:
                    return v;
            }
        }
        /// <summary>
        /// 获取完整地址
        /// </summary>
        /// <param name="showDetailAddress"></param>
        /// <returns></returns>
        public static string GetFullAddress(this Exhibitor exhibitor, bool showDetailAddress)
        {
            // Country, province, city and area are each resolved to a name or appended raw, and
            // each is followed by one space, so the result always ends with a space. With all four
            // null and no detail, the result is four spaces. Null parts are looked up as "".
            StringBuilder address = new StringBuilder();
            if (ResourceVisitor.TryGetAddress(exhibitor.Country ?? "", out var address1))
            {
                address.Append(address1.Name + " ");
            }
            else
            {
                address.Append(exhibitor.Country + " ");
            }
            if (ResourceVisitor.TryGetAddress(exhibitor.Province ?? "", out var address2))
            {
                address.Append(address2.Name + " ");
            }
            else
            {
                address.Append(exhibitor.Province + " ");
            }
            if (ResourceVisitor.TryGetAddress(exhibitor.City ?? "", out var address3))
            {
                address.Append(address3.Name + " ");
            }
            else
            {
                address.Append(exhibitor.City + " ");
            }
            if (ResourceVisitor.TryGetAddress(exhibitor.Area ?? "", out var address4))
            {
                address.Append(address4.Name + " ");
            }
            else
            {
                address.Append(exhibitor.Area + " ");
            }
            if (showDetailAddress)
            {
                // The street-level detail is appended last, and only when requested.
                address.Append(exhibitor.Address + " ");
            }
            return address.ToString();
        }
        /// <summary>
        /// 数值转化
        /// </summary>
        /// <param name="str"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool ConvertToNumerric(this string str, out int value)
        {
            // Accepts integer text or an integer with a zero fraction: "12" and "12.0" and "12.00"
            // give 12, while "12.5", "1.2.3" and blank text return false with value 0. Only the
            // int range is accepted, so "3000000000" fails.
            value = 0;
            if (str.IsNullOrWhiteSpace())
            {
                return false;
            }
            var strs = str.Split('.');

            if (strs.Length == 1)
            {
                if (int.TryParse(strs[0], out value))
                {
                    return true;
                }
                return false;
            }
            else if (strs.Length == 2)
            {
                if (int.TryParse(strs[0], out var front) && int.TryParse(strs[1], out var behind) && behind == 0)
                {
                    value = front;
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// 数据字段转换
        /// </summary>
        /// <param name="exhibitor"></param>
        /// <param name="field"></param>
        /// <param name="value"></param>
        public static void SetExhibitorFieldValue(this Exhibitor exhibitor, BventField field, object value)
        {
            // A null exhibitor or field is ignored. FieldName is passed as it is, with no
            // "exhibition_" stripping.
            if (exhibitor != null && field != null)
            {
                exhibitor.SetExhibitorFieldValue(field.FieldName, value);
            }
        }
        /// <summary>
        /// 数据字段转换
        /// </summary>
        /// <param name="exhibitor"></param>
        /// <param name="fieldName"></param>
        /// <param name="value"></param>
        public static void SetExhibitorFieldValue(this Exhibitor exhibitor, string fieldName, object value)
        {
            if (exhibitor == null || fieldName.IsNullOrWhiteSpace())
            {
                return;
            }
            // Email skips type conversion: it is stored lowercased, and null becomes "". The name
            // match is case-sensitive.
            if (fieldName == "Email")
            {
                exhibitor.Email = value == null ? "" : value.ToString().ToLower();
                return;
            }
            // Unlike the reader, the property is found on the declared Exhibitor type, not on the
            // runtime type.
            var info = typeof(Exhibitor).GetProperty(fieldName);
            if (info != null)
            {
                try
                {
                    // The raw value is converted to the property type first. Non-blank strings are
                    // trimmed and blank strings are set as they are; a setter failure is logged
                    // and the property is left unchanged.
                    object? realValue = GetRealValue(info.PropertyType, value);

                    if (realValue is string && !realValue.ToString().IsNullOrWhiteSpace())
                    {
                        realValue = realValue.ToString().Trim();
                    }
                    info.SetValue(exhibitor, realValue, null);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
            }
            else
            {
                // An unknown field name is only logged; no exception reaches the caller.
                Logger.Error<Exhibitor>("Exhibitor表中未包含字段【" + fieldName + "】");
            }
        }
        /// <summary>
        /// 获取格式化后的日期时间
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="field"></param>
        /// <returns></returns>
        public static string GetFormatedDateTimeExtraFieldValue(DateTime dt, BventField field)
        {
            // Any FieldType other than Date or Time gets the full date-time format.
            if (field.FieldType == "Date")
            {
                return dt.ToString("yyyy-MM-dd");
            }
            if (field.FieldType == "Time")
            {
                return dt.ToString("HH:mm:ss");
            }
            return dt.ToString("yyyy-MM-dd HH:mm:ss");
        }
        /// <summary>
        /// 转换查询条件
        /// </summary>
        /// <param name="bventFields"></param>
        /// <param name="fieldValue"></param>
        /// <param name="groupOperatorType"></param>
        /// <param name="operatorType"></param>
        /// <returns></returns>
        public static AttendeeConditionGroup TransfCondition(List<BventField> bventFields, string fieldValue, string groupOperatorType = "OR", string operatorType = "EQ")
        {
            // Builds one condition per field, all with the same value and operator. The inner
            // group joins them with groupOperatorType, and an outer AND group wraps it. Example:
            // fields Name and Email with "abc" give Name EQ "abc" OR Email EQ "ABC".
            var conditions = new List<AttendeeFieldCondition>();
            if (bventFields is not null && bventFields.Any())
            {
                foreach (var field in bventFields)
                {
                    var tempFieldValue = fieldValue;
                    // RfidCode and Email search values are uppercased before they go into the
                    // condition.
                    if (field.FieldName == "RfidCode" || field.FieldName == "Email")
                    {
                        tempFieldValue = fieldValue.ToUpper();
                    }
                    if (operatorType == AttendeeConditionOpers.LIKE)
                    {
                        // For LIKE, each slash is doubled, e.g. "a/b" becomes "a//b".
                        tempFieldValue = tempFieldValue?.Replace("/", "//");
                    }
                    conditions.Add(new AttendeeFieldCondition
                    {
                        FieldName = field.FieldName,
                        FieldType = field.FieldType,
                        FieldValue = tempFieldValue,
                        Operator = operatorType
                    });
                }
                return new AttendeeConditionGroup
                {
                    GroupOperator = "AND",
                    Conditions = new List<AttendeeCondition>()
                    {
                        new AttendeeCondition
                    {
                        GroupOperator = groupOperatorType,
                        FieldConditions = conditions
                    }
                    }
                };
            }

            // A null or empty field list returns null rather than an empty group, so callers must
            // check for it.
            return null;
        }
        /// <summary>
        /// 转换报名状态
        /// </summary>
        /// <param name="regStatus"></param>
        /// <returns></returns>
        public static string ChangeEsRegStatus(string regStatus)
        {
            // "6" maps to Registered and "7" to Cancelled; any other input, null included, maps to
            // Unregistered.
            if (regStatus == "6")
            {
                return RegStatus.Registered.Code;
            }
            if (regStatus == "7")
            {
                return RegStatus.Cancelled.Code;
            }
            return RegStatus.Unregistered.Code;
        }
        /// <summary>
        /// 转换签到状态
        /// </summary>
        /// <param name="checkinStatus"></param>
        /// <returns></returns>
        public static string ChangeEsCheckinStatus(string checkinStatus)
        {
            // Only "2" maps to SignedIn; all other input maps to UnSignedIn.
            if (checkinStatus == "2")
            {
                return DeliveryAggregate.CheckinStatus.SignedIn.Code;
            }
            return DeliveryAggregate.CheckinStatus.UnSignedIn.Code;
        }
        /// <summary>
        /// 转换支付状态
        /// </summary>
        /// <param name="payStatus"></param>
        /// <returns></returns>
        public static string ChangeEsPayStatus(string payStatus)
        {
            // Only "6" maps to Paid; all other input maps to Unpaid.
            if (payStatus == "6")
            {
                return AttendeeAggregate.PayStatus.Paid.Code;
            }
            return AttendeeAggregate.PayStatus.Unpaid.Code;
        }
        /// <summary>
        /// 转换审核状态
        /// </summary>
        /// <param name="auditStatus"></param>
        /// <returns></returns>
        public static string ChangeEsAuditStatus(string auditStatus)
        {
            // "6", "5", "3" and "2" map to Approved, Denied, PendingApproval and NeedEditInfo; any
            // other input maps to UnApproved.
            if (auditStatus == "6")
            {
                return AttendeeAggregate.AuditStatus.Approved.Code;
            }
            if (auditStatus == "5")
            {
                return AttendeeAggregate.AuditStatus.Denied.Code;
            }
            if (auditStatus == "3")
            {
                return AttendeeAggregate.AuditStatus.PendingApproval.Code;
            }
            if (auditStatus == "2")
            {
                return AttendeeAggregate.AuditStatus.NeedEditInfo.Code;
            }
            return AttendeeAggregate.AuditStatus.UnApproved.Code;
        }
        /// <summary>
        /// 获取参展商签到状态备注
        /// </summary>
        /// <param name="exhibitor"></param>
        /// <returns></returns>
        public static string GetExhibitorCheckinStatusStr(this Exhibitor exhibitor)
        {
            // Returns enumeration names, not localized resource text. A blank status is treated as
            // not signed in.
            if (string.IsNullOrWhiteSpace(exhibitor.CheckinStatus))
            {
                return Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.CheckinStatus.UnSignedIn.Name;
            }
            return BaseEnumerationV2.GetName<DeliveryAggregate.CheckinStatus>(exhibitor.CheckinStatus);
        }
        /// <summary>
        /// 获取参展商封禁状态字符串
        /// </summary>
        /// <param name="exhibitor"></param>
        /// <returns></returns>
        public static string GetExhibitorDisabledStatusStr(this Exhibitor exhibitor)
        {
            // Only a value of exactly 1 gives the banned literal, while the field formatter shows
            // its banned label for any positive value.
            if (exhibitor.DisabledStatus == 1)
            {
                return "已封禁";
            }
            return "";
        }
        /// <summary>
        /// 获取参展商审核状态备注
        /// </summary>
        /// <param name="exhibitor"></param>
        /// <returns></returns>
        public static string GetExhibitorAuditStatusStr(this Exhibitor exhibitor)
        {
            // Approved gives Approved.Name, and UnApproved and PendingApproval both give
            // PendingApproval.Name. NeedEditInfo and Denied give their own names, and any other
            // code falls back to a fixed Chinese literal.
            string v = AttendeeAggregate.AuditStatus.Approved.Name;
            if (exhibitor.AuditStatus != AttendeeAggregate.AuditStatus.Approved.Code)
            {
                v = "待审核";
                if (exhibitor.AuditStatus == AttendeeAggregate.AuditStatus.UnApproved.Code || exhibitor.AuditStatus == AttendeeAggregate.AuditStatus.PendingApproval.Code)
                {
                    return AttendeeAggregate.AuditStatus.PendingApproval.Name;
                }
                if (exhibitor.AuditStatus == AttendeeAggregate.AuditStatus.NeedEditInfo.Code)
                {
                    return AttendeeAggregate.AuditStatus.NeedEditInfo.Name;
                }
                if (exhibitor.AuditStatus == AttendeeAggregate.AuditStatus.Denied.Code)
                {
                    return AttendeeAggregate.AuditStatus.Denied.Name;
                }
            }
            return v;
        }
        /// <summary>
        /// 获取参展商状态备注
        /// </summary>
        /// <param name="exhibitor"></param>
        /// <returns></returns>
        public static string GetExhibitorStatusStr(this Exhibitor exhibitor)
        {
            // Returns localized resource text. A Registered status wins whatever the audit status
            // is; otherwise Cancelled comes first, then the audit-based labels, and the
            // Unregistered text remains when none of them match.
            string v = ResourceVisitor.GetString(AttendeeAggregate.RegStatus.Registered.ResourceKey);
            if (exhibitor.Status != AttendeeAggregate.RegStatus.Registered.Code)
            {
                v = ResourceVisitor.GetString(AttendeeAggregate.RegStatus.Unregistered.ResourceKey);
                if (exhibitor.Status == AttendeeAggregate.RegStatus.Cancelled.Code)
                {
                    return ResourceVisitor.GetString(AttendeeAggregate.RegStatus.Cancelled.ResourceKey);
                }
                else if (exhibitor.AuditStatus == AttendeeAggregate.AuditStatus.UnApproved.Code || exhibitor.AuditStatus == AttendeeAggregate.AuditStatus.PendingApproval.Code)
                {
                    return ResourceVisitor.GetString(AttendeeAggregate.AuditStatus.PendingApproval.ResourceKey);
                }
                else if (exhibitor.AuditStatus == AttendeeAggregate.AuditStatus.NeedEditInfo.Code)
                {
                    return ResourceVisitor.GetString(AttendeeAggregate.AuditStatus.NeedEditInfo.ResourceKey);
                }
                else if (exhibitor.AuditStatus == AttendeeAggregate.AuditStatus.Denied.Code)
                {
                    return ResourceVisitor.GetString(AttendeeAggregate.AuditStatus.Denied.ResourceKey);
                }
            }

            return v;
        }
        /// <summary>
        /// 是否允许签到
        /// </summary>
        /// <returns></returns>
        public static bool CanCheckin(this Exhibitor exhibitor)
        {
            // Registered exhibitors may always check in. Others need a status that is not
            // cancelled, an audit status outside unapproved, pending, needs-edit and denied, and a
            // Paid pay status. For example, Unregistered with Approved and Paid gives true; the
            // same record with Unpaid gives false.
            if (exhibitor.Status != RegStatus.Registered.Code)
            {
                if (exhibitor.Status == RegStatus.Cancelled.Code)
                {
                    return false;
                }
                else if (exhibitor.AuditStatus == AttendeeAggregate.AuditStatus.UnApproved.Code || exhibitor.AuditStatus == AttendeeAggregate.AuditStatus.PendingApproval.Code)
                {
                    return false;
                }
                else if (exhibitor.AuditStatus == AttendeeAggregate.AuditStatus.NeedEditInfo.Code)
                {
                    return false;
                }
                else if (exhibitor.AuditStatus == AttendeeAggregate.AuditStatus.Denied.Code)
                {
                    return false;
                }
                else if (exhibitor.PayStatus != AttendeeAggregate.PayStatus.Paid.Code)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
