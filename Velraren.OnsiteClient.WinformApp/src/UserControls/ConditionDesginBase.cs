/*
 * Base for a single filter-condition row. It holds one event field and an optional operator
 * control, and builds the value editor that matches the field type. It reports delete and operator
 * changes through events. Subclasses override InitEditor, SetConditionValue and GetConditionValue;
 * the base InitEditor throws, and the base GetConditionValue returns an empty string.
 */
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.WinformApp.UserControls.Handlers;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Velraren.OnsiteClient.AppInfrastructure.Resource;

namespace Velraren.OnsiteClient.WinformApp.UserControls
{
    public class ConditionDesginBase : UcBase
    {
        public ConditionDesginBase() { }

        public UCFieldConditionOperator UCConditionOperator { get; set; }
        public BventField BventField { get; set; }
        public virtual void InitEditor(object v=null)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// True only for a plain TextBox; NumberTextBox, a TextBox subtype, is excluded, and null
        /// gives false.
        /// </summary>
        public bool IsTextBoxControl(Control control)
        { 
            return control != null
                && control is TextBox
                && !(control is NumberTextBox);
        }
        public bool IsValid { get; set; }
        public virtual void SetConditionValue(object v)
        {

        }

         
        public virtual string GetConditionValue()
        {
            return "";
        }
        
        private BindingSource OptionSource { get; set; }
        /// <summary>
        /// A new BindingSource is created on every call. Its DataSource stays null when the field
        /// has no options, and BuildEditorControl uses that to skip binding the combo box.
        /// BventField must be set before this is called.
        /// </summary>
        public virtual void SetOptionDataSource()
        {
            OptionSource = new BindingSource();

            if (BventField.DicOptions!=null&&BventField.DicOptions.Any())
            {
                OptionSource.DataSource = BventField.DicOptions;
            }
           
        }
        /// <summary>
        /// Without an operator control, the condition defaults to "EQ".
        /// </summary>
        public virtual string GetOperatorType()
        {
            if (this.UCConditionOperator != null)
            { 
                return this.UCConditionOperator.ConditionOperator;
            }
            return "EQ";
        }

        /*Is or Not is Empty IsNull NotNull*/
        public bool NeedHideValueContrl()
        {
            // True for NotEmpty, IsEmpty, NotNull and IsNull, the operators that take no value, so
            // no value editor is needed. Any other operator gives false.
            string operatorType = this.GetOperatorType();
            if ((!(operatorType == "NotEmpty")) && (!(operatorType == "IsEmpty")) && (!(operatorType == "NotNull")))
            {
                return operatorType == "IsNull";
            }
            return true;
        }

        public event DeleteConditionHandler DeleteCondition;
        public event OperatorChangedHandler OperatorChanged;
        /// <summary>
        /// The event is raised only when it has subscribers.
        /// </summary>
        public  void ToDeleteCondition(string fieldId)
        {
            if (DeleteCondition != null)
            {
                DeleteCondition(fieldId);
            }
        }
        public void ToOperatorChanged(string conditionOperator)
        {
            if (OperatorChanged != null)
            {
                OperatorChanged(conditionOperator);
            }
        }
        /// <summary>
        /// Returns null when no field is set or the field is an upload type. For every other type
        /// it returns an editor, and v is used to prefill it where the branch allows.
        /// </summary>
        public EventJoinEditor BuildEditorControl(int width,object v)
        {
            if (BventField == null)
            {
                return null;
            }
            EventJoinEditor editor = null;
            // These five status-like fields are always edited as radio options. This writes
            // "Radio" into the shared BventField, so its FieldType stays changed after this call.
            if ((((BventField.FieldName == "PayStatus") || (BventField.FieldName == "CheckinStatus")) || ((BventField.FieldName == "ReceptionStatus") || (BventField.FieldName == "AuditStatus"))) || (BventField.FieldName == "DataSources"))
            {
                BventField.FieldType = "Radio";
            }
            switch (BventField.FieldType)
            {
                case "Radio":
                case "Select":
                    SetOptionDataSource();
                    editor = new EventJoinEditor(BventField, width, 19, false);
                    {
                        editor.Editor.Location = new Point(2, 2);
                        editor.Editor.Font = new Font("微软雅黑", 16.5f, FontStyle.Regular, GraphicsUnit.Pixel);
                    }
                    // When options exist, the editor is cast to ComboBoxEx and bound so it shows
                    // each option's Value and returns its Key.
                    if (OptionSource.DataSource != null)
                    {
                        ComboBoxEx editor1 = editor.Editor as ComboBoxEx;
                        editor1.DisplayMember = "Value";
                        editor1.ValueMember = "Key";
                        editor1.DataSource = OptionSource;
                    }
                    break;
                case "Textbox":
                case "Numeric":
                case "Decimal":
                case "Textarea":
                case "RichText":
                    editor = new EventJoinEditor(BventField, width, 19, false);
                    {
                        editor.Editor.Location = new Point(2, 6);
                    }
                    // Text-like editors are prefilled with v.ToString() whenever v is not null.
                    if (v != null)
                    {
                        editor.Editor.Text = v.ToString();
                    }
                    break;
                case "UploadButton":
                case "UploadFile":
                    {
                        return null;
                    }
                case "DateTime":
                case "Date":
                case "Time":
                // Date types and any field type not listed above share this branch, which passes
                // 30 where the other branches pass 19. v is shown only if it parses as a DateTime;
                // otherwise the editor keeps its initial text.
                default:
                    editor = new EventJoinEditor(BventField, width, 30, false);
                    {
                        editor.Editor.Location = new Point(2, 3);
                        DateTime parsed;
                        if (v != null && DateTime.TryParse(v.ToString(), out parsed))
                        {
                            editor.Editor.Text = v.ToString();
                        }
                    }
                    break;
            }
            editor.Editor.Refresh();
            return editor;
        }
    }
}
