/*
 * Single-value condition row: the operator drop-down on the left, one value editor in
 * panel_firstValue and a delete icon. The constructor sets BventField before creating the operator
 * control, which reads it. InitEditor then builds the editor, and GetConditionValue and
 * SetConditionValue work through it. An operator change first shows or hides the value panel, then
 * forwards the change through the base class.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls
{
    public partial class UCFieldConditionCompare : ConditionDesginBase
    {
        /// <summary>
        /// Null until InitEditor runs; GetConditionValue reads it only when IsValid is set, which
        /// InitEditor does after an editor exists.
        /// </summary>
        EventJoinEditor ConditionEditor {  get; set; }
        public UCFieldConditionCompare(Entity.Aggregates.BventAggregate.BventField bventField, string operatorType)
        {
            BventField = bventField;
            InitializeComponent();
            InitConditionOperator(operatorType);
        }

        private void picDel_Click(object sender, EventArgs e)
        {
            this.ToDeleteCondition(BventField.Id);
        }

        private void InitConditionOperator(string operatorType)
        {
            this.UCConditionOperator = new UCFieldConditionOperator(operatorType, this.BventField)
            {
                Margin = new Padding(0),
                Padding = new Padding(0),
                Location = new System.Drawing.Point(0, 12),
            };

            this.Controls.Add(UCConditionOperator);
            UCConditionOperator.OperatorChanged += UCFieldConditionOperator_OperatorChanged;
        }

        private void UCFieldConditionOperator_OperatorChanged(string ConditionOperator = "")
        {
            SetValueControlVisible();

            ToOperatorChanged(ConditionOperator);

        }

        public override string GetConditionValue()
        {
            if (IsValid)
            {
                var val = ConditionEditor.GetValue();
                if (val != null)
                {
                    return val.ToString();
                }
            }

            // A null editor value, or an unset IsValid, falls back to the base class value.
            return base.GetConditionValue();
        }

        public override void InitEditor(object v = null)
        {
            // 196 is the editor width passed to the base builder, to fit the 200-wide panel.
            ConditionEditor = BuildEditorControl(196,v);
            if (ConditionEditor!= null && ConditionEditor.Editor !=null)
            {
                IsValid = true;
                this.panel_firstValue.Controls.Clear();
                this.panel_firstValue.Controls.Add(ConditionEditor.Editor);  
                //设置非文本控件 隐藏边框
                if (!IsTextBoxControl(ConditionEditor.Editor))
                {
                      this.panel_firstValue.BorderType = Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.None;
                }
                SetValueControlVisible();

            } 
        }

        public override void SetConditionValue(object v)
        {
            if (v != null && ConditionEditor != null)
            {
                if(BventField !=null && BventField.FieldType == "Checkbox")
                {
                    // Checkbox fields get this extra call before the ordinary SetValue. Values are
                    // ignored until InitEditor has built the editor.
                    ConditionEditor.SetControlValueOfCheckBoxComboBox(v);
                }
                ConditionEditor.SetValue(v);
            }
        }

  
        private void SetValueControlVisible()
        {
            // Hiding the panel moves the delete icon from x 300 to x 100, so it sits just after
            // the 80-wide operator box.
            if (NeedHideValueContrl())
            {
                this.panel_firstValue.Visible = false;
                picDel.Location = new System.Drawing.Point(100, 20);
            }
            else
            {
                this.panel_firstValue.Visible = true;
                picDel.Location = new System.Drawing.Point(300, 20);
            } 
        }
    }
}
