/*
 * Reads, writes and formats attendee field values by field name, using reflection on Attendee's
 * public properties, and decides whether an attendee may check in. Reading flows from
 * GetAttendeeFieldValue to an optional bool conversion or default value, and then to optional
 * masking. Display goes through the BventField overload of GetFormatedFieldValue, which handles
 * bool, date, numeric and option-coded fields. It then falls back to the field-name overload for
 * status, address and dictionary lookups. Option codes come from the JSON in BventField.Options,
 * parsed by GetFieldOptions. Writing converts the value to the property type with
 * ExhibitorExt.GetRealValue and trims non-blank strings.
 */
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.AppInfrastructure.Constants;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Velraren.OnsiteClient.AppInfrastructure.Extensions
{
    /// <summary>
    /// 参会人扩展
    /// </summary>
    public static class AttendeeExt
    {
        /// <summary>
        /// 由远程相对路径(或地址)得到本地相对文件名
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetAvatarRealPath(this string path)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                return "";
            }
            var realPath = path.Split('?')[0];
            // Only absolute URIs whose scheme starts with "http" (http and https) are reduced to
            // their path, giving "/a/b.png". Relative paths are kept as they are.
            if (Uri.TryCreate(realPath, UriKind.Absolute, out var uri) && uri.Scheme.StartsWith("http"))
            {
                realPath = uri.AbsolutePath;
            }
            // Leading and trailing slashes or backslashes are removed, so the example ends as
            // "a/b.png".
            return realPath.Trim('/', '\\');
        }

        /// <summary>
        /// 选项值(多个以逗号分隔)转为选项描述，没有对应选项时返回空
        /// </summary>
        /// <param name="field"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string TryGetValueFromOptions(BventField field, string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return "";
            }
            // A field with missing or unparsable options gives an empty list, so every code is
            // then dropped.
            var options = field.GetFieldOptions();
            // Each comma-separated code is trimmed and matched exactly against the option Code,
            // and codes without a match are skipped. With options A→Red and B→Blue, the value "A,
            // C,B" gives "Red,Blue". If no code matches, the result is an empty string.
            var describes = value.Split(',')
                .Select(code => options.FirstOrDefault(o => o.Code == code.Trim())?.OptionDescribe)
                .Where(d => d != null);
            return string.Join(",", describes);
        }

        /// <summary>
        /// 字段的选项(BventField.Options 中的JSON)，没有或无法解析时为空列表
        /// </summary>
        public static List<RegPathFieldsOption> GetFieldOptions(this BventField field)
        {
            if (string.IsNullOrWhiteSpace(field?.Options))
            {
                return new List<RegPathFieldsOption>();
            }
            try
            {
                // Deserializing the JSON literal null gives null, which is replaced by an empty
                // list.
                return JsonConvert.DeserializeObject<List<RegPathFieldsOption>>(field.Options) ?? new List<RegPathFieldsOption>();
            }
            catch (JsonException)
            {
                return new List<RegPathFieldsOption>();
            }
        }

        /// <summary>
        /// 下拉框选中的值：选项对象取其 Code，其余原样返回
        /// </summary>
        public static object GetFieldOptionValue(this object selected)
        {
            return selected is RegPathFieldsOption option ? option.Code : selected;
        }

        /// <summary>
        /// 按字段名取参会人的值
        /// </summary>
        public static object GetAttendeeFieldValue(this Attendee attendee, string fieldName)
        {
            if (attendee == null || string.IsNullOrWhiteSpace(fieldName))
            {
                return null;
            }
            // The property is looked up by its exact, case-sensitive public name. An unknown name
            // returns null rather than throwing.
            return typeof(Attendee).GetProperty(fieldName)?.GetValue(attendee, null);
        }

        /// <summary>
        /// 通过字段获取值：布尔字段转为 bool，空值取字段默认值；showViewMask 时个人信息字段打码
        /// </summary>
        public static object GetAttendeeFieldValue(this Attendee attendee, BventField field, bool ifEmptyReturnDefault = true, bool showViewMask = false)
        {
            // The field must not be null, because its FieldName is read here. A null attendee
            // yields a null value.
            var value = attendee.GetAttendeeFieldValue(field.FieldName);

            // Bool fields are always converted and never fall back to DefaultValue.
            if (FieldDataType.ConvertDataType(field.FieldType) == FieldDataType.Bool)
            {
                value = ExhibitorExt.GetRealValue(typeof(bool), value);
            }
            else if (value == null && ifEmptyReturnDefault)
            {
                // The default is used only when the raw value is null, not when it is an empty
                // string.
                value = field.DefaultValue;
            }
            // Masking runs after defaulting, so a substituted default value is masked too.
            return showViewMask ? MaskViewValue(field.FieldName, value) : value;
        }

        /// <summary>
        /// 数据字段转换
        /// </summary>
        public static void SetAttendeeFieldValue(this Attendee attendee, BventField field, object value)
        {
            // A null attendee or null field does nothing.
            if (attendee != null && field != null)
            {
                attendee.SetAttendeeFieldValue(field.FieldName, value);
            }
        }

        /// <summary>
        /// 数据字段转换：按属性类型转换后赋值
        /// </summary>
        public static void SetAttendeeFieldValue(this Attendee attendee, string fieldName, object value)
        {
            if (attendee == null || string.IsNullOrWhiteSpace(fieldName))
            {
                return;
            }
            var info = typeof(Attendee).GetProperty(fieldName);
            if (info == null)
            {
                // An unknown property name is logged and ignored, and the attendee is left
                // unchanged.
                Logger.Error<Attendee>("Attendee表中未包含字段【" + fieldName + "】");
                return;
            }
            try
            {
                var realValue = ExhibitorExt.GetRealValue(info.PropertyType, value);
                // Non-blank strings are trimmed after conversion. Blank strings are stored exactly
                // as converted.
                if (realValue is string s && !string.IsNullOrWhiteSpace(s))
                {
                    realValue = s.Trim();
                }
                info.SetValue(attendee, realValue, null);
            }
            catch (Exception ex)
            {
                // Conversion or assignment errors are logged and swallowed, so the property keeps
                // its previous value.
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// 是否允许签到
        /// </summary>
        public static bool CanCheckin(this Attendee attendee)
        {
            // A Registered status allows check-in whatever the audit and payment state are.
            if (attendee.Status == RegStatus.Registered.Code)
            {
                return true;
            }
            // Otherwise every condition must hold: the status is not Cancelled, the audit status
            // is none of UnApproved, PendingApproval, NeedEditInfo or Denied, and the attendee has
            // paid.
            return attendee.Status != RegStatus.Cancelled.Code
                   && attendee.AuditStatus != AuditStatus.UnApproved.Code && attendee.AuditStatus != AuditStatus.PendingApproval.Code
                   && attendee.AuditStatus != AuditStatus.NeedEditInfo.Code && attendee.AuditStatus != AuditStatus.Denied.Code
                   && attendee.PayStatus == PayStatus.Paid.Code;
        }

        /// <summary>
        /// 字段格式化；showViewMask 时个人信息字段打码
        /// </summary>
        public static object GetFormatedFieldValue(this Attendee attendee, BventField field, object value, bool showFullAddress = false, bool showViewMask = false)
        {
            // Masking happens before the type-specific formatting below, so those branches see the
            // masked text.
            if (showViewMask)
            {
                value = MaskViewValue(field.FieldName, value);
            }
            if (FieldDataType.ConvertDataType(field.FieldType) == FieldDataType.Bool)
            {
                // The value is cast directly, so it must already be a boxed bool.
                return (bool)value ? "是" : "否";
            }
            if (field.FieldType == "DateTime" || field.FieldType == "Date" || field.FieldType == "Time")
            {
                // Null values, unparsable text and dates flagged by IsNull are all shown as empty
                // text.
                if (value == null || !DateTime.TryParse(value.ToString(), out var result) || result.IsNull())
                {
                    return "";
                }
                // UTC values are converted to local time before formatting; other kinds are
                // formatted as they are.
                return ExhibitorExt.GetFormatedDateTimeExtraFieldValue(result.Kind == DateTimeKind.Utc ? result.ToLocalTime() : result, field);
            }
            if (field.FieldType == "Numeric")
            {
                // If the text converts to a number, the converted number is returned; otherwise
                // the original value is returned unchanged.
                return ExhibitorExt.ConvertToNumerric(string.Format("{0}", value), out var res) ? res : value;
            }
            // When any option code matches, the option descriptions take precedence over the
            // name-based formatting.
            var optionValue = TryGetValueFromOptions(field, value?.ToString());
            if (!string.IsNullOrWhiteSpace(optionValue))
            {
                return optionValue;
            }
            // The field's IsShowDetailAddress decides whether the detail address is appended when
            // the full address is shown.
            return attendee.GetFormatedFieldValue(field.FieldName, value, showFullAddress, field.IsShowDetailAddress());
        }

        /// <summary>
        /// 字段格式化：状态类字段取其显示名称，地址取地区名称
        /// </summary>
        public static object GetFormatedFieldValue(this Attendee attendee, string fieldName, object value, bool showFullAddress = false, bool showDetailAddress = false)
        {
            string v = $"{value}";
            // A JSON string array such as ["a","b"] is flattened to "a,b". A malformed array is
            // logged and becomes empty text.
            if (v.StartsWith("[") && v.EndsWith("]"))
            {
                try
                {
                    v = string.Join(",", JsonConvert.DeserializeObject<string[]>(v));
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                    v = "";
                }
            }

            switch (fieldName)
            {
                case "PrintStatus"://打印次数：0 未打印，1 已打印，100 二次及以上打印
                    // Non-numeric text parses as 0. Counts of 0 or less map to key "0", 1 maps to
                    // "1", and 2 or more map to "100".
                    int.TryParse(v, out var printCount);
                    return DefaultConstant.PrintCountStatus[printCount > 1 ? "100" : printCount > 0 ? "1" : "0"];
                case "RfidStatus"://RFID 是否绑定
                    // Any non-blank value counts as bound.
                    return DefaultConstant.RfidCodeStatus[string.IsNullOrWhiteSpace(v) ? "0" : "1"];
                case nameof(Attendee.Status)://报名状态
                    return ResourceVisitor.GetString(Entity.Aggregates.BaseEnumerationV2.GetResourceKey<RegStatus>(v));
                case nameof(Attendee.CheckinStatus):
                    // A blank check-in status is shown as unsigned-in. Any other value falls
                    // through to the dictionary lookup below.
                    if (string.IsNullOrWhiteSpace(v))
                    {
                        return ResourceVisitor.GetString(Entity.Aggregates.DeliveryAggregate.CheckinStatus.UnSignedIn.Name);
                    }
                    break;
                case nameof(Attendee.Address):
                    if (showFullAddress)
                    {
                        // Each of country, province, city and area becomes its region name when
                        // known, otherwise the raw code, followed by a space. A null part adds
                        // just a single space.
                        var names = new[] { attendee.Country, attendee.Province, attendee.City, attendee.Area }
                            .Select(code => ResourceVisitor.TryGetAddress(code ?? "", out var address) ? address.Name + " " : code + " ");
                        return string.Concat(names) + (showDetailAddress ? attendee.Address + " " : "");
                    }
                    // Without the full address, only the raw address text is returned.
                    return v;
                case nameof(Attendee.Country):
                case nameof(Attendee.Province):
                case nameof(Attendee.City):
                case nameof(Attendee.Area):
                    // Codes that are not known regions are returned as they are.
                    return ResourceVisitor.TryGetAddress(v, out var address1) ? address1.Name : v;
                case nameof(Attendee.AttendeeTypeId):
                    // Shows the attendee's type name and ignores the value that was passed in.
                    return attendee.AttendeeTypeName;
            }
            // Field names that have a lookup dictionary map the text to a display name. Text
            // without an entry falls through unchanged.
            if (DefaultConstant.FieldNameWithDictionnarys.TryGetValue(fieldName, out var dictionary) && dictionary.TryGetValue(v, out var name))
            {
                return name;
            }
            return v;
        }

        /// <summary>
        /// 转换查询条件：每个字段一个条件，组内以 groupOperatorType 连接
        /// </summary>
        public static AttendeeConditionGroup TransfCondition(this List<BventField> bventFields, string fieldValue, string groupOperatorType = "OR", string operatorType = "EQ")
            => ExhibitorExt.TransfCondition(bventFields, fieldValue, groupOperatorType, operatorType);

        /// <summary>
        /// 打码的个人信息字段
        /// </summary>
        private static readonly string[] _maskFieldNames = { "Mobile", "AlternateMobile", "Email", "AlternateEmail", "IdNumber", "Passport" };

        /// <summary>
        /// 界面打码：五位及以上保留前三后二，如 abcdefg 为 abc***fg；不足五位为 ***
        /// </summary>
        private static object MaskViewValue(string fieldName, object value)
        {
            var v = value?.ToString();
            // Only the listed personal-information field names are masked, compared
            // case-sensitively. Null or empty values are returned unchanged.
            if (!_maskFieldNames.Contains(fieldName) || string.IsNullOrEmpty(v))
            {
                return value;
            }
            // For example, "12345678901" becomes "123***01", and "abcd" becomes "***".
            return v.Length >= 5 ? v.Substring(0, 3) + "***" + v.Substring(v.Length - 2, 2) : "***";
        }

        /// <summary>
        /// 领证人邮寄地址：国家 省份 城市 区(取地区名称)，showDetailAddress 时加详细地址
        /// </summary>
        public static string GetFullExpressAddress(this Attendee attendee, bool showDetailAddress)
        {
            var info = attendee.ApplyCardRecipientInfo;
            // An attendee with no recipient info gets an empty string.
            if (info == null)
            {
                return "";
            }
            // Region codes are resolved the same way as for the attendee's Address field.
            var names = new[] { info.ExpressCountry, info.ExpressProvince, info.ExpressCity, info.ExpressArea }
                .Select(code => ResourceVisitor.TryGetAddress(code ?? "", out var address) ? address.Name + " " : code + " ");
            return string.Concat(names) + (showDetailAddress ? info.ExpressAddress + " " : "");
        }

        /// <summary>
        /// 背景审核(110)状态文本
        /// </summary>
        public static string GetAttendee110AuditStr(this Attendee attendee)
        {
            var status = attendee.BackgroundReviewStatus;
            // A blank review status shows as empty text.
            if (string.IsNullOrWhiteSpace(status))
            {
                return "";
            }
            return ResourceVisitor.GetString(Entity.Aggregates.BaseEnumerationV2.GetResourceKey<BgAuditStatus>(status), Entity.Aggregates.BaseEnumerationV2.GetName<BgAuditStatus>(status));
        }
    }
}
