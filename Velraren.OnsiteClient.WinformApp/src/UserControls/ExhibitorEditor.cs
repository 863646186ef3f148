/*
 * Builds one Windows Forms input control for a single event field and moves values between that
 * control and an Exhibitor record. The constructor picks the control kind from the field's
 * FieldType string through CreateEditor. The same FieldType switch is repeated in GetValue and
 * SetControlValue, so a new field type must be added to all three for a value to round-trip.
 * GetValue reads the control into a string, bool, decimal or formatted date string, and the typed
 * getters build on GetStringValue and reject fields of another type. SetValue pushes a raw value,
 * or an Exhibitor's field value, back into the control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Newtonsoft.Json;
using Logger = Velraren.OnsiteClient.Infrastructure.Logger;

namespace Velraren.OnsiteClient.WinformApp.UserControls
{
    /// <summary>
    /// 创建一个编辑器
    /// </summary>
    public class ExhibitorEditor
    {
        /// <summary>
        /// Size applied by InitControl to each created control before a factory adjusts it. The
        /// constructor forces both values to be positive.
        /// </summary>
        private readonly int _controlWidth;
        private readonly int _controlHeight;
        private readonly BventField _field;
        /// <summary>
        /// Zero margin given to each control so no spacing is added around it in its container.
        /// </summary>
        private readonly Padding _fillPadding = new Padding(0);
        /// <summary>
        /// When true, OnOff fields use a 是/否 single-select instead of a CheckBox. GetValue and
        /// SetControlValue branch on this same flag, so it must stay as it was when the editor was
        /// built.
        /// </summary>
        private readonly bool _useComboBoxDisplayBoolType;

        public ExhibitorEditor(BventField field, int width, int height, bool useComboBoxDisplayBoolType = false)
        {
            Id = Guid.NewGuid();
            _field = field ?? throw new ArgumentNullException(nameof(field));
            // Non-positive sizes fall back to 100 pixels, so width 0 with height 30 gives a 100 x
            // 30 control.
            if (width <= 0)
            {
                _controlWidth = 100;
            }
            else
            {
                _controlWidth = width;
            }
            if (height <= 0)
            {
                _controlHeight = 100;
            }
            else
            {
                _controlHeight = height;
            }
            _useComboBoxDisplayBoolType = useComboBoxDisplayBoolType;
            // Runs last because it reads the field, the size and the flag assigned above.
            CreateEditor();
        }

        /// <summary>
        /// A new random identifier per instance, unrelated to the field itself.
        /// </summary>
        public Guid Id { get; private set; }

        public Control Editor { get; private set; }

        public Type EditorType => Editor.GetType();

        /// <summary>
        /// Declared value type chosen together with the control in CreateEditor. It is string
        /// unless the switch picks bool, DateTime or decimal.
        /// </summary>
        public Type ValueType { get; private set; }

        private void CreateEditor()
        {
            Control ctrl;
            var valType = typeof(string);
            // Field types not listed fall through to a single-line TextBox, the same as Textbox,
            // Textarea and RichText, because CreateTextbox is called without the multiline flag.
            switch (_field.FieldType)
            {
                case "Radio":
                    ctrl = CreateSingleSelect(_field);
                    break;
                case "Checkbox":
                    ctrl = CreateMultiSelect(_field);
                    break;
                case "OnOff":
                    ctrl = CreateBool(_field);
                    valType = typeof(bool);
                    break;
                case "Select":
                case "AttendeeType":
                    ctrl = CreateSelect(_field);
                    break;
                case "Textarea":
                case "RichText":
                case "Textbox":
                    ctrl = CreateTextbox(_field);
                    break;
                case "DateTime":
                case "Date":
                case "Time":
                    ctrl = CreateDateTime(_field);
                    valType = typeof(DateTime);
                    break;
                case "Decimal":
                case "Numeric":
                    ctrl = CreateNumeric(_field);
                    valType = typeof(decimal);
                    break;
                case "UploadButton":
                    ctrl = CreateUploadImageControl(_field);
                    break;
                case "CascadingMenu":
                    ctrl = CreateCascadingComboBox(_field);
                    break;
                default:
                    ctrl = CreateTextbox(_field);
                    break;
            }
            Editor = ctrl;
            ValueType = valType;
        }

        /// <summary>
        /// Applies the shared name, size, layout, colour and a 14-pixel font. Storing the field in
        /// Tag lets code that holds only the control find its field, and Name follows FieldName.
        /// </summary>
        private void InitControl(Control ctrl, BventField field)
        {
            ctrl.Name = field.FieldName;
            ctrl.Size = new Size(_controlWidth, _controlHeight);
            ctrl.Anchor = AnchorStyles.None;
            ctrl.Margin = _fillPadding;
            ctrl.ForeColor = Color.Black;
            ctrl.Font = new Font("微软雅黑", 14, FontStyle.Regular, GraphicsUnit.Pixel);
            ctrl.Tag = field;
        }

        private ComboBoxEx CreateSelect(BventField field)
        {
            var cb = new ComboBoxEx();
            InitControl(cb, field);
            // Shrinks the control by one pixel after InitControl has applied the shared height.
            cb.Height -= 1;
            cb.DropDownHeight = 140;
            cb.DropDownStyle = ComboBoxStyle.DropDownList;
            cb.FormattingEnabled = true;
            // With IntegralHeight off, the 140-pixel DropDownHeight is used as set rather than
            // rounded to whole items.
            cb.IntegralHeight = false;
            cb.MaxDropDownItems = 100;
            var options = field.GetFieldOptions();
            // Display and value members are both OptionDescribe, so SelectedValue is the option's
            // description text, which is what SetControlValue matches against.
            cb.DisplayMember = "OptionDescribe";
            cb.ValueMember = "OptionDescribe";
            cb.DataSource = options;
            return cb;
        }

        /// <summary>
        /// Extra options are added as plain items, but only for fields outside the attendee-status
        /// list below. CreateBool passes the 是/否 pair this way.
        /// </summary>
        private ComboBox CreateSingleSelect(BventField field, params object[] options)
        {
            var cb = new ComboBoxEx();
            InitControl(cb, field);
            cb.Height -= 1;
            cb.DropDownStyle = ComboBoxStyle.DropDownList;
            cb.DropDownHeight = 140;
            cb.DrawMode = DrawMode.OwnerDrawVariable;

            // Known attendee fields bind to fixed enumeration lists that show Name and use Code as
            // the selected value. Gender lists its four values explicitly, and the rest come from
            // BaseEnumerationV2.GetAll.
            if (field.FieldName == nameof(Attendee.Gender))
            {
                var items = new[] { Gender.Empty, Gender.Male, Gender.Female, Gender.Other };
                cb.DisplayMember = "Name";
                cb.ValueMember = "Code";
                cb.DataSource = items;
            }
            else if (field.FieldName == nameof(Attendee.CheckinStatus))
            {
                var items = Entity.Aggregates.BaseEnumerationV2.GetAll<Entity.Aggregates.DeliveryAggregate.CheckinStatus>().ToArray();
                cb.DisplayMember = "Name";
                cb.ValueMember = "Code";
                cb.DataSource = items;
            }
            else if (field.FieldName == nameof(Attendee.ReceptionStatus))
            {
                var items = Entity.Aggregates.BaseEnumerationV2.GetAll<ReceptionStatus>().ToArray();
                cb.DisplayMember = "Name";
                cb.ValueMember = "Code";
                cb.DataSource = items;
            }
            else if (field.FieldName == nameof(Attendee.PayStatus))
            {
                var items = Entity.Aggregates.BaseEnumerationV2.GetAll<PayStatus>().ToArray();
                cb.DisplayMember = "Name";
                cb.ValueMember = "Code";
                cb.DataSource = items;
            }
            else if (field.FieldName == nameof(Attendee.AuditStatus))
            {
                var items = Entity.Aggregates.BaseEnumerationV2.GetAll<AuditStatus>().ToArray();
                cb.DisplayMember = "Name";
                cb.ValueMember = "Code";
                cb.DataSource = items;
            }
            else if (field.FieldName == nameof(Attendee.DataSources))
            {
                var items = Entity.Aggregates.BaseEnumerationV2.GetAll<DataSource>().ToArray();
                cb.DisplayMember = "Name";
                cb.ValueMember = "Code";
                cb.DataSource = items;
            }
            else
            {
                // Plain items leave DataSource unset, so GetComboBoxExValue falls back to
                // SelectedItem.
                if (options != null && options.Length > 0)
                {
                    cb.Items.AddRange(options);
                }
                else
                {
                    // No ValueMember is set here, so SelectedValue is the whole option object
                    // rather than its description.
                    var fieldOptions = field.GetFieldOptions();
                    cb.DisplayMember = "OptionDescribe";
                    cb.DataSource = fieldOptions;
                }
            }
            return cb;
        }

        private CheckBoxComboBox CreateMultiSelect(BventField field)
        {
            var cb = new CheckBoxComboBox();
            InitControl(cb, field);
            cb.DropDownStyle = ComboBoxStyle.DropDownList;
            cb.DropDownHeight = 140;
            cb.Height -= 1;
            var options = field.GetFieldOptions();
            // Only description strings are added, so the checked items' Text is what
            // GetCheckBoxComboBoxValue joins and what SetControlValue matches.
            foreach (var item in options)
            {
                cb.Items.Add(item.OptionDescribe);
            }
            return cb;
        }

        private Control CreateBool(BventField field)
        {
            // The combo variant has no DataSource, which is why the OnOff branch of
            // SetControlValue falls back to SelectedItem.
            if (_useComboBoxDisplayBoolType)
            {
                return CreateSingleSelect(field, "是", "否");
            }
            var chk = new CheckBox();
            InitControl(chk, field);
            chk.FlatStyle = FlatStyle.Flat;
            chk.FlatAppearance.BorderSize = 0;
            chk.FlatAppearance.MouseDownBackColor = Color.White;
            chk.FlatAppearance.MouseOverBackColor = Color.White;
            return chk;
        }

        private TextBox CreateTextbox(BventField field, bool isMultiline = false)
        {
            var tb = new TextBox();
            InitControl(tb, field);
            tb.TabIndex = 0;
            tb.Multiline = isMultiline;
            tb.BorderStyle = BorderStyle.FixedSingle;
            // The code and email checks lower-case the name first, so a field named PostCode or
            // WorkEmail also gets IME switched off.
            if (field.FieldName == nameof(Attendee.Mobile) || field.FieldName == nameof(Attendee.AlternateMobile) || tb.Name.ToLower().Contains("code") || tb.Name.ToLower().Contains("email"))
            {
                //手机号输入英文状态
                tb.ImeMode = ImeMode.Off;
            }
            else
            {
                tb.ImeMode = ImeMode.NoControl;
            }
            return tb;
        }

        private DateTimePicker CreateDateTime(BventField field)
        {
            var dt = new CanClearDateTimePicker();
            InitControl(dt, field);
            dt.TabIndex = 0;
            dt.Format = DateTimePickerFormat.Custom;
            // Date shows the day only, Time shows the clock only, and DateTime, the remaining
            // case, shows both.
            dt.CustomFormat = field.FieldType == "Date" ? "yyyy-MM-dd" : (field.FieldType == "Time" ? "HH:mm:ss": "yyyy-MM-dd HH:mm:ss");
            return dt;
        }

        private NumericUpDown CreateNumeric(BventField field)
        {
            var nd = new NumericUpDown();
            InitControl(nd, field);
            nd.TabIndex = 0;
            // Value is set to 1 while the default range still holds. The range is then widened to
            // the whole decimal span so any stored number fits.
            nd.Value = decimal.One;
            nd.Minimum = decimal.MinValue;
            nd.Maximum = decimal.MaxValue;
            return nd;
        }

        private Control CreateUploadImageControl(BventField field)
        {
            return null;
        }

        private CascadingComboBox CreateCascadingComboBox(BventField field)
        {
            var pathFieldOptions = new List<RegPathFieldsOption>();
            // Options holds a JSON list of RegPathFieldsOption. Empty text, or text that throws
            // while parsing, leaves the empty list in place, and the error is only logged.
            if (!string.IsNullOrEmpty(_field.Options))
            {
                try
                {
                    pathFieldOptions = JsonConvert.DeserializeObject<List<RegPathFieldsOption>>(_field.Options);
                }
                catch (Exception e)
                {
                    Logger.Error(e);
                }
            }
            var ccb = new CascadingComboBox(pathFieldOptions);
            InitControl(ccb, field);
            // A fixed height of 30 overrides the height set by InitControl.
            ccb.Height = 30;
            return ccb;
        }

        private PictureBox CreatePictureControl(BventField field)
        {
            return new PictureBox
            {
                Margin = _fillPadding,
                Name = field.FieldName,
                Tag = field,
                Width = 95,
                Height = 95,
                BackgroundImageLayout = ImageLayout.Zoom,
                BorderStyle = BorderStyle.FixedSingle
            };
        }

        /// <summary>
        /// Reads the current control state, with the cast chosen by FieldType. Each cast assumes
        /// the control CreateEditor built for the same field type, so the two switches must agree.
        /// </summary>
        public object GetValue()
        {
            object val = null;
            switch (_field.FieldType)
            {
                case "Select":
                case "Radio":
                case "AttendeeType":
                    val = GetComboBoxExValue((ComboBox)Editor, _field);
                    break;
                case "Checkbox":
                    val = GetCheckBoxComboBoxValue((CheckBoxComboBox)Editor, _field);
                    break;
                case "DateTime":
                case "Date":
                case "Time":
                    var dateTimePicker = (CanClearDateTimePicker)Editor;
                    if (!dateTimePicker.Value.IsNull())
                    {
                        DateTime newDt;
                        if (_field.FieldType == "Date")
                        {
                            newDt = dateTimePicker.Value.Date;
                        }
                        else if (_field.FieldType == "Time")
                        {
                            // Time keeps only hour, minute and second on the fixed day given here,
                            // so 14:05:09.250 is stored as 14:05:09.
                            newDt = new DateTime(1900, 1, 1, dateTimePicker.Value.Hour, dateTimePicker.Value.Minute, dateTimePicker.Value.Second);
                        }
                        else
                        {
                            // DateTime drops the milliseconds, so 10:20:30.456 becomes 10:20:30
                            // before formatting.
                            newDt = dateTimePicker.Value.AddMilliseconds(dateTimePicker.Value.Millisecond * -1);
                        }
                        // All three kinds return the same text layout, so a Date field yields a
                        // midnight time part.
                        val = newDt.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        val = null;
                    }
                    break;
                case "Decimal":
                case "Numeric":
                    val = ((NumericUpDown)Editor).Value;
                    break;
                case "OnOff":
                    if (_useComboBoxDisplayBoolType)
                    {
                        var cb = (ComboBox)Editor;
                        // True only when the selected item reads 是. No selection, or 否, gives
                        // false.
                        val = cb.SelectedItem != null && cb.SelectedItem.ToString() == "是";
                    }
                    else
                    {
                        val = ((CheckBox)Editor).Checked;
                    }
                    break;
                case "CascadingMenu":
                    val = ((CascadingComboBox)Editor).Value;
                    break;
                default:
                    val = ((TextBox)Editor).Text;
                    break;
            }
            return val;
        }

        /// <summary>
        /// Joins the checked item texts with '|' in list order and removes the trailing bar. With A
        /// and C checked the result is A|C, and with none checked it is an empty string.
        /// </summary>
        public static string GetCheckBoxComboBoxValue(CheckBoxComboBox cbGroup, BventField field)
        {
            StringBuilder sb = new StringBuilder();
            var selectValues = new List<string>();
            foreach (CheckBoxComboBoxItem item in cbGroup.CheckBoxItems)
            {
                if (item.Checked)
                {
                    sb.Append(item.Text + "|");
                    selectValues.Add(item.Text);
                }
            }
            if (sb.Length > 0) sb.Length -= 1;
            return sb.ToString();
        }

        public static object GetComboBoxExValue(ComboBox cb, BventField field)
        {
            // SelectedValue serves data-bound lists. Plain-item lists have no SelectedValue, so
            // the selected item itself is used.
            var val = cb.SelectedValue ?? cb.SelectedItem;
            return val.GetFieldOptionValue();
        }

        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public string GetStringValue()
        {
            // string.Format renders a null value as an empty string, so a cleared date picker
            // gives empty text.
            return string.Format("{0}", GetValue());
        }

        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public DateTime? GetDateTimeValue()
        {
            // Passes only when FieldType is exactly DateTime. GetValue's formatted date text is
            // parsed back with TryParse, and empty or unparsable text gives null.
            if (_field.FieldType != nameof(DateTime))
            {
                throw new InvalidCastException("不能转换为时间类型！");
            }
            DateTime dt;
            if (DateTime.TryParse(GetStringValue(), out dt))
            {
                return dt;
            }
            return null;
        }

        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public decimal GetDecimalValue()
        {
            // Accepts Decimal or Numeric. The NumericUpDown value is formatted and parsed with the
            // current culture, and unparsable text yields 0.
            if (_field.FieldType != nameof(Decimal) && _field.FieldType != "Numeric")
            {
                throw new InvalidCastException("不能转换为数值类型！");
            }
            decimal val;
            if (decimal.TryParse(GetStringValue(), out val))
            {
                return val;
            }
            return 0;
        }

        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public bool GetBooleanValue()
        {
            if (_field.FieldType != "OnOff")
            {
                throw new InvalidCastException("不能转换为Boolean类型！");
            }
            // GetValue boxes a bool, which formats as True or False, the exact words bool.TryParse
            // accepts. Anything else gives false.
            if (bool.TryParse(GetStringValue(), out var isOk))
            {
                return isOk;
            }
            return false;
        }

        public void SetValue(object value)
        {
            // Wraps the raw value in a throwaway Exhibitor so both overloads share one path
            // through GetExhibitorFieldValue.
            var exhibitor = new Exhibitor();
            exhibitor.SetExhibitorFieldValue(_field, value);
            SetValue(exhibitor);
        }
        public void SetValue(Exhibitor exhibitor)
        {
            SetControlValue(exhibitor, _field, Editor);
        }

        /// <summary>
        /// Writes the field's value from the exhibitor into the control. Each branch tests the
        /// control's type with as or is and skips a control of the wrong type, except
        /// CascadingMenu, which casts directly.
        /// </summary>
        private void SetControlValue(Exhibitor exhibitor, BventField field, Control ctrl)
        {
            var value = exhibitor.GetExhibitorFieldValue(field);

            switch (field.FieldType)
            {
                case "Select":
                case "Radio":
                case "AttendeeType":
                    var cb = ctrl as ComboBoxEx;
                    if (cb != null)
                    {
                        // A null or empty value clears the selection and ends the method.
                        if (value == null || string.IsNullOrEmpty(value.ToString()))
                        {
                            cb.SelectedIndex = -1;
                            return;
                        }

                        // Lists bound to option objects are matched by description text, the same
                        // text CreateSelect uses as ValueMember.
                        var ops = cb.DataSource as List<RegPathFieldsOption>;
                        if (ops != null && ops.Any())
                        {
                            var select = ops.Find(x => x.OptionDescribe == value.ToString());
                            if (select == null)
                            {
                                TryShowOtherOption(field, cb, value.ToString(), false);
                                break;
                            }
                            cb.SelectedItem = select;
                            // If assigning the object did not select it, the description is tried
                            // as SelectedValue instead.
                            if (cb.SelectedItem == null)
                            {
                                cb.SelectedValue = select.OptionDescribe;
                            }
                            break;
                        }

                        // Other lists, whether enumeration-bound or plain items, try the raw value
                        // as the item first, then its text as SelectedValue.
                        cb.SelectedItem = value;
                        if (cb.SelectedItem != null && cb.SelectedValue != value)
                        {
                            cb.SelectedValue = value.ToString();
                        }

                        if (cb.SelectedItem == null)
                        {
                            TryShowOtherOption(field, cb, value.ToString(), false);
                            if (cb.SelectedItem != null)
                            {
                                cb.SelectedValue = value;
                            }
                        }
                    }
                    break;
                case "Checkbox":
                    var ccb = ctrl as CheckBoxComboBox;
                    if (ccb != null)
                    {
                        if (value != null && !string.IsNullOrEmpty(value.ToString()))
                        {
                            // Uses the same '|' separator that GetCheckBoxComboBoxValue writes, so
                            // A|C checks exactly items A and C and unchecks the rest. Matching is
                            // exact and case-sensitive.
                            var parts = value.ToString().Split('|');
                            foreach (CheckBoxComboBoxItem item in ccb.CheckBoxItems)
                            {
                                item.Checked = parts.Contains(item.Text);
                            }
                        }
                        else
                        {
                            foreach (CheckBoxComboBoxItem item in ccb.CheckBoxItems)
                            {
                                item.Checked = false;
                            }
                        }
                    }

                    break;
                case "DateTime":
                case "Date":
                case "Time":
                    var dtp = ctrl as CanClearDateTimePicker;
                    if (dtp != null)
                    {
                        // Only non-empty text that parses reaches the picker. Anything else
                        // unchecks it.
                        if (value != null && !string.IsNullOrEmpty(value.ToString()) && DateTime.TryParse(value.ToString(), out var datetimeValue) && !datetimeValue.IsNull())
                        {
                            // Values at or past the upper bound built here raise AppException,
                            // naming the field's display name, instead of being shown.
                            if (datetimeValue.IsNull() || datetimeValue >= new DateTime(2100, 1, 1))
                            {
                                throw new AppException($"[{field.DisplayName}]字段的时间值超出范围！");
                            }
                            dtp.Value = datetimeValue;
                        }
                        else
                        {
                            dtp.Checked = false;
                        }
                    }
                    break;
                case "Decimal":
                case "Numeric":
                    if (ctrl is NumericUpDown nud)
                    {
                        // An empty value becomes 0. Other text goes through decimal.Parse, which
                        // throws FormatException when the text is not a number.
                        if (value == null || string.IsNullOrEmpty(value.ToString()))
                        {
                            nud.Value = 0;
                            break;
                        }

                        nud.Value = decimal.Parse(value.ToString());
                    }
                    else
                    {
                        ctrl.Text = value?.ToString() ?? "";
                    }

                    break;
                case "OnOff":
                    var chk = ctrl as CheckBox;
                    if (chk != null)
                    {
                        // Only a boxed true checks the box. Null, false or the string True leave
                        // it unchecked.
                        chk.Checked = value is bool isChecked && isChecked;
                    }
                    else
                    {
                        var cbox = ctrl as ComboBox;
                        if (cbox != null)
                        {
                            if (value == null || string.IsNullOrEmpty(value.ToString()))
                            {
                                cbox.SelectedIndex = -1;
                                break;
                            }
                            string strVal = (bool)value ? "是" : "否";
                            // The 是/否 combo from CreateBool adds plain items and has no
                            // DataSource, so it takes the SelectedItem branch, where true selects
                            // 是.
                            var boolOps = cbox.DataSource as string[];
                            if (boolOps != null && boolOps.Length > 0)
                            {
                                cbox.SelectedIndex = boolOps.ToList().IndexOf(strVal);
                            }
                            else
                            {
                                cbox.SelectedItem = strVal;
                            }
                        }
                    }
                    break;
                case "CascadingMenu":
                    var c = (CascadingComboBox)ctrl;
                    // Null becomes an empty string.
                    c.Value = value?.ToString() ?? "";
                    break;
                case "UploadButton":
                    break;
                default:
                    var tb = ctrl as TextBox;
                    if (tb != null)
                    {
                        // Text fields show the exhibitor's formatted value rather than the raw
                        // one.
                        tb.Text = $"{exhibitor.GetFormatedFieldValue(field, value, false)}";
                    }
                    break;
            }
        }

        /// <summary>
        /// Adds a value that is missing from the list and selects it, but only when showOtherValue
        /// is true and option is not blank. A string[] source is rebuilt as a list with the option
        /// appended; otherwise the option is added as a plain item.
        /// </summary>
        private static void TryShowOtherOption(BventField field, ComboBox cb, string option, bool showOtherValue = false)
        {
            if (!option.IsNullOrWhiteSpace())
            {
                if (showOtherValue)
                {
                    var ops = cb.DataSource as string[];
                    if (ops != null && ops.Any())
                    {
                        var opList = ops.ToList();
                        opList.Add(option);
                        cb.DataSource = opList;
                        cb.SelectedIndex = opList.IndexOf(option);
                    }
                    else
                    {
                        cb.Items.Add(option);
                        cb.SelectedItem = option;
                    }
                }
            }
        }
    }
}
