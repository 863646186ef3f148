/*
 * Turns a check-in point's left or right display template into text for a checked-in exhibitor. In
 * the template, {Field} is replaced by the field's value. [Field] is either replaced by the value
 * or, when formatEditField is true, replaced by a unique numbered key that EditFields maps to the
 * field, so the caller can place an editor at that spot. The field list is the selected event's
 * exhibitor fields, read once at construction. Each value comes from GetDisplayValue, which turns
 * bools, uploaded files and checkbox lists into readable text. Image fields become a marker string
 * followed by their path.
 */
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Model.Interfaces;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Presenters
{
    public class CheckinSuccessOrganizationFormater
    {

        private readonly Exhibitor _organization;
        private Bvent _bvent;
        /// <summary>
        /// The constructor replaces this empty list with the event's ExhibitorFields, which can be
        /// null, so every later use guards against null.
        /// </summary>
        private readonly List<BventField> _fields = new List<BventField>();
        private readonly CheckinPoint _checkinPoint;

        private IAttendeeModel AttendeeModel { get; }

        /// <summary>
        /// Both prefixes are used only by IsExhibitionField.
        /// </summary>
        private static string _prefixOfExhibitionFieldName = "exhibition_";

        private static string _prefixOfExhibitionFieldDisplayName = "展商_";

        public CheckinSuccessOrganizationFormater(CheckinPoint checkinPoint, Exhibitor exhibitor)
        {
            _checkinPoint = checkinPoint;
            _organization = exhibitor;
            AttendeeModel = ModelContainer.GetComponent<IAttendeeModel>();
            // The event is read once here, so a later change of the selected event does not reach
            // this instance.
            _bvent = Settings.SelectedBvent;
            var fields = _bvent?.BventFields;
            // This stores the event's own list object, so the BusinessRemark entry added during
            // formatting goes into that same list.
            _fields = _bvent?.ExhibitorFields;
        }

        public async Task<FormatResult> GetFormattedLeftDisplayInfo(bool formatEditField = false, bool showDisplayName = true)
        {
            // The boolean arguments are passed in the private method's order, which is the reverse
            // of this method's parameter order.
            return await GetReplaceRealValueDisplayText(_checkinPoint.LeftCheckinDisplay, showDisplayName, formatEditField);
        }

        public async Task<FormatResult> GetFormattedRightDisplayInfo(bool formatEditField = false, bool showDisplayName = true)
        {
            return await GetReplaceRealValueDisplayText(_checkinPoint.RightCheckinDisplay, showDisplayName, formatEditField);
        }

        /// <summary>
        /// A subclass that returns true makes an editable [Field] render as its plain value instead
        /// of an edit key.
        /// </summary>
        protected virtual bool IsNotAllowEdit(BventField field)
        {
            return false;
        }
        /// <summary>
        /// 替换格式化显示字段的值，可编辑字段的待编辑内容替换为占位键并存入Dictionary
        /// </summary>
        /// <param name="formatEditField">是否格式化编辑信息</param>
        private async Task<FormatResult> GetReplaceRealValueDisplayText(string sourceText, bool showFieldDisplayName, bool formatEditField = false)
        {
            if (!string.IsNullOrWhiteSpace(sourceText) && _organization != null)
            {
                Logger.Info<CheckinSuccessAttendeeFormater>("******签到后替换显示内容******");
                Logger.Info<CheckinSuccessAttendeeFormater>("替换内容：" + sourceText);
                Logger.Info<CheckinSuccessAttendeeFormater>("组织信息：" + JsonConvert.SerializeObject(_organization));
            }
            // A null or blank template returns at once with the empty text and empty collections.
            var displayText = sourceText ?? "";
            var editItems = new Dictionary<string, BventField>();
            var displayFields = new List<BventField>();
            var result = new FormatResult { DisplayText = displayText, EditFields = editItems, DisplayFields = displayFields };
            int editKeyIndex = 0;
            if (string.IsNullOrWhiteSpace(displayText))
            {
                return result;
            }
            // A remark field is appended only when the event defines at least one exhibitor field
            // and none is named BusinessRemark.
            if (_fields != null && _fields.Any())
            {
                if (!_fields.Exists(x => x.FieldName == "BusinessRemark"))
                {
                    _fields.Add(new BventField { FieldName = "BusinessRemark", DisplayName = "备注", FieldType = "Textbox" });
                }



            }
            foreach (var field in _fields ?? new List<BventField>())
            {
                // For a field named CompanyName, the display token is {CompanyName} and the edit
                // token is [CompanyName].
                var fieldName = "{" + field.FieldName + "}";
                var editFormaterFieldName = "[" + field.FieldName + "]"; //可编辑字段的格式化Key
                // DisableEdit fields are listed as displayed even when neither token appears in
                // the template.
                if (displayText.Contains(fieldName) || field.DisableEdit)
                {
                    displayFields.Add(field);
                }
                // Avatar loses its [ ] form, so it can only appear through {Avatar}; the fields in
                // the next branch are removed in both forms and never render.
                if (field.FieldName == "Avatar")
                {
                    displayText = displayText.Replace(editFormaterFieldName, "");
                }
                else if (field.FieldName == "Signature" || field.FieldName == "BusinessCard" || field.FieldType == "HrLine" || field.FieldType == "Hidden")
                {
                    displayText = displayText.Replace(fieldName, "").Replace(editFormaterFieldName, "");
                }

                // Replace swaps every occurrence, and the { } form wins when both forms are
                // present, so any [ ] form is left for the edit step below.
                if (displayText.Contains(fieldName) || field.DisableEdit || (!formatEditField && displayText.Contains(editFormaterFieldName)))
                {
                    //显示值替换
                    if (field.FieldName == "Avatar" || field.FieldType == "UploadButton" || field.FieldType == "Signature")
                    {
                        string signImagePath = (await GetDisplayValue(field))?.ToString();
                        // The marker and the trailing line break let whatever reads the text
                        // recognise an image line; with labels shown, the display name comes
                        // before the marker.
                        string valueOfTemp = "$!@#%_ImagePlaceholder_%#@!$" + signImagePath + "\r\n";
                        if (showFieldDisplayName)
                        {
                            valueOfTemp = field.DisplayName + "：" + valueOfTemp;
                        }
                        displayText = displayText.Replace(displayText.Contains(fieldName) ? fieldName : editFormaterFieldName, valueOfTemp);
                    }
                    else
                    {
                        var value = await GetDisplayValue(field);
                        string fieldValue = (value)?.ToString();
                        if (field.FieldName == "PurchaseIntention")
                        {
                            // The raw value, not its string form, is passed to AttendeeModel,
                            // which builds the text using the separators '>' and ' | '.
                            fieldValue = await AttendeeModel.GetPurchaseIntentionFriendlyPath(value, ">", " | ");  //采购意向找下级
                        }
                        if (showFieldDisplayName)
                        {
                            displayText = displayText.Replace(displayText.Contains(fieldName) ? fieldName : editFormaterFieldName, $"{field.DisplayName}：{fieldValue}");
                        }
                        else
                        {
                            displayText = displayText.Replace(displayText.Contains(fieldName) ? fieldName : editFormaterFieldName, $"{fieldValue}");
                        }

                    }
                }
                // Edit keys are made only when an exact-case [Field] is still present after the
                // earlier replacements and the field is editable.
                if (formatEditField && displayText.Contains(editFormaterFieldName) && !field.DisableEdit)
                {

                    //扫描枪临时编辑值替换
                    if (IsNotAllowEdit(field))
                    {
                        // Here the value is inserted as GetDisplayValue returns it, with no image
                        // marker or PurchaseIntention conversion; continue skips the key loop.
                        var fieldValue = await GetDisplayValue(field);
                        if (showFieldDisplayName)
                        {
                            displayText = displayText.Replace(editFormaterFieldName, $"{field.DisplayName}：{fieldValue}");
                        }
                        else
                        {
                            displayText = displayText.Replace(editFormaterFieldName, $"{fieldValue}");
                        }

                        continue;
                    }


                    // The search ignores case, so once an exact-case match has let the loop start,
                    // other casings are replaced too. editKeyIndex counts across all fields: two
                    // [Phone] tokens followed by one [Email] give keys 1 and 2 for Phone and 3 for
                    // Email.
                    int index = displayText.IndexOf(editFormaterFieldName, System.StringComparison.OrdinalIgnoreCase);
                    while (index > -1)
                    {
                        var beforeValue = index > 0 ? displayText.Substring(0, index) : "";
                        var afterValue = (index + editFormaterFieldName.Length < displayText.Length) ? displayText.Substring(index + editFormaterFieldName.Length, displayText.Length - index - editFormaterFieldName.Length) : "";
                        editKeyIndex++;
                        // The key is wrapped in line breaks so it sits on its own line, but it is
                        // stored trimmed, so callers must trim before looking it up.
                        var keyOfTemp = "\r\n__~!@_$%^__%&_" + editKeyIndex + "\r\n";//特定值，防止在TXT中被替换掉
                        // Dictionary.Add throws on a duplicate key, but the counter rises before
                        // every add, so keys are unique within one call.
                        editItems.Add(keyOfTemp.Trim(), field);
                        displayText = beforeValue + keyOfTemp + afterValue;
                        index = displayText.IndexOf(editFormaterFieldName, System.StringComparison.OrdinalIgnoreCase);
                    }

                }
            }
            Logger.Info<CheckinSuccessAttendeeFormater>("替换后显示内容：" + displayText);
            Logger.Info<CheckinSuccessAttendeeFormater>("******签到后替换显示内容End******");
            result.DisplayText = displayText;
            return result;
        }

        private async Task<object> GetDisplayValue(BventField field)
        {
            object value = _organization.GetExhibitorFieldValue(field);
            // Bool fields require the stored value to be a boxed bool; the direct cast throws on
            // null or on any other type.
            if (FieldDataType.ConvertDataType(field.FieldType) == FieldDataType.Bool)
            {
                value = (bool)value ? "是" : "否";
            }
            else
            {
                value = _organization.GetFormatedFieldValue(field, value, true);
                // An uploaded file is shown as its name plus extension when AttendeeModel finds
                // its info; otherwise the stored path is kept.
                if (field.FieldType == "UploadFile" && value != null)
                {
                    string path = value.ToString();
                    UploadAvatarResponse fileInfo = AttendeeModel.GetFileInfo(path);
                    if (fileInfo != null)
                    {
                        value = fileInfo.FileName + fileInfo.Extension;
                    }
                }
                if (field.FieldType == "Checkbox" && !string.IsNullOrWhiteSpace($"{value}"))
                {
                    // Strips quotes, brackets and line breaks, so stored text ["A","B"] becomes
                    // A,B.
                    return $"{value}".Replace("\"", "").Replace("[", "").Replace("]", "").Replace("\r\n", "").Replace("\r", "").Replace("\n", "");//字符串
                }
            }

            return value;
        }



        public static bool IsExhibitionField(string fieldNameOrDisplayName)
        {
            // A null argument throws; otherwise either the display-name prefix or the field-name
            // prefix counts as a match.
            return fieldNameOrDisplayName.StartsWith(_prefixOfExhibitionFieldDisplayName) || fieldNameOrDisplayName.StartsWith(_prefixOfExhibitionFieldName);
        }
    }
}
