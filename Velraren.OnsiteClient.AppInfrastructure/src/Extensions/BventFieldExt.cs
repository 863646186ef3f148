/*
 * Looks up display names for event, attendee, badge and exhibitor fields, tests the verification
 * flags of event fields, and converts check-in display templates to field lists and back. Each
 * name lookup first asks ResourceVisitor for a prefixed resource key. A blank or whitespace result
 * counts as missing. The attendee and exhibitor lookups then fall back to the field definitions of
 * the event selected in ClientRuntimes.Settings, and every lookup finally returns the raw field
 * name. GetExhibitorCheckinDisplayFields reads a check-in point's left and right templates, and
 * GetCheckinDisplayInfo writes lists in the same brace and bracket notation.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;

namespace Velraren.OnsiteClient.AppInfrastructure.Extensions
{
    public static class BventFieldExt
    {
        /// <summary>
        /// Prefix matched against FieldName by IsExhibitionField.
        /// </summary>
        private static string _prefixOfExhibitionFieldName = "exhibition_";
        /// <summary>
        /// Prefix matched against DisplayName by IsExhibitionField. Either prefix is enough for a
        /// field to count as an exhibition field.
        /// </summary>
        private static string _prefixOfExhibitionFieldDisplayName = "展商_";

        /// <summary>
        /// 与会者默认字段
        /// </summary>
        public static readonly List<string> OnsiteAttendeeFields = new List<string>
        {
            "FullName",
            "FirstName",
            "MiddleName",
            "LastName",
            "Company",
            "Mobile",
            "Position",
            "AttendeeTypeId",
            "AttendeeRole",
            "TicketName",
            "DataSources",
            "CreatedDate",
            "Status",
            "PayStatus",
            "CheckinCode",
            "CertificateNo",
            "CheckinStatus",
            "CheckinTime",
            "AttendStatus",
            "AttendedTime",
            "InviteName",
            "InvitationCode",
            "DistributionCode",
            "DistributionName",
            "ReceptionStatus",
            "Avatar",
            "AvatarFaceSyncStatus",
        };


        /// <summary>
        /// 与会者后台 不显示的系统字段
        /// </summary>
        public static readonly Dictionary<string, string> OnsiteAttendeeNotShowFields = new Dictionary<string, string>
        {
            {"InviteFromUserId", "邀约人Id"},
            {"WeChat", "WeChat"},
            {"WeChatName", "WeChatName"},
            {"Weibo", "Weibo"},
            {"Qq", "Qq"},
        };


        /// <summary>
        /// Field names allowed on exhibitor check-in screens, in addition to any name starting with
        /// "StringField". GetExhibitorCheckinDisplayFields ignores every other field, even if a
        /// template names it.
        /// </summary>
        private static List<string> SystemExhibitorCheckinDisplayFields = new List<string>
        {
            "Name",
            "ContactsFullName",
            "ContactsPhone",
            "ExhibitionHall",
            "ExhibitionArea",
            "OfflineBoothNumber",
            "BoothArea",
            "BusinessRemark",
        };

        /// <summary>
        /// 获取实体字段的展示名称
        /// </summary>
        /// <param name="fieldName"> 字段名称</param>
        /// <returns></returns>
        public static string GetEntityDisplayName<T>(this string fieldName)
        {

            // The key is the type's short name, an underscore and the field name. For example, T =
            // CheckinRecord and "Status" give "CheckinRecord_Status".
            var resourceKey = typeof(T).Name + "_" + fieldName;
            var resourceValue = ResourceVisitor.GetString(resourceKey, "");
            // The result is used only when it has visible text, so an empty or whitespace resource
            // falls through to the raw name.
            if (!string.IsNullOrWhiteSpace(resourceValue))
            {
                return resourceValue;
            }

            return fieldName;

        }

        /// <summary>
        /// 获取与会者字段展示名称
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public static string GetAttendeeFieldDisplayName(this string fieldName)
        {
            // For example, "Company" is looked up as "EventFields_Company". A resource found here
            // takes priority over the event's own field definitions.
            var resourceKey = "EventFields_" + fieldName;
            var resourceValue = ResourceVisitor.GetString(resourceKey, "");

            if (!string.IsNullOrWhiteSpace(resourceValue))
            {
                return resourceValue;
            }

            // SelectedBvent may be null, for instance before an event is chosen. The
            // null-conditional then yields null and the lookup skips to the raw name.
            var fields = ClientRuntimes.Settings.SelectedBvent?.BventFields;
            if (fields != null && fields.Any())
            {
                // Only fields with an empty RegPathId that are marked IsUsed are considered. The
                // first match in list order wins if several share the name.
                var field = fields.FirstOrDefault(p => string.IsNullOrEmpty(p.RegPathId) && p.IsUsed && p.FieldName == fieldName);
                if (field != null)
                    return field.DisplayName;
            }
            return fieldName;
        }

        /// <summary>
        /// 获取制证参数名称
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public static string GetBadgeFieldDisplayName(this string fieldName)
        {
            var resourceKey = "BadgeFields_" + fieldName;
            var resourceValue = ResourceVisitor.GetString(resourceKey, "");

            if (!string.IsNullOrWhiteSpace(resourceValue))
            {
                return resourceValue;
            }

            return fieldName;
        }

        /// <summary>
        /// 获取展商字段展示名称
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public static string GetExhibitorFieldDisplayName(this string fieldName)
        {
            // The same three-step lookup as for attendee fields, with the key prefix
            // "ExhibitorFields_".
            var resourceKey = "ExhibitorFields_" + fieldName;
            var resourceValue = ResourceVisitor.GetString(resourceKey, "");

            if (!string.IsNullOrWhiteSpace(resourceValue))
            {
                return resourceValue;
            }

            // Unlike the attendee lookup, any exhibitor field with a matching FieldName qualifies,
            // whatever its other properties.
            var fields = ClientRuntimes.Settings.SelectedBvent?.ExhibitorFields;
            if (fields != null && fields.Any())
            {
                var field = fields.FirstOrDefault(p => p.FieldName == fieldName);
                if (field != null)
                    return field.DisplayName;
            }
            return fieldName;
        }


        /// <summary>
        /// 是否开启了详细地址校验
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        public static bool IsShowDetailAddress(this BventField field)
        {
            if (field == null)
                return false;

            // Like the four checks below it, this returns false for a null field and otherwise
            // tests one bit of the OpenFunctionalVerification flags. The other bits do not affect
            // the result.
            return field.OpenFunctionalVerification.HasFlag(OpenFuncVerify.DetailAddress);
        }

        /// <summary>
        /// 是否必填
        /// </summary>
        /// <param name="field"></param>
        public static bool IsNeeded(this BventField field)
        {
            if (field == null)
                return false;

            return field.OpenFunctionalVerification.HasFlag(OpenFuncVerify.Need);
        }

        /// <summary>
        /// 是否唯一
        /// </summary>
        /// <param name="field"></param>
        public static bool IsUnique(this BventField field)
        {
            if (field == null)
                return false;

            return field.OpenFunctionalVerification.HasFlag(OpenFuncVerify.Unique);
        }

        /// <summary>
        /// 是否展示
        /// </summary>
        /// <param name="field"></param>
        public static bool IsShow(this BventField field)
        {
            if (field == null)
                return false;

            return field.OpenFunctionalVerification.HasFlag(OpenFuncVerify.Show);
        }

        /// <summary>
        /// 是否禁止修改
        /// </summary>
        /// <param name="field"></param>
        public static bool IsForbidden(this BventField field)
        {
            if (field == null)
                return false;

            return field.OpenFunctionalVerification.HasFlag(OpenFuncVerify.Forbidden);
        }


        /// <summary>
        /// 是否全球漫游
        /// </summary>
        /// <param name="field"></param>
        public static bool IsGlobalRoaming(this BventField field)
        {
            if (field == null)
                return false;

            return field.OpenFunctionalVerification.HasFlag(OpenFuncVerify.GlobalRoaming);
        }


        /// <summary>
        /// 是否是展商字段信息
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        public static bool IsExhibitionField(this BventField field)
        {
            // A null field, or a null DisplayName or FieldName, is not guarded here. The test is a
            // plain prefix match on either name.
            return field.DisplayName.StartsWith(_prefixOfExhibitionFieldDisplayName)
                   || field.FieldName.StartsWith(_prefixOfExhibitionFieldName);
        }



        /// <summary>
        /// 获取制证设计参数字段
        /// </summary>
        /// <param name="isPersonCode"></param>
        /// <returns></returns>
        public static List<BventField> GetBadgeDesignFields(bool isPersonCode)
        {
            // These are the seven templates for badge design parameters. Their order here sets the
            // order of the returned list.
            BventField[] param_fieldNames = new BventField[]
            {
                BventField.EventTitleField,
                BventField.CustomTextField,
                BventField.CodeImageField,
                BventField.BarCodeImageField,
                BventField.CustomImageField,
                BventField.CardImageField,
                BventField.WeixinCardImageField
            };

            var list = new List<BventField>();

            foreach (var p_field in param_fieldNames)
            {
                // Each result is a new BventField that carries only the name and a badge display
                // name, so callers can change it without touching the shared static templates.
                var newField = new BventField()
                {
                    FieldName = p_field.FieldName,
                    DisplayName = GetBadgeFieldDisplayName(p_field.FieldName)
                };

                //去掉微名片属性
                if (p_field == BventField.WeixinCardImageField)
                {
                    // The Weixin card field is kept only when Settings exists and
                    // IsExhibitionBvent is true. Separately, isPersonCode drops the bar code
                    // field. With both exclusions, 5 of the 7 fields remain.
                    if (!(ClientRuntimes.Settings != null && ClientRuntimes.Settings.IsExhibitionBvent))
                        continue;
                }

                //去掉个人码属性
                if (isPersonCode && p_field == BventField.BarCodeImageField)
                    continue;


                list.Add(newField);
            }


            return list;
        }




        /// <summary>
        /// 获取展商展示的签到记录字段
        /// </summary>
        /// <param name="checkinPoint"></param>
        /// <param name="allFields"></param>
        /// <returns></returns>
        public static CheckinDisplayFieldViewModel GetExhibitorCheckinDisplayFields(this CheckinPoint checkinPoint, List<BventField> allFields)
        {
            // The three lists are created up front, so callers always get non-null lists, even on
            // the early returns below.
            CheckinDisplayFieldViewModel view = new CheckinDisplayFieldViewModel
            {
                AllDisplayFields = new List<BventField>(),
                LeftDisplayFields = new List<BventField>(),
                RightDisplayFields = new List<BventField>(),
            };

            // A null check-in point or an empty field list yields the empty view. A null or blank
            // template only leaves its side list empty.
            if (checkinPoint == null)
                return view;

            if (allFields == null || !allFields.Any())
                return view;

            foreach (var field in allFields)
            {
                // Candidates are the names in SystemExhibitorCheckinDisplayFields and any name
                // starting with "StringField". All other fields are skipped entirely.
                if (SystemExhibitorCheckinDisplayFields.Contains(field.FieldName) || field.FieldName.StartsWith("StringField"))
                {
                    // The closing delimiter keeps prefixes from matching. "{StringField1}" is not
                    // a substring of "{StringField10}", so the search for StringField1 does not
                    // hit StringField10.
                    var requiredField = "{" + field.FieldName + "}";
                    var optionalField = "[" + field.FieldName + "]";

                    if (!string.IsNullOrWhiteSpace(checkinPoint.LeftCheckinDisplay))
                    {
                        if (checkinPoint.LeftCheckinDisplay.Contains(requiredField))
                            view.LeftDisplayFields.Add(field);

                        // A bracketed name marks the field editable. AllowEdit is set on the
                        // caller's own object, so the change stays on it. A template holding both
                        // {X} and [X] adds the field twice.
                        if (checkinPoint.LeftCheckinDisplay.Contains(optionalField))
                        {
                            field.AllowEdit = true;
                            view.LeftDisplayFields.Add(field);
                        }

                    }

                    // Left and right are checked independently, so a field named in both templates
                    // appears in both lists and shares the same object.
                    if (!string.IsNullOrWhiteSpace(checkinPoint.RightCheckinDisplay))
                    {
                        if (checkinPoint.RightCheckinDisplay.Contains(requiredField))
                            view.RightDisplayFields.Add(field);

                        if (checkinPoint.RightCheckinDisplay.Contains(optionalField))
                        {
                            field.AllowEdit = true;
                            view.RightDisplayFields.Add(field);
                        }

                    }

                    // Every candidate is added here whether or not either template mentions it.
                    view.AllDisplayFields.Add(field);
                }

            }

            return view;
        }


        /// <summary>
        /// 获取签到自定义信息展示字段
        /// </summary>
        /// <param name="leftFields"></param>
        /// <param name="rightFields"></param>
        /// <returns></returns>
        public static CheckinDisplayViewModel GetCheckinDisplayInfo(this List<BventField> leftFields, List<BventField> rightFields)
        {
            // This is the reverse of GetExhibitorCheckinDisplayFields: editable fields are written
            // as [Name] and all others as {Name}.
            CheckinDisplayViewModel info = new CheckinDisplayViewModel();

            // Each entry is appended with a leading CRLF, so the text begins with a line break. A
            // null or empty list leaves the property as the new view model holds it.
            if (leftFields != null && leftFields.Any())
            {
                foreach (var field in leftFields)
                {
                    if (field.AllowEdit)
                    {
                        // Editable entries also get sixteen spaces after the line break, which
                        // indents them in the template text.
                        info.LeftCheckinDisplay += "\r\n                [" + field.FieldName + "]";
                    }
                    else
                    {
                        info.LeftCheckinDisplay += "\r\n{" + field.FieldName + "}";
                    }
                }
            }


            // Written the same way as the left side, into RightCheckinDisplay.
            if (rightFields != null && rightFields.Any())
            {
                foreach (var field in rightFields)
                {
                    if (field.AllowEdit)
                    {
                        info.RightCheckinDisplay += "\r\n                [" + field.FieldName + "]";
                    }
                    else
                    {
                        info.RightCheckinDisplay += "\r\n{" + field.FieldName + "}";
                    }
                }
            }


            return info;
        }

    }
}
