/*
 * 筛选字段选择器的一个分组：标题加一组 UCEventField；已在条件中的字段初始为勾选。
 * 各字段的勾选变化经 SelectBventField 转给宿主。
 */
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.WinformApp.UserControls.Handlers;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls
{
    public class UCBventFieldList : UserControl
    {
        public event SelectBventFieldHandler SelectBventField;

        public UCBventFieldList(string title, List<BventField> fields, AttendeeCondition condition)
        {
            // AutoSize with MaximumSize 760 × 0 (no height limit) makes the panel wrap and grow
            // downward: the 180px zero-margin fields fit four per row, as 4 × 180 = 720 ≤ 760.
            var flowPanelFields = new FlowLayoutPanel
            {
                Dock = DockStyle.Top,
                AutoSize = true,
                MaximumSize = new Size(760, 0)
            };
            foreach (var field in fields)
            {
                // Fields are matched by FieldName; a null condition or null FieldConditions leaves
                // every field unchecked.
                var isChecked = condition?.FieldConditions?.Any(x => x.FieldName == field.FieldName) == true;
                var ucField = new UCEventField(field, isChecked);
                // Each child's change is re-raised through this group's event, so the host
                // subscribes once per group; with no subscriber the change is dropped.
                ucField.SelectBventField += (f, c) => SelectBventField?.Invoke(f, c);
                flowPanelFields.Controls.Add(ucField);
            }
            Controls.Add(flowPanelFields);
            // Added after the panel, the Top-docked title lands above it, because WinForms docks
            // the last-added control first.
            Controls.Add(new Label
            {
                Dock = DockStyle.Top,
                Height = 32,
                Text = title,
                Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel)
            });
            Margin = new Padding(0, 0, 0, 12);
        }
    }
}
