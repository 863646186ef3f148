/*
 * Builds the editor row for one attendee search filter: a fixed-width label showing the field's
 * display name, and a condition panel to its right. Whenever the field is set, it picks a range
 * editor or a single-comparison editor and fills it with the default condition's value. A saved
 * operator decides which one is used; without one, the field type decides. Editor events come back
 * here: switching between range and non-range rebuilds the editor, and a delete request is passed
 * on to the host with this field's Id.
 */
using Velraren.OnsiteClient.AppInfrastructure.Enums;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.WinformApp.UserControls.Attendees;
using Velraren.OnsiteClient.WinformApp.UserControls.Handlers;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls
{
    /// <summary>
    /// 搜索条件设置
    /// </summary>
    public class UCFieldCondition : UserControl, IAttendeeConditionDesgin
    {
        /// <summary>
        /// Backing field for Field. Assigning a non-null value through the property rebuilds the
        /// editor.
        /// </summary>
        private BventField _field;

        private System.ComponentModel.IContainer components = null;

        private AutoDrawBorderPanel panel_borderBottom;

        private TableLayoutPanel tableContent;

        private Label lblFieldDisplayName;

        private Panel panelCondition;

        /// <summary>
        /// The editor currently built, replaced on every SetConditionDesign call. It stays null
        /// when no non-null field has ever been set.
        /// </summary>
        private ConditionDesginBase ConditionDesgin { get; set; }

        /// <summary>
        /// Default condition from the constructor. Its FieldValue seeds every editor built here,
        /// including rebuilds after an operator switch.
        /// </summary>
        private AttendeeFieldCondition _fieldCondition { get; set; }

        public event DeleteConditionHandler DeleteCondition;

        public BventField Field {
            get
            {
                return _field;
            }
            set
            {
                _field = value;
                if (_field != null)
                {
                    InitDefaultCondition();
                }
            }
        }
        /// <summary>
        /// 是否是范围搜索（现在只有日期）
        /// </summary>
        public bool IsBetweenSearch { get; set; }

        /// <summary>
        /// param fieldCondition:默认条件
        /// </summary>
        public UCFieldCondition(BventField field, AttendeeFieldCondition fieldCondition)
        {
            InitializeComponent();
            // Must be assigned before Field, because the Field setter runs InitDefaultCondition,
            // which reads this value.
            _fieldCondition = fieldCondition;
            Field = field;
        }

        /// <summary>
        /// 初始化默认搜索条件
        /// </summary>
        public void InitDefaultCondition()
        {
            // A non-blank saved operator wins. "BETWEEN" gives the range editor, and any other
            // operator, such as "GT", gives the comparison editor preset to it.
            if (_fieldCondition != null && !string.IsNullOrWhiteSpace(_fieldCondition.Operator))
            {
                IsBetweenSearch = _fieldCondition.Operator == "BETWEEN";
                SetConditionDesign(_fieldCondition.Operator);
                return;
            }
            // With no saved operator, date and time fields default to a range and all other fields
            // to "EQ".
            IsBetweenSearch = IsTimeField();
            if (IsBetweenSearch)
            {
                SetConditionDesign("BETWEEN");
            }
            else
            {
                SetConditionDesign("EQ");
            }
        }

        /// <summary>
        /// 根据属性类型判断是否时间属性
        /// </summary>
        /// <returns></returns>
        private bool IsTimeField()
        {
            // Exact, case-sensitive comparison, so a type of "date" is not treated as a time
            // field.
            return (Field.FieldType == "Date" || Field.FieldType == "DateTime" || Field.FieldType == "Time");
        }

        /// <summary>
        /// 设置搜索条件的设计界面
        /// </summary>
        /// <param name="operatorType"></param>
        private void SetConditionDesign(string operatorType)
        {
            this.lblFieldDisplayName.Text = this._field.DisplayName;
            // Removes the previous editor from the panel before the new one is added, so only one
            // editor is shown at a time.
            this.panelCondition.Controls.Clear();
            if (ConditionDesgin != null)
            {
                var oldDesign = ConditionDesgin;
                oldDesign.DeleteCondition -= new DeleteConditionHandler(this.ConditionDesgin_DeleteCondition);
                oldDesign.OperatorChanged -= new OperatorChangedHandler(ConditionDesgin_OperatorChanged);
                // A rebuild runs inside the old editor's own operator combo event; disposing it there
                // leaves the combo running on a disposed drop-down, so it is disposed afterwards.
                if (IsHandleCreated)
                {
                    BeginInvoke(new Action(oldDesign.Dispose));
                }
                else
                {
                    oldDesign.Dispose();
                }
            }
            if (IsBetweenSearch)
            {
                // The range editor gets a taller row, 98 against 64 for a comparison.
                this.Height = 98;
                ConditionDesgin = new UCFieldConditionBetween(Field, operatorType);
            }
            else
            {
                this.Height = 64;
                ConditionDesgin = new UCFieldConditionCompare(Field, operatorType);
            }
            // The editor is initialised with the default value before its validity is checked.
            ConditionDesgin.InitEditor(_fieldCondition?.FieldValue);
            // Only a valid editor is subscribed to and shown. An invalid one is disposed and the
            // panel stays empty.
            if (ConditionDesgin.IsValid)
            {
                ConditionDesgin.DeleteCondition += new DeleteConditionHandler(this.ConditionDesgin_DeleteCondition);
                ConditionDesgin.OperatorChanged += new OperatorChangedHandler(ConditionDesgin_OperatorChanged);
                panelCondition.Controls.Add(ConditionDesgin);
            }
            else
            {
                ConditionDesgin.Dispose();
            }
        }

        /// <summary>
        /// 编辑条件类别发生变化时（等于、大于、小于、介于等）
        /// </summary>
        /// <param name="ConditionOperator"></param>
        private void ConditionDesgin_OperatorChanged(string ConditionOperator = "")
        {
            if (!string.IsNullOrWhiteSpace(ConditionOperator))
            {
                bool isBetweenSearch = ConditionOperator == "BETWEEN";
                // Rebuilds only when crossing the range/non-range boundary. For example, EQ to GT
                // keeps the same editor, while EQ to BETWEEN builds a range editor at height 98.
                if (IsBetweenSearch != isBetweenSearch)
                {
                    IsBetweenSearch = isBetweenSearch;
                    SetConditionDesign(ConditionOperator);
                }
            }
        }

        /// <summary>
        /// 删除搜索条件
        /// </summary>
        /// <param name="fieldId"></param>
        private void ConditionDesgin_DeleteCondition(string fieldId)
        {
            // Forwards this control's own Field.Id and ignores the id passed by the editor.
            DeleteCondition?.Invoke(Field.Id);
        }

        /// <summary>
        /// 搜索条件
        /// </summary>
        /// <returns></returns>
        public AttendeeFieldCondition GetAttendeeFieldCondition()
        {
            // Null when no editor was ever built, for example when the field was null.
            if (ConditionDesgin == null)
            {
                return null;
            }
            // The operator and value are read from the editor at call time. The table name is
            // always "Attendee".
            return new AttendeeFieldCondition
            {
                FieldDisplayName = Field.DisplayName,
                FieldType = Field.FieldType,
                FromTable = "Attendee",
                FieldName = Field.FieldName,
                Operator = ConditionDesgin.GetOperatorType(),
                FieldValue = ConditionDesgin.GetConditionValue(),
            };
        }

        /// <summary>
        /// 删除此搜索条件 DeleteCondition
        /// </summary>
        public void Remove()
        {
            DeleteCondition?.Invoke(Field.Id);
        }

        /// <summary>
        /// 设置控件的值
        /// </summary>
        /// <param name="v"></param>
        public void SetValue(object v)
        {
            // Does nothing when no editor exists.
            ConditionDesgin?.SetConditionValue(v);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: the label takes a fixed 130-pixel column and the condition panel fills the rest
        /// of a single row.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_borderBottom = new AutoDrawBorderPanel();
            this.tableContent = new TableLayoutPanel();
            this.lblFieldDisplayName = new Label();
            this.panelCondition = new Panel();
            this.panel_borderBottom.SuspendLayout();
            this.tableContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_borderBottom
            // 
            this.panel_borderBottom.AutoDrawBorderStyle = ButtonBorderStyle.Solid;
            this.panel_borderBottom.BackColor = Color.White;
            this.panel_borderBottom.BackgroundImageLayout = ImageLayout.None;
            this.panel_borderBottom.BorderColor = Color.FromArgb(227, 227, 227);
            this.panel_borderBottom.BorderType = BorderType.Bottom;
            this.panel_borderBottom.Controls.Add(this.tableContent);
            this.panel_borderBottom.Dock = DockStyle.Fill;
            this.panel_borderBottom.Location = new Point(0, 0);
            this.panel_borderBottom.Margin = new Padding(0);
            this.panel_borderBottom.Name = "panel_borderBottom";
            this.panel_borderBottom.Padding = new Padding(1);
            this.panel_borderBottom.Size = new Size(544, 64);
            this.panel_borderBottom.TabIndex = 0;
            this.panel_borderBottom.ViewImage = null;
            this.panel_borderBottom.ViewImageRectangle = new Rectangle(0, 0, 0, 0);
            // 
            // tableContent
            // 
            this.tableContent.ColumnCount = 2;
            this.tableContent.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            this.tableContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableContent.Controls.Add(this.lblFieldDisplayName, 0, 0);
            this.tableContent.Controls.Add(this.panelCondition, 1, 0);
            this.tableContent.Dock = DockStyle.Fill;
            this.tableContent.Location = new Point(1, 1);
            this.tableContent.Name = "tableContent";
            this.tableContent.RowCount = 1;
            this.tableContent.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableContent.Size = new Size(542, 62);
            this.tableContent.TabIndex = 0;
            // 
            // lblFieldDisplayName
            // 
            this.lblFieldDisplayName.Dock = DockStyle.Fill;
            this.lblFieldDisplayName.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.lblFieldDisplayName.ForeColor = Color.FromArgb(127, 127, 127);
            this.lblFieldDisplayName.Location = new Point(0, 0);
            this.lblFieldDisplayName.Margin = new Padding(0);
            this.lblFieldDisplayName.Name = "lblFieldDisplayName";
            this.lblFieldDisplayName.Size = new Size(130, 62);
            this.lblFieldDisplayName.TabIndex = 6;
            this.lblFieldDisplayName.Text = "参会人类别";
            this.lblFieldDisplayName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panelCondition
            // 
            this.panelCondition.Dock = DockStyle.Fill;
            this.panelCondition.Location = new Point(133, 3);
            this.panelCondition.Name = "panelCondition";
            this.panelCondition.Size = new Size(406, 56);
            this.panelCondition.TabIndex = 7;
            // 
            // UCFieldCondition
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.Controls.Add(this.panel_borderBottom);
            this.Margin = new Padding(0);
            this.Name = "UCFieldCondition";
            this.Size = new Size(544, 64);
            this.panel_borderBottom.ResumeLayout(false);
            this.tableContent.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
