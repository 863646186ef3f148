/*
 * Renders a check-in point's left and right display templates for one attendee, replacing field
 * tokens with the attendee's values. The constructor builds a field list from fixed attendee
 * fields, the selected event's registration fields and its exhibitor fields.
 * GetReplaceRealValueDisplayText then walks that list in order. For each field it turns "{Name}"
 * tokens, and "[Name]" tokens when edit formatting is off, into text. When edit formatting is on,
 * "[Name]" tokens become numbered markers mapped to fields. Exhibition-prefixed fields read from
 * an exhibitor loaded lazily during formatting; all other fields read from the attendee.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Infrastructure;
using Autofac;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Newtonsoft.Json;

namespace Velraren.OnsiteClient.Presenters
{
    /// <summary>
    /// 签到信息类
    /// </summary>
    public class CheckinSuccessAttendeeFormater
    {
        /// <summary>
        /// Attendee whose values fill the tokens; set once in the constructor.
        /// </summary>
        private readonly Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate.Attendee _attendee;
        /// <summary>
        /// Loaded inside GetReplaceRealValueDisplayText and kept between calls, so a later call
        /// that loads nothing still sees the earlier exhibitor.
        /// </summary>
        private Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate.Exhibitor _exhibitor;
        /// <summary>
        /// Event selected in the client settings when the formatter was built; may be null, and
        /// then only the fixed field list is used.
        /// </summary>
        private Velraren.OnsiteClient.Entity.Aggregates.BventAggregate.Bvent _bvent;
        private readonly CheckinPoint _checkinPoint;
        /// <summary>
        /// Name prefix that marks a field as coming from the exhibitor rather than the attendee,
        /// e.g. "exhibition_BoothArea".
        /// </summary>
        private static string _prefixOfExhibitionFieldName = "exhibition_";
        /// <summary>
        /// Display-name form of the exhibitor prefix, also accepted by IsExhibitionField.
        /// </summary>
        private static string _prefixOfExhibitionFieldDisplayName = "展商_";

        /// <summary>
        /// Resolved from ModelContainer in the constructor; used for exhibitor lookup,
        /// purchase-intention paths and file info.
        /// </summary>
        private IAttendeeModel AttendeeModel { get; }

        /// <summary>
        /// Ordered field list that drives replacement; order decides which field's tokens are
        /// handled first.
        /// </summary>
        private readonly List<Velraren.OnsiteClient.Entity.Aggregates.BventAggregate.BventField> _fields = new List<BventField>();
        /// <summary>
        /// The initializer is replaced in the constructor by the event's exhibitor fields, which
        /// can be null.
        /// </summary>
        private readonly List<Velraren.OnsiteClient.Entity.Aggregates.BventAggregate.BventField> _exhibitorFields = new List<BventField>();



        /// <summary>
        /// The checkpoint supplies both templates and its Type; the attendee supplies values.
        /// </summary>
        public CheckinSuccessAttendeeFormater(CheckinPoint checkinPoint, Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate.Attendee attendee)
        {
            _checkinPoint = checkinPoint;
            _attendee = attendee;
            AttendeeModel = ModelContainer.GetComponent<IAttendeeModel>();
            // A missing settings object or selected event leaves _bvent null, so no registration
            // or exhibitor fields are merged.
            _bvent = ClientRuntimes.Settings?.SelectedBvent;
            var fs = _bvent?.BventFields;
            // Must be assigned before GetCheckInDisplayFields runs, because that method reads
            // _exhibitorFields to add exhibitor columns.
            _exhibitorFields = _bvent?.ExhibitorFields;

            _fields.AddRange(GetCheckInDisplayFields(attendee, fs));
        }

        /// <summary>
        /// Builds 24 fixed fields, then merges the registration fields, then the exhibitor fields.
        /// No FieldName is added twice except where regFields itself repeats one.
        /// </summary>
        private List<Velraren.OnsiteClient.Entity.Aggregates.BventAggregate.BventField> GetCheckInDisplayFields(Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate.Attendee attendee, List<Velraren.OnsiteClient.Entity.Aggregates.BventAggregate.BventField> regFields)
        {
            // The last four entries carry the exhibition prefix, so GetDisplayValue resolves them
            // from the exhibitor, not the attendee.
            List<Velraren.OnsiteClient.Entity.Aggregates.BventAggregate.BventField> list = new List<BventField>
            {
                new BventField {DisplayName = "FullName".GetAttendeeFieldDisplayName(), FieldName = "FullName",FieldType = "Textbox"},
                new BventField {DisplayName = "Company".GetAttendeeFieldDisplayName(), FieldName = "Company",FieldType = "Textbox"},
                new BventField {DisplayName = "ApplyCardRecipientInfo".GetAttendeeFieldDisplayName(), FieldName = "ApplyCardRecipientInfo", FieldType = "Textbox"},
                new BventField {DisplayName = "CertificateNo".GetAttendeeFieldDisplayName(), FieldName = "CertificateNo", FieldType = "Textbox"},
                new BventField {DisplayName = "Mobile".GetAttendeeFieldDisplayName(), FieldName = "Mobile" ,FieldType = "Textbox"},
                new BventField {DisplayName = "Position".GetAttendeeFieldDisplayName(), FieldName = "Position" ,FieldType = "Textbox"},
                new BventField {DisplayName = "AttendeeTypeId".GetAttendeeFieldDisplayName(), FieldName = "AttendeeTypeId"},
                new BventField {DisplayName = "CheckinStatus".GetAttendeeFieldDisplayName(), FieldName = "CheckinStatus"},
                new BventField {DisplayName = "CheckinCode".GetAttendeeFieldDisplayName(), FieldName = "CheckinCode" ,FieldType = "Textbox"},
                new BventField {DisplayName = "AttendeeRole".GetAttendeeFieldDisplayName(), FieldName = "AttendeeRole"},
                new BventField {DisplayName = "CreatedDate".GetAttendeeFieldDisplayName(), FieldName = "CreatedDate"},
                new BventField {DisplayName = "TicketName".GetAttendeeFieldDisplayName(), FieldName = "TicketName"},
                new BventField {DisplayName = "ReceptionStatus".GetAttendeeFieldDisplayName(), FieldName = "ReceptionStatus"},
                new BventField {DisplayName = "InvitationCode".GetAttendeeFieldDisplayName(), FieldName = "InvitationCode",FieldType = "Textbox"},
                new BventField {DisplayName = "DataSources".GetAttendeeFieldDisplayName(), FieldName = "DataSources",FieldType = "Textbox" },
                new BventField {DisplayName = "DistributionCode".GetAttendeeFieldDisplayName(), FieldName = "DistributionCode", DisableEdit = true },
                new BventField {DisplayName = "DistributionName".GetAttendeeFieldDisplayName(), FieldName = "DistributionName", DisableEdit = true },
                new BventField {DisplayName = "BelongAttendeeOrgName".GetAttendeeFieldDisplayName(), FieldName = "BelongAttendeeOrgName", DisableEdit = true },
                new BventField {DisplayName = "BackgroundReviewStatus".GetAttendeeFieldDisplayName(), FieldName = "BackgroundReviewStatus", DisableEdit = true },
                new BventField {DisplayName = "BventList".GetAttendeeFieldDisplayName(), FieldName = "BventList", DisableEdit = true },
                new BventField {DisplayName = "AttendeeOrganizationName".GetAttendeeFieldDisplayName(), FieldName = _prefixOfExhibitionFieldName + "Name", DisableEdit = true },
                new BventField {DisplayName = "AttendeeOrganizationBoothNumber".GetAttendeeFieldDisplayName(), FieldName = _prefixOfExhibitionFieldName + "OfflineBoothNumber", DisableEdit = true },
                new BventField {DisplayName = "BoothArea".GetExhibitorFieldDisplayName(), FieldName = _prefixOfExhibitionFieldName + "BoothArea", DisableEdit = true },
                new BventField {DisplayName = "AgencyName".GetExhibitorFieldDisplayName(), FieldName = _prefixOfExhibitionFieldName + "AgencyName", DisableEdit = true }
            };

            // Registration fields without a RegPathId are skipped entirely.
            if (regFields != null)
            {
                // One FieldName can appear once per registration path. The first unseen occurrence
                // is added as is. Later occurrences then find it and update its Need flag from the
                // attendee's own path entry. Example: "Hobby" for paths A and B with the attendee
                // on B: the A entry is added, then the B entry's IsNeeded sets or clears Need on
                // that added object.
                foreach (BventField f in regFields
                    .Where(r => !string.IsNullOrEmpty(r.RegPathId)))
                {
                    //默认显示所有已经设计的字段
                    var existField = list.FirstOrDefault(p => p.FieldName == f.FieldName);
                    if (existField != null)
                    {
                        //筛选在报名途径中需要的
                        var curPathField = regFields.FirstOrDefault(p => p.FieldName == f.FieldName && p.RegPathId == attendee.RegistrationPathId);
                        // If the attendee's path has no entry for this field, the existing flag is
                        // left unchanged.
                        if (curPathField != null)
                        {
                            // Sets or clears only the Need bit, keeping any other verification
                            // flags.
                            existField.OpenFunctionalVerification = curPathField.IsNeeded() ? existField.OpenFunctionalVerification | OpenFuncVerify.Need : existField.OpenFunctionalVerification & ~OpenFuncVerify.Need;
                        }
                    }
                    else
                    {
                        list.Add(f);
                    }
                }
            }


            // Reads the instance field assigned in the constructor, not a parameter.
            if (_exhibitorFields != null)
            {
                foreach (var exFiled in _exhibitorFields)
                {
                    // Exhibitor field "X" becomes "exhibition_X"; names already present, such as
                    // BoothArea or AgencyName, are skipped so the fixed definitions win.
                    string exfieldName = _prefixOfExhibitionFieldName + exFiled.FieldName;
                    if (list.FirstOrDefault(p => p.FieldName == exfieldName) == null)
                    {
                        // Added fields are display-only and keep the exhibitor field's display
                        // name and options.
                        list.Add(new BventField()
                        {
                            DisplayName = exFiled.DisplayName,
                            DisableEdit = true,
                            FieldName = exfieldName,
                            Options = exFiled.Options,
                        });
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// 获取格式化后的显示内容
        /// </summary>
        /// <param name="formatEditField"></param>
        /// <param name="showDisplayName"></param>
        /// <returns></returns>
        public async Task<FormatResult> GetFormattedLeftDisplayInfo(bool formatEditField = false, bool showDisplayName = true)
        {
            // The left template comes from the checkpoint; placeholders in it look like
            // "{FieldName}" or "[FieldName]".
            string displayText = _checkinPoint.LeftCheckinDisplay;

            // Badge-print checkpoints get three extra token lines appended to whatever template
            // was configured.
            if (_checkinPoint.Type == "BadgePrint")
            {
                if (_bvent != null && _bvent.MainBventId == "d3130000-8465-3eac-9c2a-08dd72734ef0")
                {
                    displayText += "\r\n                {exhibition_AgencyName}\r\n                {CertificateNo}\r\n                {ApplyCardRecipientInfo}";
                }
                else
                {
                    displayText += "\r\n                {exhibition_AgencyName}\r\n                {CertificateNo}\r\n                {ApplyCardRecipientInfo}";
                }

                // For two specific MainBventId values, the background-review and organization
                // tokens are placed before the template.
                if (_bvent != null && (_bvent.MainBventId == "26bc0000-39be-ca5a-772f-08dc15e83698" || _bvent.MainBventId == "daf90000-1ca1-127a-8d47-08dc3dc59e25"))
                {
                    displayText = "{BackgroundReviewStatus}\r\n                    {BelongAttendeeOrgName}\r\n                    " + displayText;
                }
            }
            // This check applies to every checkpoint type, not only badge printing, and appends
            // the registered-event list token.
            if (_bvent != null && (_bvent.MainBventId == "23680000-9b08-b61b-5401-08dc84915547" || _bvent.MainBventId == "25c90000-e667-5a91-07d2-08dd71b0171b"))
            {
                displayText += "\r\n                    {BventList}";
            }

            return await GetReplaceRealValueDisplayText(displayText, showDisplayName, formatEditField);
        }

        /// <summary>
        /// Uses the right template unchanged, with no extra tokens.
        /// </summary>
        public async Task<FormatResult> GetFormattedRightDisplayInfo(bool formatEditField = false, bool showDisplayName = true)
        {
            string displayText = _checkinPoint.RightCheckinDisplay;
            return await GetReplaceRealValueDisplayText(displayText, showDisplayName, formatEditField);
        }

        /// <summary>
        /// Hook for subclasses: returning true makes an edit token render the field's value instead
        /// of becoming an edit marker.
        /// </summary>
        protected virtual bool IsNotAllowEdit(BventField field)
        {
            return false;
        }

        #region -- 替换信息 --

        /// <summary>
        /// Returns the replaced text plus the fields shown and the edit markers created. Fields are
        /// processed in _fields order, and for each field value replacement runs before edit-marker
        /// creation.
        /// </summary>
        private async Task<FormatResult> GetReplaceRealValueDisplayText(string sourceText, bool showFieldDisplayName, bool formatEditField = false)
        {
            // Logs the raw template and the serialized attendee only when both exist.
            if (!string.IsNullOrWhiteSpace(sourceText) && _attendee != null)
            {
                Logger.Info<CheckinSuccessAttendeeFormater>("******签到后替换显示内容******");
                Logger.Info<CheckinSuccessAttendeeFormater>("替换内容：" + sourceText);
                Logger.Info<CheckinSuccessAttendeeFormater>("参会人信息：" + JsonConvert.SerializeObject(_attendee));
            }

            // The exhibitor is fetched only for exhibition-type events and only when the attendee
            // has an organization id.
            if (_bvent != null && _bvent.IndustryType == IndustryType.Exhibition.Code)
            {
                if (!string.IsNullOrWhiteSpace(_attendee.AttendeeOrganizationId))
                {
                    _exhibitor = await AttendeeModel.GetAttendeeExhibitorAsync(_bvent.Id, _attendee.AttendeeOrganizationId);
                }
            }
            string displayText = sourceText ?? "";
            Dictionary<string, BventField> editItems = new Dictionary<string, BventField>();
            List<Velraren.OnsiteClient.Entity.Aggregates.BventAggregate.BventField> displayFields = new List<BventField>();

            FormatResult result = new FormatResult { DisplayText = displayText, EditFields = editItems, DisplayFields = displayFields };


            // Counter shared by all fields in one call, so every edit marker key is unique within
            // the result.
            int editKeyIndex = 0;
            if (string.IsNullOrWhiteSpace(displayText))
            {
                return result;
            }
            foreach (var field in _fields)
            {
                string displayFormaterFieldName = "{" + field.FieldName + "}";
                string editFormaterFieldName = "[" + field.FieldName + "]";

                // Display-only fields are always listed, even when their token is absent from the
                // template.
                if (displayText.Contains(displayFormaterFieldName) || field.DisableEdit)
                {
                    displayFields.Add(field);
                }

                // For Avatar only the edit token is removed, so "{Avatar}" still renders as an
                // image below.
                if (field.FieldName == "Avatar")
                {
                    displayText = displayText.Replace(editFormaterFieldName, "");
                }
                else if (field.FieldName == "Signature" || field.FieldName == "BusinessCard"
                    || field.FieldType == "HrLine" || field.FieldType == "Hidden")
                {
                    // These fields are stripped in both token forms and never produce text.
                    displayText = displayText.Replace(displayFormaterFieldName, "").Replace(editFormaterFieldName, "");
                }

                //支持显示配置页面带出来的属性
                if (displayText.Contains(displayFormaterFieldName) || field.DisableEdit || (!formatEditField && displayText.Contains(editFormaterFieldName)))
                {
                    // Prefers the display token; if only the edit token exists, that one is
                    // replaced. Replacing a token that is absent changes nothing.
                    string currentFormatTest = displayText.Contains(displayFormaterFieldName) ? displayFormaterFieldName : editFormaterFieldName;
                    //附件部分支持图片格式的展示
                    if (field.FieldName == "Avatar" || field.FieldType == "UploadButton" || field.FieldType == "Signature")
                    {
                        //需要图片的地址
                        string imgPath = (await GetDisplayValue(field))?.ToString();
                        // The image path follows a fixed marker string and ends with a line break,
                        // e.g. marker + "a.png" + "\r\n".
                        string imgReplace = "$!@#%_ImagePlaceholder_%#@!$" + imgPath + "\r\n";
                        if (showFieldDisplayName)
                        {
                            imgReplace = field.DisplayName + "：" + imgReplace;
                        }
                        displayText = displayText.Replace(currentFormatTest, imgReplace);
                    }
                    else if (field.FieldName == "ApplyCardRecipientInfo")
                    {
                        // With no recipient info the token becomes empty. With info but a blank
                        // RecipientNumber, only the number label line is produced.
                        string applyReceivingInfo = "";
                        if (_attendee != null && _attendee.ApplyCardRecipientInfo != null)
                        {
                            applyReceivingInfo = "领证单号：" + _attendee.ApplyCardRecipientInfo.RecipientNumber;
                            if (!string.IsNullOrWhiteSpace(_attendee.ApplyCardRecipientInfo.RecipientNumber))
                            {
                                // Extra lines depend on the collection method: self pickup adds
                                // container details, express delivery adds shipping details.
                                // Recipient name, mobile and time are added in either case.
                                if (_attendee.ApplyCardRecipientInfo.CollectionMethod
                                        == CollectionMethods.SelfPickup.Code)
                                {
                                    applyReceivingInfo += "\r\n                            领证方式：" + CollectionMethods.SelfPickup.Name
                                        + "\r\n                            入柜状态：" + (_attendee.ApplyCardRecipientInfo.ContainerStatus == "Entered" ? "已入柜" : "未入柜")
                                        + "\r\n                            柜号：" + _attendee.ApplyCardRecipientInfo.ContainerNumber
                                        + "\r\n                            入柜时间：" + _attendee.ApplyCardRecipientInfo.ContainerTime;
                                }
                                else if (_attendee.ApplyCardRecipientInfo.CollectionMethod
                                        == CollectionMethods.ExpressDelivery.Code)
                                {
                                    applyReceivingInfo += "\r\n                            领证方式：" + CollectionMethods.ExpressDelivery.Name
                                        + "\r\n                            快递单号：" + _attendee.ApplyCardRecipientInfo.ExpressNumber
                                        + "\r\n                            邮寄状态：" + (_attendee.ApplyCardRecipientInfo.ExpressStatus == "Sent" ? "已邮寄" : "未邮寄")
                                        + "\r\n                            领证人地址：" + _attendee.GetFullExpressAddress(true);
                                }

                                applyReceivingInfo += "\r\n                            领证人：" + _attendee.ApplyCardRecipientInfo.RecipientName
                                    + "\r\n                            领证人手机：" + _attendee.ApplyCardRecipientInfo.RecipientMobile
                                    + "\r\n                            领取时间：" + _attendee.ApplyCardRecipientInfo.RecipientReceivingTime;
                            }
                        }
                        displayText = displayText.Replace(currentFormatTest, applyReceivingInfo);
                    }
                    else if (field.FieldName == "BackgroundReviewStatus")
                    {
                        string backgroundReviewStatus = "背审状态：" + _attendee.GetAttendee110AuditStr();
                        displayText = displayText.Replace(currentFormatTest, backgroundReviewStatus);
                    }
                    else if (field.FieldName == "BventList")
                    {
                        // Only entries with Status "6" whose BventId matches a sub-event in the
                        // settings are listed. Numbering counts only matches: with entries A, B, C
                        // where B has no match, the output is "1 : A" and "2 : C".
                        string _bventList = "报名的会议：";
                        int index = 1;
                        if (_attendee.BventList != null && _attendee.BventList.Any())
                        {
                            for (int i = 0; i < _attendee.BventList.Count; i++)
                            {
                                var displayStr = ClientRuntimes.Settings.SubBventList?.FirstOrDefault(x => x.Id == _attendee.BventList[i].BventId && _attendee.BventList[i].Status == "6")?.Title;
                                if (!string.IsNullOrWhiteSpace(displayStr))
                                {
                                    _bventList += string.Format("\r\n                                                      {0} : {1}", index, displayStr);
                                    index++;
                                }
                            }
                        }
                        displayText = displayText.Replace(currentFormatTest, _bventList);
                    }
                    else
                    {
                        // General path: the value comes from GetDisplayValue, rendered as
                        // "DisplayName：value" or just the value.
                        var v = await GetDisplayValue(field);
                        string valueStr = v?.ToString();

                        if (field.FieldName == "PurchaseIntention")
                        {
                            // Purchase intention is rebuilt into a readable path using ">" between
                            // levels and " | " between entries.
                            valueStr = await AttendeeModel.GetPurchaseIntentionFriendlyPath(v, ">", " | ");
                        }

                        if (showFieldDisplayName)
                        {
                            displayText = displayText.Replace(currentFormatTest, $"{field.DisplayName}：{valueStr}");
                        }
                        else
                        {
                            displayText = displayText.Replace(currentFormatTest, $"{valueStr}");
                        }
                    }
                }

                // Edit markers are produced only when requested, only for editable fields, and
                // only if the edit token remains after value replacement.
                if (formatEditField && displayText.Contains(editFormaterFieldName) && !field.DisableEdit)
                {
                    if (IsNotAllowEdit(field))
                    {
                        // Result is interpolated directly into the text below.
                        var attendeeFieldValue = GetDisplayValue(field);
                        if (showFieldDisplayName)
                        {
                            displayText = displayText.Replace(editFormaterFieldName, $"{field.DisplayName}：{attendeeFieldValue}");
                        }
                        else
                        {
                            displayText = displayText.Replace(editFormaterFieldName, $"{attendeeFieldValue}");
                        }
                    }
                    else
                    {
                        //存在不确定的情况 字段标识和值 是一样的只能以此种方式获取 “[Industry]备注信息[Industry]” 
                        int keyIndex = displayText.IndexOf(editFormaterFieldName, StringComparison.OrdinalIgnoreCase);
                        while (keyIndex > -1)
                        {
                            string before = keyIndex > 0 ? displayText.Substring(0, keyIndex) : "";
                            string after = keyIndex + editFormaterFieldName.Length < displayText.Length ? displayText.Substring(keyIndex + editFormaterFieldName.Length, displayText.Length - keyIndex - editFormaterFieldName.Length) : "";
                            // The marker is wrapped in line breaks in the text, but its dictionary
                            // key is the trimmed form, e.g. "…_1".
                            string key = "\r\n__~!@_$%^__%&_" + (++editKeyIndex).ToString() + "\r\n";
                            editItems.Add(key.Trim(), field);
                            displayText = before + key + after;
                            // Searches again after each replacement; the loop ends once no
                            // occurrence remains, ignoring case.
                            keyIndex = displayText.IndexOf(editFormaterFieldName, StringComparison.OrdinalIgnoreCase);
                        }
                    }
                }
            }
            Logger.Info<CheckinSuccessAttendeeFormater>("替换后显示内容：" + displayText);
            Logger.Info<CheckinSuccessAttendeeFormater>("******签到后替换显示内容End******");
            result.DisplayText = displayText;
            return result;
        }
        /// <summary>
        /// Exhibition-prefixed fields read from the loaded exhibitor, or return "" when none was
        /// loaded. All other fields read from the attendee and are formatted by type.
        /// </summary>
        private async Task<object> GetDisplayValue(BventField field)
        {
            if (IsExhibitionField(field.FieldName))
            {
                if (_exhibitor != null)
                {
                    string originalFieldName = field.FieldName;
                    // Temporarily strips the prefix on the shared field object so the exhibitor
                    // lookup sees its own name. The finally block restores the name even if the
                    // lookup throws.
                    field.FieldName = field.FieldName.Replace(_prefixOfExhibitionFieldName, "");
                    try
                    {
                        return _exhibitor.GetExhibitorFieldValue(field);
                    }
                    finally
                    {
                        field.FieldName = originalFieldName;
                    }
                }
                else
                {
                    return "";
                }
            }
            else
            {
                object fieldValue = _attendee.GetAttendeeFieldValue(field, true);
                // Boolean-typed fields render as "是" or "否" instead of True/False.
                if (FieldDataType.ConvertDataType(field.FieldType) == FieldDataType.Bool)
                {
                    fieldValue = (bool)fieldValue ? "是" : "否";
                }
                else
                {
                    fieldValue = _attendee.GetFormatedFieldValue(field, fieldValue, true);
                    // For upload fields, the stored value is looked up through the model. When
                    // info is found, the shown text is file name plus extension.
                    if (field.FieldType == "UploadFile" && fieldValue != null)
                    {
                        string downld = fieldValue.ToString();
                        UploadAvatarResponse resp = AttendeeModel.GetFileInfo(downld);
                        if (resp != null)
                        {
                            fieldValue = resp.FileName + resp.Extension;
                        }
                    }
                    // Checkbox values lose quotes, brackets and line breaks, e.g. ["A","B"]
                    // becomes A,B.
                    if (field.FieldType == "Checkbox" && !string.IsNullOrWhiteSpace(string.Format("{0}", fieldValue)))
                    {
                        return string.Format("{0}", fieldValue).Replace("\"", "").Replace("[", "").Replace("]", "")
                            .Replace("\r\n", "").Replace("\r", "").Replace("\n", "");
                    }
                }

                return fieldValue;
            }
        }


        /// <summary>
        /// 是否是展商字段
        /// </summary>
        /// <param name="fieldNameOrDisplayName"></param>
        /// <returns></returns>
        public static bool IsExhibitionField(string fieldNameOrDisplayName)
        {
            // True when the name starts with either the display-name prefix or the field-name
            // prefix.
            return fieldNameOrDisplayName.StartsWith(_prefixOfExhibitionFieldDisplayName) || fieldNameOrDisplayName.StartsWith(_prefixOfExhibitionFieldName);
        }

        #endregion
    }

    /// <summary>
    /// 格式化结果
    /// </summary>
    public class FormatResult
    {
        /// <summary>
        /// 结果
        /// </summary>
        public string DisplayText { get; set; }
        /// <summary>
        /// 编辑字段
        /// </summary>
        public Dictionary<string, Velraren.OnsiteClient.Entity.Aggregates.BventAggregate.BventField> EditFields { get; set; }
        /// <summary>
        /// 显示字段
        /// </summary>
        public List<Velraren.OnsiteClient.Entity.Aggregates.BventAggregate.BventField> DisplayFields { get; set; }
    }
}
