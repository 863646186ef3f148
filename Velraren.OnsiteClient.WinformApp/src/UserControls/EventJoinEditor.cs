/*
 * Turns one configurable registration field into a Windows Forms input control and converts values
 * between that control and an attendee record. The constructor fixes a size and calls
 * CreateEditor, which picks a builder by the field's type string and records the value type. Every
 * builder goes through InitControl, so the control carries the field's name and keeps the field in
 * Tag. GetValue reads back by the same type strings, the typed getters parse its string form, and
 * SetValue writes through an Attendee so the attendee's own field conversion is reused.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Newtonsoft.Json;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;

namespace Velraren.OnsiteClient.WinformApp.UserControls
{
    /// <summary>
    /// One instance wraps one field and its control; the field, size and bool display choice are
    /// fixed at construction, and the Editor built then is reused for every read and write.
    /// </summary>
    public class EventJoinEditor
    {
        private readonly Padding _fillPadding = new Padding(0);
        private readonly Int32 _controlWidth;
        private readonly Int32 _controlHeight;
        private readonly BventField _field;
        /// <summary>
        /// When true, OnOff fields show a two-item drop-down instead of a check box; GetValue tests
        /// the same flag and SetControlValue tests the editor's actual type, so both paths agree.
        /// </summary>
        private readonly Boolean _useComboBoxDisplayBoolType;

        public EventJoinEditor(BventField field,
            Int32 width,
            Int32 height,
            Boolean useComboBoxDisplayBoolType = false)
        {
            // A fresh Guid per editor, so two editors for the same field still differ.
            this.Id = Guid.NewGuid();

            if (field == null)
                throw new ArgumentNullException(nameof(field));
            // A non-positive size falls back to 100 pixels on that side; for example width 0 and
            // height 40 give a 100 by 40 control.
            if (width <= 0)
                _controlWidth = 100;
            else
                _controlWidth = width;

            if (height <= 0)
                _controlHeight = 100;
            else
                _controlHeight = height;

            this._field = field;
            _useComboBoxDisplayBoolType = useComboBoxDisplayBoolType;
            // Must run last, because the builders read _field and the size fields set above.
            this.CreateEditor();
        }

        public Guid Id { get; private set; }
        public Control Editor { get; private set; }
        public Type EditorType => Editor.GetType();
        /// <summary>
        /// String unless CreateEditor chose bool, DateTime or Decimal; list, multi-choice and
        /// cascading fields all report String.
        /// </summary>
        public Type ValueType { get; private set; }

        private void CreateEditor()
        {
            Control editor;
            Type valueType = typeof(String);

            // Type strings are matched exactly and case-sensitively; any unknown type, including
            // an empty one, gets a plain text box.
            switch (_field.FieldType)
            {
                case "Radio":
                    editor = CreateSingleSelect(_field);
                    break;
                case "Checkbox":
                    editor = CreateMultiSelect(_field);
                    break;
                case "OnOff":
                    editor = CreateBool(_field);
                    valueType = typeof(bool);
                    break;
                // Select and AttendeeType use the plain bound list, while Radio goes through
                // CreateSingleSelect, which also handles the built-in status fields.
                case "Select":
                case "AttendeeType":
                    editor = this.CreateSelect(_field);
                    break;
                case "Textarea":
                case "RichText":
                case "Textbox":
                    editor = CreateTextbox(_field);
                    break;
                case "DateTime":
                case "Date":
                case "Time":
                    editor = CreateDateTime(_field);
                    valueType = typeof(DateTime);
                    break;
                case "Decimal":
                case "Numeric":
                    editor = CreateNumeric(_field);
                    valueType = typeof(Decimal);
                    break;
                case "UploadButton":
                    editor = this.CreateUploadImageControl(_field);
                    break;
                case "CascadingMenu":
                    editor = this.CreateCascadingComboBox(_field);
                    break;
                default:
                    editor = CreateTextbox(_field);
                    break;
            }

            this.Editor = editor;
            this.ValueType = valueType;
        }

        /// <summary>
        /// Shared setup for every builder: the control is named after the field, sized to the
        /// constructor's width and height, and keeps the BventField in Tag so code holding only the
        /// control can reach its field. Builders adjust the height afterwards, so their later
        /// assignments win.
        /// </summary>
        private void InitControl(Control ctrl, BventField field)
        {
            ctrl.Name = field.FieldName;
            ctrl.Size = new Size(_controlWidth, _controlHeight);
            ctrl.Anchor = AnchorStyles.None;
            ctrl.Margin = this._fillPadding;
            ctrl.ForeColor = Color.Black;
            // The size is given in pixels, not points.
            ctrl.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            ctrl.Tag = field;
        }

        private ComboBoxEx CreateSelect(BventField field)
        {
            var combox = new ComboBoxEx();
            InitControl(combox, field);
            // Trims one pixel from the shared height, as the other drop-down builders do.
            combox.Height = combox.Height - 1;
            combox.DropDownHeight = 140;
            // DropDownList stops free typing, so the selection is always one of the bound options
            // or none.
            combox.DropDownStyle = ComboBoxStyle.DropDownList;
            combox.FormattingEnabled = true;
            // With IntegralHeight off, the fixed 140-pixel DropDownHeight is kept instead of being
            // resized to fit whole items.
            combox.IntegralHeight = false;
            combox.MaxDropDownItems = 100;
            var comboItems = field.GetFieldOptions();
            // Shows the option description but binds the option Code as SelectedValue, which
            // GetComboBoxExValue reads back.
            combox.DisplayMember = nameof(RegPathFieldsOption.OptionDescribe);
            combox.ValueMember = nameof(RegPathFieldsOption.Code);
            combox.DataSource = comboItems;
            return combox;
        }

        private RadioButton CreateSingleRadioGroup(BventField field)
        {
            RadioButton rdoBtn = new RadioButton();
            InitControl(rdoBtn, field);
            rdoBtn.Height = rdoBtn.Height - 1;
            var items = field.GetFieldOptions();

            return rdoBtn;
        }

        /// <summary>
        /// Builds the drop-down for Radio fields and for OnOff fields shown as a list. A few known
        /// field names bind to built-in status lists, bound by their Code member, instead of the
        /// field's options; otherwise explicit options are added as plain items, and only when none
        /// are passed are the field's own options bound.
        /// </summary>
        private ComboBox CreateSingleSelect(BventField field, params object[] options)
        {
            var combox = new ComboBoxEx();
            InitControl(combox, field);
            combox.Height = combox.Height - 1; ;
            combox.DropDownStyle = ComboBoxStyle.DropDownList;
            combox.DropDownHeight = 140;

            combox.DrawMode = DrawMode.OwnerDrawVariable;

            // Field names are matched exactly, and these branches ignore any options passed in.
            if (field.FieldName == "Gender")
            {
                var dataSources = new Gender[] { Gender.Empty, Gender.Male, Gender.Female, Gender.Other };
                combox.DisplayMember = "Name";
                combox.ValueMember = nameof(RegPathFieldsOption.Code);
                combox.DataSource = dataSources;
            }
            else if (field.FieldName == "CheckinStatus")
            {
                var dataSources = CheckinStatus.GetAll<CheckinStatus>().ToArray();
                combox.DisplayMember = "Name";
                combox.ValueMember = nameof(RegPathFieldsOption.Code);
                combox.DataSource = dataSources;
            }
            else if (field.FieldName == "ReceptionStatus")
            {
                var dataSources = ReceptionStatus.GetAll<ReceptionStatus>().ToArray();
                combox.DisplayMember = "Name";
                combox.ValueMember = nameof(RegPathFieldsOption.Code);
                combox.DataSource = dataSources;
            }
            else if (field.FieldName == "PayStatus")
            {
                var dataSources = PayStatus.GetAll<PayStatus>().ToArray();
                combox.DisplayMember = "Name";
                combox.ValueMember = nameof(RegPathFieldsOption.Code);
                combox.DataSource = dataSources;
            }
            else if (field.FieldName == "AuditStatus")
            {
                var dataSources = AuditStatus.GetAll<AuditStatus>().ToArray();
                combox.DisplayMember = "Name";
                combox.ValueMember = nameof(RegPathFieldsOption.Code);
                combox.DataSource = dataSources;
            }
            else if (field.FieldName == "DataSources")
            {
                var dataSources = DataSource.GetAll<DataSource>().ToArray();
                combox.DisplayMember = "Name";
                combox.ValueMember = nameof(RegPathFieldsOption.Code);
                combox.DataSource = dataSources;
            }
            else if (options != null && options.Length > 0)
            {
                combox.Items.AddRange(options);
            }
            else
            {
                var comboItems = field.GetFieldOptions();
                combox.DisplayMember = nameof(RegPathFieldsOption.OptionDescribe);
                combox.ValueMember = nameof(RegPathFieldsOption.Code);
                combox.DataSource = comboItems;
            }

            return combox;
        }

        /// <summary>
        /// Only the option descriptions are added, so checked state and the stored value are keyed
        /// by description text, not by option code.
        /// </summary>
        private CheckBoxComboBox CreateMultiSelect(BventField field)
        {
            //multiselect handle
            var combox = new CheckBoxComboBox();
            InitControl(combox, field);
            combox.DropDownStyle = ComboBoxStyle.DropDownList;
            combox.DropDownHeight = 140;
            combox.Height = combox.Height - 1;;
            var comboItems = field.GetFieldOptions();
            combox.DisplayMember = nameof(RegPathFieldsOption.OptionDescribe);
            foreach (var item in comboItems)
                combox.Items.Add(item.OptionDescribe);
            return combox;
        }

        private Control CreateBool(BventField field)
        {
            // With the flag set, the two strings passed become the list items; GetValue maps the
            // first one to true and anything else, including no selection, to false.
            if (_useComboBoxDisplayBoolType)
            {
                return this.CreateSingleSelect(field, "是", "否");
            }

            var checkbox = new CheckBox();
            InitControl(checkbox, field);
            // Flat style with white press and hover colours keeps the box background unchanged
            // while it is clicked.
            checkbox.FlatStyle = FlatStyle.Flat;
            checkbox.FlatAppearance.BorderSize = 0;
            checkbox.FlatAppearance.MouseDownBackColor = Color.White;
            checkbox.FlatAppearance.MouseOverBackColor = Color.White;

            return checkbox;
        }

        private TextBox CreateTextbox(BventField field, Boolean isMultiline = false)
        {
            var textbox = new TextBox();
            InitControl(textbox, field);
            textbox.TabIndex = 0;
            textbox.Multiline = isMultiline;
            textbox.BorderStyle = BorderStyle.None;

            // InitControl already set Name from FieldName, so the contains checks run on the
            // lowercased field name; a field named PostCode matches "code", for example. Turning
            // the IME off for phone, code and email fields makes typed keys go in directly rather
            // than through an input method, while other fields leave the IME as the user set it.
            if (field.FieldName == "Mobile"
                || field.FieldName == "AlternateMobile"
                || textbox.Name.ToLower().Contains("code")
                || textbox.Name.ToLower().Contains("email"))
            {
                textbox.ImeMode = ImeMode.Off;
            }
            else
            {
                textbox.ImeMode = ImeMode.NoControl;
            }
            return textbox;
        }

        private DateTimePicker CreateDateTime(BventField field)
        {
            var dateTimePicker = new CanClearDateTimePicker();
            InitControl(dateTimePicker, field);
            dateTimePicker.TabIndex = 0;
            dateTimePicker.Format = DateTimePickerFormat.Custom;
            // Date and Time each get their own format; DateTime shows both parts.
            dateTimePicker.CustomFormat = field.FieldType == "Date"
                ? "yyyy-MM-dd"
                : (field.FieldType == "Time"
                    ? "HH:mm:ss"
                    : "yyyy-MM-dd HH:mm:ss");

            return dateTimePicker;
        }

        private NumericUpDown CreateNumeric(BventField field)
        {
            var numericUpDown = new NumericUpDown();
            InitControl(numericUpDown, field);
            numericUpDown.TabIndex = 0;
            // Value is set while the default 0 to 100 range still holds; widening to the full
            // decimal range afterwards lets any stored number be shown.
            numericUpDown.Value = 1;
            numericUpDown.Minimum = decimal.MinValue;
            numericUpDown.Maximum = decimal.MaxValue;
            return numericUpDown;
        }

        private Control CreateUploadImageControl(BventField field)
        {
            return null;
        }

        private CascadingComboBox CreateCascadingComboBox(BventField field)
        {
            // Starts empty, so missing or unparsable Options still yield a working control with no
            // choices; a parse failure is only logged.
            List<RegPathFieldsOption> pathFieldOptions = new List<RegPathFieldsOption>();

            if (!string.IsNullOrEmpty(_field.Options))
            {
                try
                {
                    pathFieldOptions = JsonConvert.DeserializeObject<List<RegPathFieldsOption>>(_field.Options);
                }
                catch (Exception exp)
                {
                    Logger.Error(exp);
                }
            }

            var combox = new CascadingComboBox(pathFieldOptions);
            InitControl(combox, field);
            // Replaces the shared height from InitControl with a fixed 30 pixels.
            combox.Height = 30;
            return combox;
        }

        private PictureBox CreatePictureControl(BventField field)
        {
            var control = new PictureBox()
            {
                Margin = this._fillPadding,
                Name = field.FieldName,
                Tag = field,
                Width = 95,
                Height = 95,
                BackgroundImageLayout = ImageLayout.Zoom,
                BorderStyle = BorderStyle.FixedSingle
            };

            return control;
        }

        /// <summary>
        /// Reads the editor by the same type strings used in CreateEditor and casts Editor to the
        /// control type built for each, so the two switches must stay in step. The result is an
        /// option value for lists, a pipe-joined string for multi-choice, a formatted string or
        /// null for dates, a decimal, a bool, the cascading value, or the raw text.
        /// </summary>
        public Object GetValue()
        {
            Object val = null;
            switch (_field.FieldType)
            {
                case "Select":
                case "Radio":
                case "AttendeeType":
                    var cb = (ComboBox)this.Editor;
                    val = GetComboBoxExValue(cb, this._field);
                    break;
                case "Checkbox":
                    var cbGroup = (CheckBoxComboBox)this.Editor;
                    val = GetCheckBoxComboBoxValue(cbGroup, this._field);
                    break;
                case "DateTime":
                case "Date":
                case "Time":
                    var datetimePicker = (CanClearDateTimePicker)this.Editor;
                    if (!datetimePicker.Value.IsNull())
                    {
                        // For Date the time part is dropped, for Time the clock is moved onto 1
                        // January 1900, and for DateTime only the milliseconds are removed; a Time
                        // field picked at 14:05:30.250 gives "1900-01-01 14:05:30".
                        DateTime dateTimePickerVal =
                            _field.FieldType == "Date"
                            ? datetimePicker.Value.Date
                            : (_field.FieldType == "Time"
                                ? new DateTime(1900, 1, 1, datetimePicker.Value.Hour, datetimePicker.Value.Minute, datetimePicker.Value.Second)
                                : datetimePicker.Value.AddMilliseconds(datetimePicker.Value.Millisecond * -1));
                        // All three kinds return the same string layout, which GetDateTimeValue
                        // parses back.
                        val = dateTimePickerVal.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        val = null;
                    }

                    break;
                case "Decimal":
                case "Numeric":
                    val = ((NumericUpDown)this.Editor).Value;
                    break;
                case "OnOff":
                    if (_useComboBoxDisplayBoolType)
                    {
                        var combox = (ComboBox)this.Editor;
                        // No selection counts as false.
                        val = combox.SelectedItem != null ? combox.SelectedItem.ToString() == "是" : false;
                    }
                    else
                    {
                        val = ((CheckBox)this.Editor).Checked;
                    }
                    break;
                case "CascadingMenu":
                    val = ((CascadingComboBox)this.Editor).Value;
                    break;
                default:
                    //text or textarea
                    val = this.Editor.Text;
                    break;
            }

            return val;
        }

        /// <summary>
        /// Joins the text of the checked items with a pipe in list order and drops the final pipe;
        /// checked items A and C give "A|C", and no checked items give an empty string.
        /// </summary>
        public static string GetCheckBoxComboBoxValue(CheckBoxComboBox cbGroup, BventField field)
        {
            var val = new StringBuilder();
            var val2 = new List<string>();
            foreach (CheckBoxComboBoxItem item in cbGroup.CheckBoxItems)
            {
                if (item.Checked)
                {
                    val.Append($"{item.Text}|");
                    val2.Add(item.Text);
                }
            }
            if (val.Length > 0)
                val.Length--;
            
            return val.ToString();
        }

        public static Object GetComboBoxExValue(ComboBox cb, BventField field)
        {
            // SelectedValue is null when no ValueMember binding applies, as with items added
            // directly, so the selected item itself is passed on instead.
            Object val = cb.SelectedValue ?? cb.SelectedItem;
            return AttendeeExt.GetFieldOptionValue(val);
        }

        /// <summary>
        /// Formats through interpolation, so a null value becomes an empty string.
        /// </summary>
        public String GetStringValue()
        {
            return $"{GetValue()}";
        }

        /// <summary>
        /// Only DateTime fields are allowed; the string from GetValue is parsed back, and an empty
        /// or unparsable value gives null.
        /// </summary>
        public DateTime? GetDateTimeValue()
        {
            if (_field.FieldType != "DateTime")
                throw new InvalidCastException("不能转换为时间类型！");

            var val = this.GetStringValue();
            DateTime outVal;
            if (DateTime.TryParse(val, out outVal))
                return outVal;
            return null;
        }

        /// <summary>
        /// Round-trips the decimal through its string form; an unparsable string gives zero.
        /// </summary>
        public Decimal GetDecimalValue()
        {
            if (_field.FieldType != "Decimal" && _field.FieldType != "Numeric")
                throw new InvalidCastException("不能转换为数值类型！");

            var val = this.GetStringValue();
            Decimal outVal;
            if (Decimal.TryParse(val, out outVal))
                return outVal;
            return Decimal.Zero;
        }

        /// <summary>
        /// GetValue yields a bool here, and its string form, True or False, is what
        /// Boolean.TryParse accepts; anything else gives false.
        /// </summary>
        public Boolean GetBooleanValue()
        {
            if (_field.FieldType != "OnOff")
                throw new InvalidCastException("不能转换为Boolean类型！");

            var val = this.GetStringValue();
            Boolean outVal;
            if (Boolean.TryParse(val, out outVal))
                return outVal;
            return false;
        }

        /// <summary>
        /// Routes a raw value through a temporary Attendee, so SetAttendeeFieldValue and
        /// GetAttendeeFieldValue apply the same conversion as when a real attendee is loaded.
        /// </summary>
        public void SetValue(object value)
        {
            var attendee = new Attendee();
            attendee.SetAttendeeFieldValue(this._field, value);

            SetValue(attendee);
        }

        public void SetValue(Attendee attendee)
        {
            SetControlValue(attendee, this._field, this.Editor);
        }

        /// <summary>
        /// A null or empty value clears every check; otherwise the value is split on the pipe and
        /// each item whose text exactly matches a part is checked.
        /// </summary>
        public void SetControlValueOfCheckBoxComboBox(Object value)
        {
            if (this.Editor is CheckBoxComboBox cbGroup)
            {
                if (value != null && !string.IsNullOrEmpty(value.ToString()))
                {
                    //restore the check status
                    var comboItemValues = value.ToString().Split('|');
                    foreach (CheckBoxComboBoxItem item in cbGroup.CheckBoxItems)
                    {
                        item.Checked = comboItemValues.Contains(item.Text);
                    }
                }
                else
                {
                    foreach (CheckBoxComboBoxItem item in cbGroup.CheckBoxItems)
                    {
                        item.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the field's value from the attendee, then writes it into the editor by the field's
        /// type; each branch first checks the editor's actual type and leaves the editor untouched
        /// if it differs.
        /// </summary>
        private void SetControlValue(Attendee attendee, BventField field, Control ctrl)
        {
            var val = attendee.GetAttendeeFieldValue(field, true);
            //用于设置值的转换
            // ReSharper disable once SuspiciousTypeConversion.Global
            switch (field.FieldType)
            {
                case "Select":
                case "Radio":
                case "AttendeeType":
                    {
                        if (!(this.Editor is ComboBoxEx cb))
                            break;

                        if (val == null || string.IsNullOrEmpty(val.ToString()))
                        {
                            // Index -1 clears the selection for an empty value.
                            cb.SelectedIndex = -1;
                        }
                        else
                        {
                            
                            // Bound option lists are matched by Code; the built-in status arrays
                            // from CreateSingleSelect are not lists and take the branch below.
                            if (cb.DataSource is List<RegPathFieldsOption> fieldOptions && fieldOptions.Any())
                            {
                                var matchedOption = fieldOptions.Find(x => x.Code == val.ToString());
                                if (matchedOption != null)
                                {
                                    cb.SelectedItem = matchedOption;
                                    // If assigning the item did not take, the code is set as the
                                    // selected value instead.
                                    if (cb.SelectedItem == null)
                                    {
                                        cb.SelectedValue = matchedOption.Code;
                                    }
                                }
                                else
                                {
                                    TryShowOtherOption(field, cb, val.ToString());
                                }
                            }
                            else
                            {
                                cb.SelectedItem = val;
                                if (cb.SelectedItem != null)
                                {
                                    if (cb.SelectedValue != val)
                                    {
                                        cb.SelectedValue = val.ToString();
                                    }
                                }
                                else
                                {
                                    TryShowOtherOption(field, cb, val.ToString());
                                    if (cb.SelectedItem != null)
                                    {
                                        cb.SelectedValue = val;
                                    }
                                }
                            }
                        }

                        break;
                    }
                case "Checkbox":
                    this.SetControlValueOfCheckBoxComboBox(val);
                    break;
                case "DateTime":
                case "Date":
                case "Time":
                    {
                        if (!(this.Editor is CanClearDateTimePicker dtPicker))
                            break;

                        DateTime parseTime;
                        // Empty or unparsable text unchecks the picker instead of changing its
                        // date.
                        if (val != null && !string.IsNullOrEmpty(val.ToString())
                            && DateTime.TryParse(val.ToString(), out parseTime)
                            && !parseTime.IsNull())
                        {
                            // Years 2100 and later are rejected with an AppException that names
                            // the field's display name.
                            if (parseTime.IsNull() || parseTime >= new DateTime(2100, 01, 01))
                            {
                                throw new AppException($"[{field.DisplayName}]字段的时间值超出范围！");
                            }
                            dtPicker.Value = parseTime;
                        }
                        else
                        {
                            dtPicker.Checked = false;
                        }
                        break;
                    }
                case "Decimal":
                case "Numeric":
                    if (this.Editor is NumericUpDown)
                    {
                        var nd = (NumericUpDown)this.Editor;
                        // Empty becomes zero; other text goes through Decimal.Parse, which throws
                        // on non-numeric text.
                        if (val == null || string.IsNullOrEmpty(val.ToString()))
                        {
                            nd.Value = Decimal.Zero;
                        }
                        else
                        {
                            nd.Value = Decimal.Parse(val.ToString());
                        }
                    }
                    else
                    {
                        // If the editor is not a NumericUpDown, the value is shown as text.
                        ctrl.Text = val?.ToString() ?? "";
                    }

                    break;
                case "OnOff":
                    {
                        if (this.Editor is CheckBox cb)
                        {
                            cb.Checked = (Boolean)val;
                            break;
                        }
                        else if (this.Editor is ComboBox cbx)
                        {
                            if (val == null || string.IsNullOrEmpty(val.ToString()))
                            {
                                cbx.SelectedIndex = -1;
                            }
                            else
                            {
                                // The bool picks one of the two option strings; when the strings
                                // were added through Items, DataSource is null, so the item is
                                // selected by its text.
                                var txt = (Boolean)val ? "是" : "否";
                                if (cbx.DataSource is String[] fieldOptions && fieldOptions.Any())
                                {
                                    cbx.SelectedIndex = fieldOptions.ToList().IndexOf(txt);
                                }
                                else
                                {
                                    cbx.SelectedItem = txt;
                                }
                            }
                        }
                        break;
                    }
                case "CascadingMenu":
                    ((CascadingComboBox)this.Editor).Value = val?.ToString() ?? "";
                    break;
                case "UploadButton":
                    // Upload fields are left untouched.
                    return;
                default:
                    if (this.Editor is TextBox)
                    {
                        var txtBox = (TextBox)this.Editor;
                        //根据配置显示不同格式
                        txtBox.Text = $"{attendee.GetFormatedFieldValue(field, val, false)}";
                    }
                    break;
            }
        }

        /// <summary>
        /// Does nothing for a blank option. With showOtherValue set, a value missing from the list
        /// is appended and selected: a string-array source is copied into a list and rebound,
        /// otherwise the text is added to Items.
        /// </summary>
        private static void TryShowOtherOption(BventField field, ComboBox cb, String option, Boolean showOtherValue = false)
        {
            if (option.IsNullOrWhiteSpace()) return;

            if (showOtherValue)
            {
                if (cb.DataSource is String[] fieldOptions && fieldOptions.Any())
                {
                    var optionArr = fieldOptions.ToList();
                    optionArr.Add(option);
                    cb.DataSource = optionArr;
                    cb.SelectedIndex = optionArr.IndexOf(option);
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
