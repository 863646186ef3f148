/*
 * Combo box whose drop-down is a list of check boxes, one per entry of Items. Opening the box
 * shows a Popup under it instead of the native list; the check boxes are rebuilt from Items when
 * they differ, keeping the checked state of entries that stay. The box shows the checked entries
 * joined by ", " (with one entry checked, its DisplayMemberSingleItem property when that is set),
 * and CheckBoxCheckedChanged is raised for each change of a check box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.BaseControls
{
    /// <summary>
    /// 多选下拉框
    /// </summary>
    public class CheckBoxComboBox : ComboBox
    {
        private readonly CheckBoxComboBoxListControlContainer _container;
        private readonly FlowLayoutPanel _list;
        private readonly Popup _popup;
        private readonly List<CheckBoxComboBoxItem> _checkBoxItems = new List<CheckBoxComboBoxItem>();
        private CheckBoxProperties _checkBoxProperties = new CheckBoxProperties();

        public CheckBoxComboBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            _list = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                FlowDirection = FlowDirection.TopDown,
                WrapContents = false,
                AutoScroll = true
            };
            _container = new CheckBoxComboBoxListControlContainer();
            _container.Controls.Add(_list);
            _popup = new Popup(_container);
        }

        public event EventHandler CheckBoxCheckedChanged;

        /// <summary>
        /// 只选中一项时显示的属性名
        /// </summary>
        [DefaultValue("")]
        public string DisplayMemberSingleItem { get; set; } = "";

        /// <summary>
        /// 下拉列表中复选框的外观
        /// </summary>
        public CheckBoxProperties CheckBoxProperties
        {
            get { return _checkBoxProperties; }
            set
            {
                _checkBoxProperties = value ?? new CheckBoxProperties();
                foreach (var item in _checkBoxItems) item.ForeColor = _checkBoxProperties.ForeColor;
            }
        }

        /// <summary>
        /// 与Items一一对应的复选框
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IList<CheckBoxComboBoxItem> CheckBoxItems
        {
            get
            {
                SynchronizeCheckBoxItems();
                return _checkBoxItems;
            }
        }

        private void SynchronizeCheckBoxItems()
        {
            var items = Items.Cast<object>().ToList();
            if (items.Count == _checkBoxItems.Count
                && items.Where((t, i) => Equals(t, _checkBoxItems[i].ComboBoxItem)).Count() == items.Count)
            {
                return;
            }
            var old = _checkBoxItems.ToList();
            _checkBoxItems.Clear();
            _list.Controls.Clear();
            foreach (var obj in items)
            {
                var kept = old.FirstOrDefault(o => Equals(o.ComboBoxItem, obj));
                if (kept != null) old.Remove(kept);
                var item = new CheckBoxComboBoxItem(obj, GetItemText(obj))
                {
                    Checked = kept != null && kept.Checked,
                    ForeColor = _checkBoxProperties.ForeColor
                };
                item.CheckedChanged += Item_CheckedChanged;
                _checkBoxItems.Add(item);
                _list.Controls.Add(item);
            }
            foreach (var o in old) o.Dispose();
        }

        private void Item_CheckedChanged(object sender, EventArgs e)
        {
            Invalidate();
            if (DropDownStyle != ComboBoxStyle.DropDownList) Text = GetCheckedText();
            CheckBoxCheckedChanged?.Invoke(sender, e);
        }

        private string GetCheckedText()
        {
            var checkedItems = _checkBoxItems.Where(t => t.Checked).ToList();
            if (checkedItems.Count == 1 && !string.IsNullOrEmpty(DisplayMemberSingleItem) && checkedItems[0].ComboBoxItem != null)
            {
                var prop = TypeDescriptor.GetProperties(checkedItems[0].ComboBoxItem).Find(DisplayMemberSingleItem, true);
                if (prop != null) return Convert.ToString(prop.GetValue(checkedItems[0].ComboBoxItem));
            }
            return string.Join(", ", checkedItems.Select(t => t.Text));
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            BeginInvoke((MethodInvoker)(() =>
            {
                DroppedDown = false;
                SynchronizeCheckBoxItems();
                var height = DropDownHeight > 0 ? DropDownHeight : 106;
                _popup.Size = new Size(Math.Max(Width, 60), height);
                _popup.Location = PointToScreen(new Point(0, Height));
                _popup.Show(FindForm());
            }));
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            var text = e.Index < 0 || (e.State & DrawItemState.ComboBoxEdit) != 0
                ? GetCheckedText()
                : GetItemText(Items[e.Index]);
            TextRenderer.DrawText(e.Graphics, text, Font, e.Bounds, ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            base.OnDrawItem(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _popup.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// 多选下拉框中的一项
    /// </summary>
    [ToolboxItem(false)]
    public class CheckBoxComboBoxItem : CheckBox
    {
        public CheckBoxComboBoxItem(object comboBoxItem, string text)
        {
            ComboBoxItem = comboBoxItem;
            Text = text;
            AutoSize = true;
        }

        /// <summary>
        /// 对应的Items中的对象
        /// </summary>
        public object ComboBoxItem { get; }
    }

    /// <summary>
    /// 多选下拉框中复选框的外观
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class CheckBoxProperties
    {
        public Color ForeColor { get; set; } = SystemColors.ControlText;
    }

    /// <summary>
    /// 无边框的弹出窗口，失去激活时隐藏
    /// </summary>
    [ToolboxItem(false)]
    public class Popup : Form
    {
        private const int WM_NCHITTEST = 0x0084;
        private const int HTBOTTOMRIGHT = 17;
        private const int GripSize = 8;

        public Popup(Control content)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            content.Dock = DockStyle.Fill;
            Controls.Add(content);
        }

        protected override bool ShowWithoutActivation => false;

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            Hide();
        }

        /// <summary>
        /// 右下角拖动改变大小：命中时设置消息结果并返回true
        /// </summary>
        public bool ProcessResizing(ref Message m)
        {
            if (m.Msg != WM_NCHITTEST || !Visible) return false;
            var lParam = m.LParam.ToInt64();
            var point = PointToClient(new Point((short)(lParam & 0xFFFF), (short)((lParam >> 16) & 0xFFFF)));
            if (point.X < ClientSize.Width - GripSize || point.Y < ClientSize.Height - GripSize) return false;
            m.Result = (IntPtr)HTBOTTOMRIGHT;
            return true;
        }
    }
}
