/*
 * Turns CheckinRecord properties into SQL literal text through reflection and tells apart the
 * print modes of check-in points. It also supplies localized names, titles, tips and button texts
 * for check-in point types and check-in modes. Each text comes from ResourceVisitor under a fixed
 * key, paired with a Chinese default. The mode-based methods compare the mode string with
 * CheckInModes codes, and any unmatched value, including null, gets the generic check-in text.
 */
using System;
using System.Reflection;

using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Resource;

namespace Velraren.OnsiteClient.AppInfrastructure.Extensions
{
    public static class CheckinPointExtensions
    {
        /// <summary>
        /// 获取用户属性值拼接的SQL片段
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public static string GetCheckinRecordFieldSqlValue(this CheckinRecord obj, string fieldName)
        {
            // "''" is the empty SQL string literal. It is returned for a null record, a blank
            // field name or a name with no matching property.
            string value = @"''";
            if (obj == null || string.IsNullOrWhiteSpace(fieldName))
                return value;
            var entityType = typeof(CheckinRecord);

            // GetProperty with only a name matches a public property by exact, case-sensitive
            // name. For example, "fullname" does not find "FullName".
            var propertyInfo = entityType.GetProperty(fieldName);
            if (propertyInfo == null)
            {
                return value;
            }
            var propValue = propertyInfo.GetValue(obj, null);


            try
            {
                if (propValue == null)
                {
                    // For a null value, the SQL text depends on the declared type. Listed
                    // non-nullable numbers and bool give 0, their nullable forms and DateTime?
                    // give NULL, DateTime gives a quoted default date, and anything else gives ''.
                    if (propertyInfo.PropertyType == typeof(decimal) ||
                        propertyInfo.PropertyType == typeof(long) ||
                        propertyInfo.PropertyType == typeof(bool) ||
                        propertyInfo.PropertyType == typeof(int) ||
                        propertyInfo.PropertyType == typeof(double))
                        return @"0";

                    if (propertyInfo.PropertyType == typeof(decimal?) ||
                        propertyInfo.PropertyType == typeof(long?) ||
                        propertyInfo.PropertyType == typeof(bool?) ||
                        propertyInfo.PropertyType == typeof(int?) ||
                        propertyInfo.PropertyType == typeof(double?) ||
                        propertyInfo.PropertyType == typeof(DateTime?))
                        return @"NULL";

                    if (propertyInfo.PropertyType == typeof(DateTime))
                        return string.Format("'{0}'", default(DateTime));

                    return @"''";
                }

                // Strings, enums and, in the final else, all other unlisted types are rendered
                // with ToString, with single quotes doubled, inside single quotes. For example,
                // O'Neil becomes 'O''Neil', and an enum becomes its member name.
                if (propertyInfo.PropertyType == typeof(string))
                {
                    value = "'" + RemoveSqlChars(propValue.ToString()) + "'";
                }
                else if (propertyInfo.PropertyType.IsEnum)
                {
                    value = "'" + RemoveSqlChars(propValue.ToString()) + "'";
                }
                else if (propertyInfo.PropertyType == typeof(bool) || propertyInfo.PropertyType == typeof(bool?))
                {
                    var boolText = propValue.ToString();
                    // bool.ToString gives "True" or "False", so a true value becomes 1 and
                    // everything else becomes 0. The "1" and "是" checks accept other spellings of
                    // true.
                    if (boolText.Equals(bool.TrueString) || boolText.Equals(@"1") || boolText.Equals(@"是"))
                        value = "1";
                    else
                    {
                        value = "0";
                    }
                }
                else if (propertyInfo.PropertyType == typeof(int) || propertyInfo.PropertyType == typeof(int?))
                {
                    // Each numeric branch parses the value's text back to its type and emits it
                    // unquoted. If parsing fails, the result is 0.
                    if (int.TryParse(propValue.ToString(), out int result))
                        value = string.Format("{0}", result);
                    else
                        value = "0";
                }
                else if (propertyInfo.PropertyType == typeof(double) || propertyInfo.PropertyType == typeof(double?))
                {
                    if (double.TryParse(propValue.ToString(), out double result))
                        value = string.Format("{0}", result);
                    else
                        value = "0";
                }
                else if (propertyInfo.PropertyType == typeof(long) || propertyInfo.PropertyType == typeof(long?))
                {
                    if (long.TryParse(propValue.ToString(), out long result))
                        value = string.Format("{0}", result);
                    else
                        value = "0";
                }
                else if (propertyInfo.PropertyType == typeof(decimal) || propertyInfo.PropertyType == typeof(decimal?))
                {
                    if (decimal.TryParse(propValue.ToString(), out decimal result))
                        value = string.Format("{0}", result);
                    else
                        value = "0";
                }
                else if (propertyInfo.PropertyType == typeof(DateTime) || propertyInfo.PropertyType == typeof(DateTime?))
                {
                    // The text form is parsed back. If that fails, it is read as an OLE Automation
                    // date number. If both fail, the default DateTime is used. Parsed values are
                    // written quoted in yyyy-MM-dd HH:mm:ss form.
                    if (DateTime.TryParse(propValue.ToString(), out DateTime result))
                        value = "'" + result.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                    else if (double.TryParse(propValue.ToString(), out double r))
                        value = string.Format("'{0}'", DateTime.FromOADate(r));
                    else
                        value = "'" + default(DateTime).ToString("yyyy-MM-dd HH:mm:ss") + "'";
                }
                else
                {
                    value = "'" + RemoveSqlChars(propValue.ToString()) + "'";
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown. The caller gets value as it stood, which
                // is still "''" unless a branch had already assigned it.
                Logger.Error(ex);
                return value;
            }

            return value;
        }

        /// <summary>
        /// 过滤特殊字符
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        private static string RemoveSqlChars(string v)
        {
            // Doubling each single quote keeps the text inside the surrounding quoted SQL literal.
            // For example, it's becomes it''s.
            return v.Replace("'", "''");
        }

        /// <summary>
        /// 自动打印机签到
        /// </summary>
        /// <returns></returns>
        public static bool IsAutoPrint(this CheckinPoint checkinPoint)
        {
            // Needs IsPrint and a PrintMode of exactly "Auto", compared case-sensitively.
            // IsHandPrint below needs only IsPrint, so an automatic print point satisfies both.
            return checkinPoint != null && checkinPoint.IsPrint && checkinPoint.PrintMode == "Auto";
        }

        /// <summary>
        /// 手动打印机签到
        /// </summary>
        /// <returns></returns>
        public static bool IsHandPrint(this CheckinPoint checkinPoint)
        {
            return checkinPoint != null && checkinPoint.IsPrint;
        }


        /// <summary>
        /// 获取类型名称
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetFormattedCheckinPointTypeName(this string type)
        {
            // Seven known type codes map to the key "System_Enum_CheckinPointType_" plus the code.
            // Any other string, including null, is returned unchanged.
            switch (type)
            {
                case @"Register":
                    return ResourceVisitor.GetString("System_Enum_CheckinPointType_Register", @"注册签到");
                case @"Meeting":
                    return ResourceVisitor.GetString("System_Enum_CheckinPointType_Meeting", @"会场签到");
                case @"Agenda":
                    return ResourceVisitor.GetString("System_Enum_CheckinPointType_Agenda", @"日程签到");
                case @"Transfer":
                    return ResourceVisitor.GetString("System_Enum_CheckinPointType_Transfer", @"接送机签到");
                case @"Restaurant":
                    return ResourceVisitor.GetString("System_Enum_CheckinPointType_Restaurant", @"餐饮签到");
                case @"Stay":
                    return ResourceVisitor.GetString("System_Enum_CheckinPointType_Stay", @"住宿签到");
                case @"BadgePrint":
                    return ResourceVisitor.GetString("System_Enum_CheckinPointType_BadgePrint", @"制证点");
                default:
                    return type;
            }
        }


        /// <summary>
        /// 获取无效签到类型名称
        /// </summary>
        /// <param name="checkinMode"></param>
        /// <returns></returns>
        public static string GetCanNotCheckinTitle(this string checkinMode)
        {
            // The four special modes are tested in turn, and only the first match applies.
            if (checkinMode == CheckInModes.CheckOut.Code)
            {
                return ResourceVisitor.GetString(@"CheckinResultView_Title_CannotCheckOut", @"无法签到");
            }

            if (checkinMode == CheckInModes.Access_Enter.Code)
            {
                return ResourceVisitor.GetString(@"CheckinResultView_Title_CannotAccessEnter", @"无法入场");
            }

            if (checkinMode == CheckInModes.Access_Leave.Code)
            {
                return ResourceVisitor.GetString(@"CheckinResultView_Title_CannotAccessLeave", @"无法出场");
            }

            if (checkinMode == CheckInModes.PrintBadge.Code)
            {
                return ResourceVisitor.GetString(@"CheckinResultView_Title_CannotPrintBadge", @"无法制证");
            }

            return ResourceVisitor.GetString(@"CheckinResultView_Title_CannotCheckin", "无法签到");
        }

        /// <summary>
        /// 获取重复签到类型名称
        /// </summary>
        /// <param name="checkinMode"></param>
        /// <returns></returns>
        public static string GetCheckinRepeatTitle(this string checkinMode)
        {
            // Only Access_Enter gets its own repeat title. Every other mode, including CheckOut
            // and Access_Leave, gets the generic repeated check-in title.
            if (checkinMode == CheckInModes.Access_Enter.Code)
            {
                return ResourceVisitor.GetString(@"CheckinResultView_Title_Repeate_AccessEnter", @"重复入场");
            }

            return ResourceVisitor.GetString(@"CheckinResultView_Title_Repeate_Checkin", "重复签到");
        }

        /// <summary>
        /// 获取签到成功类型名称
        /// </summary>
        /// <param name="checkinMode"></param>
        /// <returns></returns>
        public static string GetCheckinSuccessTitle(this string checkinMode)
        {
            // CheckOut, Access_Enter, Access_Leave and PrintBadge each have their own success key.
            // Any other mode uses the generic check-in key.
            if (checkinMode == CheckInModes.CheckOut.Code)
            {
                return ResourceVisitor.GetString(@"CheckinResultView_Title_Success_CheckOut", @"签出成功");
            }

            if (checkinMode == CheckInModes.Access_Enter.Code)
            {
                return ResourceVisitor.GetString(@"CheckinResultView_Title_Success_AccessEnter", @"入场成功");
            }
            else if (checkinMode == CheckInModes.Access_Leave.Code)
            {
                return ResourceVisitor.GetString(@"CheckinResultView_Title_Success_AccessLeave", @"出场成功");
            }
            else if (checkinMode == CheckInModes.PrintBadge.Code)
            {
                return ResourceVisitor.GetString(@"CheckinResultView_Title_Success_PrintBadge", @"制证");
            }

            return ResourceVisitor.GetString(@"CheckinResultView_Title_Success_Checkin", "签到成功");
        }

        /// <summary>
        /// 获取达到签到次数限制类型名称
        /// </summary>
        /// <param name="checkinMode"></param>
        /// <returns></returns>
        public static string GetCheckinLimitTimesTitle(this string checkinMode)
        {
            // Only Access_Enter has its own limit label. All other modes share the check-in label.
            if (checkinMode == CheckInModes.Access_Enter.Code)
            {
                return ResourceVisitor.GetString(@"CheckinResultView_Lable_LimitAccessEnter", @"入场次数限制：");
            }

            return ResourceVisitor.GetString(@"CheckinResultView_Lable_LimitCheckin", @"签到次数限制");
        }


        /// <summary>
        /// 获取达到签到次数限制描述类型名称
        /// </summary>
        /// <param name="checkinMode"></param>
        /// <returns></returns>
        public static string GetCheckinLimitTimesTips(this string checkinMode)
        {
            // Only Access_Enter has its own limit tip. All other modes share the check-in tip.
            if (checkinMode == CheckInModes.Access_Enter.Code)
            {
                return ResourceVisitor.GetString(@"CheckinResultView_Tips_LimitAccessEnter", @"参会人已达到入场次数限制");
            }

            return ResourceVisitor.GetString(@"CheckinResultView_Tips_LimitCheckin", @"参会人已达到签到次数限制");
        }


        /// <summary>
        /// 获取按钮名称
        /// </summary>
        /// <param name="checkinMode"></param>
        /// <returns></returns>
        public static string GetCheckinBtnText(this string checkinMode)
        {
            // The button text follows the same mode split as the success titles, with CheckIn as
            // the fallback.
            if (checkinMode == CheckInModes.CheckOut.Code)
            {
                return ResourceVisitor.GetString(@"CheckinResultView_Btn_CheckOut", @"签出");
            }

            if (checkinMode == CheckInModes.Access_Enter.Code)
            {
                return ResourceVisitor.GetString(@"CheckinResultView_Btn_AccessEnter", @"入场");
            }
            else if (checkinMode == CheckInModes.Access_Leave.Code)
            {
                return ResourceVisitor.GetString(@"CheckinResultView_Btn_AccessLeave", @"出场");
            }
            else if (checkinMode == CheckInModes.PrintBadge.Code)
            {
                return ResourceVisitor.GetString(@"CheckinResultView_Btn_PrintBadge", @"制证");
            }

            return ResourceVisitor.GetString(@"CheckinResultView_Btn_CheckIn", @"签到");
        }
    }
}
