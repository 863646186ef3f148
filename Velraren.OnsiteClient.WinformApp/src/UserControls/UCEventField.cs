/*
 * 筛选字段选择器中的一个字段：一个勾选框，控件名为字段 Id，勾选变化时触发 SelectBventField。
 */
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.WinformApp.UserControls.Handlers;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls
{
    public class UCEventField : UserControl
    {
        private readonly CheckBox chkField;

        public event SelectBventFieldHandler SelectBventField;

        public BventField Field { get; }

        /// <summary>
        /// Setting IsChecked to a different value raises CheckedChanged, so a change made in code
        /// also fires SelectBventField.
        /// </summary>
        public bool IsChecked
        {
            get => chkField.Checked;
            set => chkField.Checked = value;
        }

        public UCEventField(BventField field, bool isChecked)
        {
            Field = field;
            // The control's Name becomes field.Id; a null field throws here.
            Name = field.Id;
            Size = new Size(180, 32);
            Margin = new Padding(0);
            chkField = new CheckBox
            {
                Dock = DockStyle.Fill,
                Text = field.DisplayName,
                Checked = isChecked,
                Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel)
            };
            // Subscribed after Checked was set in the initializer, so the starting state raises no
            // event.
            chkField.CheckedChanged += ChkField_CheckedChanged;
            Controls.Add(chkField);
        }

        private void ChkField_CheckedChanged(object sender, EventArgs e)
        {
            // Sends the field with the box's new state, true when it has just been checked.
            SelectBventField?.Invoke(Field, chkField.Checked);
        }
    }
}
