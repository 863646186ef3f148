/*
 * Drop-down that offers the comparison operators allowed for one attendee field and reports the
 * chosen operator key. InitSqlitConditions maps the field's type to a key-to-label dictionary, and
 * InitDefaultCondition binds it to the combo box with keys as values and labels as text.
 * ConditionOperator reads or selects by key. The constructor binds the list before selecting,
 * because a key can only be selected once it is in the bound list. Selection changes are raised
 * through OperatorChanged with the new key.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Enums;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using System;
using System.Collections.Generic;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using System.Windows.Forms;
using Velraren.OnsiteClient.WinformApp.UserControls.Handlers;

namespace Velraren.OnsiteClient.WinformApp.UserControls
{
    public partial class UCFieldConditionOperator : UserControl
    {
        /// <summary>
        /// Subscribers attach after construction, so the selection made while binding and the
        /// initial ConditionOperator assignment reach none of them.
        /// </summary>
        public event OperatorChangedHandler OperatorChanged;
        public string ConditionOperator
        {
            get
            {
                // Returns null when nothing is selected, for example when the field was null and
                // the list is empty.
                return cmbBox_Operator.SelectedValue?.ToString();
            }
            set
            {
                cmbBox_Operator.SelectedValue = value;
            }
        }
        public UCFieldConditionOperator(string conditionOperator, BventField bventField)
        {
            InitializeComponent();
            InitDefaultCondition(bventField);
            ConditionOperator = conditionOperator;
        }
        public void InitDefaultCondition(BventField bventField)
        {
            var operators = InitSqlitConditions(bventField);

            // Each call creates a fresh BindingSource that replaces any earlier list, so calling
            // this again rebinds the operators for another field.
            BindingSource bindingSource = new BindingSource();
            bindingSource.DataSource = operators;

            cmbBox_Operator.DataSource = bindingSource;
            cmbBox_Operator.DisplayMember = "Value";
            cmbBox_Operator.ValueMember = "Key";
        }

        private void cmbBox_Operator_SelectedValueChanged(object sender, EventArgs e)
        {
            // Forwards the selected key, such as EQ or BETWEEN, not the displayed label.
            OperatorChanged?.Invoke(cmbBox_Operator.SelectedValue?.ToString());
        }

        /// <summary>
        /// 根据字段类型获取可选条件运算符
        /// </summary>
        /// <param name="bventField"></param>
        /// <returns></returns>
        public Dictionary<string, string> InitSqlitConditions(BventField bventField)
        {
            // A null field yields this empty dictionary, which leaves the combo box with no items.
            var operators = new Dictionary<string, string>();
            if (bventField == null)
            {
                return operators;
            }
            // These overrides write into the passed BventField itself, so the caller's object
            // keeps the changed FieldType. For example, AttendeeRole becomes Checkbox, which
            // UCFieldConditionCompare.SetConditionValue later checks.
            if (bventField.FieldName == "AttendeeRole")
            {
                bventField.FieldType = "Checkbox";
            }
            // These fixed status-like field names are treated as Radio whatever their stored type,
            // so they get only EQ and NotEq.
            if(bventField.FieldName == "PayStatus" || bventField.FieldName == "CheckinStatus" 
                || bventField.FieldName == "ReceptionStatus" || bventField.FieldName == "AuditStatus" || bventField.FieldName == "DataSources")
            {
                bventField.FieldType = "Radio";
            }
            // Example: Textbox gets seven operators ending with LIKE, NotLIKE and LiftLike, while
            // Decimal gets EQ, NotEq, IsEmpty, NotEmpty, GTEq, LTEq and BETWEEN.
            switch (bventField.FieldType)
            {
                case "UploadButton":
                case "UploadFile":
                case "Radio":
                case "Select":
                    // Each label is looked up through ResourceVisitor by resource name, with the
                    // Chinese text passed as the second argument.
                    operators = new Dictionary<string, string>
                    {
                        { "EQ", ResourceVisitor.GetString($"System_Enum_OperatorType_Eq", "等于")},
                        { "NotEq",ResourceVisitor.GetString($"System_Enum_OperatorType_NotEq","不等于")  }
                    };
                    break;
                case "AttendeeType":
                case "Checkbox":
                    operators = new Dictionary<string, string>
                    {
                        { "EQ", ResourceVisitor.GetString($"System_Enum_OperatorType_Eq", "等于")},
                        { "NotEq",ResourceVisitor.GetString($"System_Enum_OperatorType_NotEq","不等于")  }
                    };
                    break;
                case "Textarea":
                case "RichText":
                case "Textbox":
                    operators = new Dictionary<string, string>
                    {
                        { "EQ", ResourceVisitor.GetString($"System_Enum_OperatorType_Eq", "等于")},
                        { "NotEq",ResourceVisitor.GetString($"System_Enum_OperatorType_NotEq","不等于")  },
                        { "IsEmpty",ResourceVisitor.GetString($"System_Enum_OperatorType_IsEmpty","为空")  },
                        { "NotEmpty",ResourceVisitor.GetString($"System_Enum_OperatorType_NotEmpty","不为空")  },
                        { "LIKE", ResourceVisitor.GetString($"System_Enum_OperatorType_Like", "包含") },
                        { "NotLIKE",  ResourceVisitor.GetString($"System_Enum_OperatorType_NotLike", "不包含") },
                        { "LiftLike",  ResourceVisitor.GetString($"System_Enum_OperatorType_LiftLike", "以...开始") },
                    };
                    break;
                case "Numeric":
                case "Decimal":
                    operators = new Dictionary<string, string>
                    {
                        { "EQ", ResourceVisitor.GetString($"System_Enum_OperatorType_Eq", "等于")},
                        { "NotEq",ResourceVisitor.GetString($"System_Enum_OperatorType_NotEq","不等于")  },
                        { "IsEmpty",ResourceVisitor.GetString($"System_Enum_OperatorType_IsEmpty","为空")  },
                        { "NotEmpty",ResourceVisitor.GetString($"System_Enum_OperatorType_NotEmpty","不为空")  },
                        { "GTEq",  ResourceVisitor.GetString($"System_Enum_OperatorType_GTEq", "大于等于") },
                        { "LTEq",ResourceVisitor.GetString($"System_Enum_OperatorType_LTEq", "小于等于")  },
                        { "BETWEEN", ResourceVisitor.GetString($"System_Enum_OperatorType_BETWEEN","在...之间")  },
                    };
                    break;
                case "Date":
                case "Time":
                // Any type not named above, including a null FieldType, falls through to here and
                // gets the same list as Date and Time.
                default:
                    operators = new Dictionary<string, string>
                    {
                        { "EQ", ResourceVisitor.GetString($"System_Enum_OperatorType_Eq", "等于")},
                        { "NotEq",ResourceVisitor.GetString($"System_Enum_OperatorType_NotEq","不等于")  },
                        { "IsEmpty",ResourceVisitor.GetString($"System_Enum_OperatorType_IsEmpty","为空")  },
                        { "NotEmpty",ResourceVisitor.GetString($"System_Enum_OperatorType_NotEmpty","不为空")  },
                        { "GTEq",  ResourceVisitor.GetString($"System_Enum_OperatorType_GTEq", "大于等于") },
                        { "LTEq",ResourceVisitor.GetString($"System_Enum_OperatorType_LTEq", "小于等于")  },
                        { "BETWEEN", ResourceVisitor.GetString($"System_Enum_OperatorType_BETWEEN","在...之间")  },
                    };
                    break;
            }

            return operators;
        }
    }
}
