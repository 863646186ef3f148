/*
 * Range condition row with the operator drop-down above two value editors joined by a label.
 * InitEditor splits a stored value of the form first||second between the two editors.
 * GetConditionValue joins their values back in the same form: whole numbers for Numeric fields and
 * formatted date-times otherwise. Operator changes are only forwarded; the value panels stay
 * visible.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls
{
    public partial class UCFieldConditionBetween : ConditionDesginBase
    {
        private EventJoinEditor EditorFirst {  get; set; }
        private EventJoinEditor EditorSecond { get; set; }

        public UCFieldConditionBetween(Entity.Aggregates.BventAggregate.BventField bventField, string operatorType)
        {
            InitializeComponent();
            this.BventField = bventField;
            InitConditionOperator(operatorType);
        }

        public override void InitEditor(object v = null)
        {
            string jsonValue1 = "";
            string jsonValue2 = "";
            if (v !=null)
            {
                // Example: "10||20" gives "10" and "20". A value without || fills only the first
                // editor, and the second starts from an empty string.
                var strs = v.ToString().Split(new string[] { "||" }, System.StringSplitOptions.None);
                if( strs !=null && strs.Any())
                {
                    jsonValue1 = strs[0];
                    if (strs.Length>1)
                    {
                        jsonValue2 = strs[1];
                    }
                }
            
            }

            EditorFirst = BuildEditorControl(148, jsonValue1);
            if(EditorFirst != null)
            {
                // The second editor is built only when the first one is; both use width 148 to fit
                // the 152-wide panels.
                EditorSecond = BuildEditorControl(148, jsonValue2);
            }

            if (EditorFirst != null && EditorFirst.Editor != null)
            {
                IsValid = true;
                panel_firstValue.Controls.Clear();
                panel_firstValue.Controls.Add(EditorFirst.Editor);

                panel_SecondValue.Controls.Clear();
                panel_SecondValue.Controls.Add(EditorSecond.Editor);

                //设置非文本控件 隐藏边框
                if (!this.IsTextBoxControl(EditorFirst.Editor))
                {
                    panel_firstValue.BorderType = Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.None;
                    panel_SecondValue.BorderType = Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.None;
                }
            } 
        } 

        private void picDel_Click(object sender, EventArgs e)
        {
            ToDeleteCondition(BventField.Id);
        }

        private void InitConditionOperator(string operatorType)
        {
            this.UCConditionOperator = new UCFieldConditionOperator(operatorType, this.BventField)
            {
                Margin = new Padding(0),
                Padding = new Padding(0),
                Location = new System.Drawing.Point(0, 14),
            };

            this.Controls.Add(UCConditionOperator);
            UCConditionOperator.OperatorChanged += UCFieldConditionOperator_OperatorChanged;
        }

        private void UCFieldConditionOperator_OperatorChanged(string ConditionOperator = "")
        {
            ToOperatorChanged(ConditionOperator);
        }

        /// <summary>
        /// 根据数据类型 数据格式化
        /// </summary>
        /// <returns></returns>
        public override string GetConditionValue()
        {
            if (IsValid)
            {
                var val1 = EditorFirst.GetValue();
                var val2 = EditorSecond.GetValue();
                // A null Numeric side is left empty.
                if (BventField.FieldType == "Numeric")
                {
                    long num1;
                    // A side that does not parse as a long becomes 0, so "3" and "abc" give
                    // "3||0".
                    long.TryParse(Convert.ToString(val1), out num1);
                    long num2;
                    long.TryParse(Convert.ToString(val2), out num2);
                    return string.Format("{0}||{1}", val1 != null ? num1.ToString() : "", val2 != null ? num2.ToString() : "");
                }
                else if (BventField.FieldType == "Decimal")
                {
                    // Decimal bounds are kept as numbers, in the invariant form the query builder
                    // parses; "10" or "3.5" would not survive the date-time formatting below.
                    return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}||{1}", val1, val2);
                }
                else
                {
                    var val3 = "";
                    var val4 = "";
                    //属于时间范围的
                    DateTime date;
                    // Each side is formatted as yyyy-MM-dd HH:mm:ss, or left empty when it is null
                    // or unparsable, so two unparsable sides give just ||.
                    if (val1 != null && DateTime.TryParse(val1.ToString(), out date))
                    {
                        val3 = date.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    if (val2 != null && DateTime.TryParse(val2.ToString(), out date))
                    {
                        val4 = date.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    return val3 + "||" + val4;
                }
            }
            // Used when IsValid is not set, as before InitEditor has attached an editor.
            return base.GetConditionValue();
        }
    }
}
