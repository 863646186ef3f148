/*
 * Shows a tree of options as up to four side-by-side drop-down lists in a one-row table, where
 * picking a node with children fills and reveals the next list. Each list's Tag holds its 1-based
 * level, which is also the table column of the list after it, so the selection handler and
 * DisplayLevel find neighbours by column. The Value setter walks a split code path down the tree,
 * binding and selecting each list with the handler detached. The getter rebuilds the path by
 * reading the visible lists left to right until one shows the placeholder. A second small
 * container passes window messages to its Popup parent's resize handling before its own.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.BaseControls
{
    /// <summary>
    ///  级联下拉控件，支持4级
    /// </summary>
    public class CascadingComboBox : UserControl
    {
        #region 公共方法与字段

        /// <summary>
        /// 绑定的值
        /// </summary>
        public string Value
        {
            // Built fresh from the lists on every read, so it reflects the user's current choices
            // rather than the last assigned string.
            get { return GetValue(); }
            set
            {
                _value = value;
                // Rebinds every level starting from the root; a null or empty string resets to the
                // first list's placeholder.
                SetValue(value);
            }
        }

        #endregion 公共方法与字段

        #region 私有方法与字段

        /// <summary>
        /// Holds the caller's list itself rather than a copy, and the constructor raises TreeLevel
        /// on every node in it.
        /// </summary>
        private readonly List<RegPathFieldsOption> _nodes; //原始数据
        /// <summary>
        /// Code of the placeholder node, which is inserted at index 0 of every list; the
        /// placeholder has TreeLevel 0, and the selection handler treats only levels above 0 as
        /// real choices.
        /// </summary>
        private const string UnselectedValue = "__!@##$%^&*()*&^%$##@!__";//非正常的业务值 ，解决可能climos中code为空字符串的情况
        private ComboBox _firstComboBox;
        private ComboBox _secondComboBox;
        private ComboBox _thridComboBox;
        private ComboBox _fourthComboBox;

        private TableLayoutPanel _tableLayoutPanel;
        private string _value;
        /// <summary>
        /// GetValue joins codes with this, and SetValue splits on the same string, so a code
        /// that itself contains a bare dash stays whole.
        /// </summary>
        private const string SplitKey = " - ";
        /// <summary>
        /// One tooltip shared by all four lists.
        /// </summary>
        private readonly ToolTip _toolTip = new ToolTip();

        //未选中正常级联值时的实体
        private readonly RegPathFieldsOption _unselectNode = new RegPathFieldsOption { TreeLevel = 0, Code = UnselectedValue, OptionDescribe = " 请选择 " };

        #endregion 私有方法与字段

        /// <summary>
        /// 构造组合
        /// </summary>
        /// <param name="nodes">原始数据集</param>
        public CascadingComboBox(List<RegPathFieldsOption> nodes)
        {
            // A null list becomes an empty one, leaving only the placeholder in the first list.
            _nodes = nodes ?? new List<RegPathFieldsOption>();
            // Must run before BuildLayout binds anything: each node's level goes up by one
            // recursively, so a node stored with level 0 becomes 1 and is no longer mistaken for
            // the placeholder.
            RefreshTreeNodeLevel(_nodes);
            Size = new Size(100, 30);
            BuildLayout();
            // Shows only the first list, with its placeholder selected.
            SetValue("");
        }

        private void RefreshTreeNodeLevel(List<RegPathFieldsOption> nodes)
        {
            foreach (RegPathFieldsOption c in nodes)
            {
                c.TreeLevel++;
                if (c.Childrens != null && c.Childrens.Any())
                {
                    RefreshTreeNodeLevel(c.Childrens);
                }
            }
        }

        #region 布局构建

        /// <summary>
        /// 创建布局
        /// </summary>
        private void BuildLayout()
        {
            //layout
            var tableLayoutPanel = new TableLayoutPanel
            {
                Dock = DockStyle.Fill,
                Margin = new Padding(0),
                ColumnCount = 4,
                RowCount = 1,
            };
            // Only the first column takes width at the start; DisplayLevel later shares the width
            // among the columns in use.
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0));

            tableLayoutPanel.BorderStyle = BorderStyle.FixedSingle;//调试时打开边框，用于设计组合控件大小位置

            //first
            _firstComboBox = BuildComboBox(_nodes);
            // Tag is the 1-based level; because columns are 0-based, the same number is the column
            // of the next list.
            _firstComboBox.Tag = 1;
            tableLayoutPanel.Controls.Add(_firstComboBox, 0, 0);

            //second
            _secondComboBox = BuildComboBox(null);
            _secondComboBox.Visible = false;
            _secondComboBox.Tag = 2;
            tableLayoutPanel.Controls.Add(_secondComboBox, 1, 0);

            //three
            _thridComboBox = BuildComboBox(null);
            _thridComboBox.Visible = false;
            _thridComboBox.Tag = 3;
            tableLayoutPanel.Controls.Add(_thridComboBox, 2, 0);

            //fourth
            _fourthComboBox = BuildComboBox(null);
            _fourthComboBox.Visible = false;
            _fourthComboBox.Tag = 4;
            tableLayoutPanel.Controls.Add(_fourthComboBox, 3, 0);

            _tableLayoutPanel = tableLayoutPanel;
            Controls.Add(tableLayoutPanel);
        }

        /// <summary>
        /// 构造下拉框
        /// </summary>
        /// <param name="nodes"></param>
        /// <returns></returns>
        private ComboBox BuildComboBox(List<RegPathFieldsOption> nodes)
        {
            var combox = new ComboBox
            {
                Margin = new Padding(0),
                DropDownStyle = ComboBoxStyle.DropDownList,
                FlatStyle = FlatStyle.Flat
            };

            // Copies the list, so inserting the placeholder leaves the tree's own child list
            // unchanged.
            var tempNodes = new List<RegPathFieldsOption>(nodes ?? new List<RegPathFieldsOption>());
            tempNodes.Insert(0, _unselectNode);
            combox.DisplayMember = "OptionDescribe";
            combox.ValueMember = "Code";
            combox.DataSource = tempNodes;
            combox.Dock = DockStyle.Fill;
            combox.DropDown += cb_DropDown;
            // Removing before adding keeps a single subscription.
            combox.SelectedIndexChanged -= cb_SelectedIndexChanged;
            combox.SelectedIndexChanged += cb_SelectedIndexChanged;
            return combox;
        }

        private void cb_DropDown(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            // The placeholder is part of the bound list, so its text is measured too.
            SetComboBoxDropDownWidth(cb, cb.DataSource as List<RegPathFieldsOption>);
        }

        /// <summary>
        /// 设置ComboBox的下拉列表的宽度
        /// </summary>
        /// <param name="cb"></param>
        /// <param name="list"></param>
        private void SetComboBoxDropDownWidth(ComboBox cb, List<RegPathFieldsOption> list)
        {
            if (list != null && list.Any() && cb != null)
            {
                // Starts from the current width, so across openings the drop-down only widens and
                // never shrinks.
                var maxWidth = cb.DropDownWidth;
                foreach (var node in list)
                {
                    int curWidth = TextRenderer.MeasureText(node.OptionDescribe, cb.Font).Width;
                    maxWidth = curWidth > maxWidth ? curWidth : maxWidth;
                }
                if (maxWidth > cb.DropDownWidth)
                    cb.DropDownWidth = maxWidth;
            }
        }


        private void cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            var item = cb.SelectedItem as RegPathFieldsOption;
            var level = Convert.ToInt32(cb.Tag);
            // A null item or the level-0 placeholder skips expansion and falls through to hide the
            // lists after this one.
            if (item != null && item.TreeLevel > 0)
            {
                _toolTip.SetToolTip(cb, item.OptionDescribe);//设置提示
                if (item.Childrens != null && item.Childrens.Any())
                {
                    // The column index equals this list's level, so for the first list (Tag 1)
                    // this gets column 1, the second list.
                    var nextCombox = _tableLayoutPanel.GetControlFromPosition(level, 0) as ComboBox;
                    if (nextCombox != null)
                    {
                        var tempNodes = new List<RegPathFieldsOption>(item.Childrens);
                        tempNodes.Insert(0, _unselectNode);
                        nextCombox.DataSource = tempNodes;
                    }
                    // Shows one more list than this level; for example, a choice with children in
                    // list 2 shows lists 1 to 3, while in list 4 the call gets 5, which
                    // DisplayLevel ignores.
                    DisplayLevel(level + 1);
                    return;
                }
            }
            // For a leaf or the placeholder, lists after this one are hidden, though their old
            // bindings stay in place.
            DisplayLevel(level);
        }

        #endregion 布局构建

        #region 设置，取回值

        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="value"></param>
        private void SetValue(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                // For "A - B" this gives "A" and "B"; the parts are trimmed later when matched.
                var valueArr = value.Split(new[] { SplitKey }, StringSplitOptions.None);
                if (valueArr.Length > 0)
                {
                    var queue = new Queue<string>(valueArr);
                    var level = 0;
                    // level starts at column 0 and goes up by one for each part that matches.
                    SetValueToCombox(_nodes, queue, ref level);
                    // Shows one list per matched part, plus the next list when the walk bound it
                    // and left its placeholder selected.
                    var shown = level;
                    if (level < valueArr.Length && level < 4)
                    {
                        var lastCombox = level > 0 ? _tableLayoutPanel.GetControlFromPosition(level - 1, 0) as ComboBox : null;
                        var lastItem = lastCombox == null ? null : lastCombox.SelectedItem as RegPathFieldsOption;
                        if (level == 0 || (lastItem != null && lastItem.Childrens != null && lastItem.Childrens.Any()))
                            shown = level + 1;
                    }
                    DisplayLevel(shown);
                    return;
                }
            }
            DisplayLevel(1);
            _firstComboBox.SelectedIndex = 0;
        }

        private string GetSafeTrimStringValue(string value)
        {
            // Null, empty and whitespace all become "", so an empty code matches an empty part.
            if (string.IsNullOrWhiteSpace(value))
                return "";
            return value.Trim();
        }

        /// <summary>
        /// 绑定到下拉框
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="queue"></param>
        /// <param name="level"></param>
        private void SetValueToCombox(List<RegPathFieldsOption> nodes, Queue<string> queue, ref int level)
        {
            // level is the 0-based column; each match advances it, so the recursive call binds the
            // next column.
            var combox = _tableLayoutPanel.GetControlFromPosition(level, 0) as ComboBox;
            if (combox != null &&
                queue.Any())
            {
                // Detached during binding and selection so the handler neither rebinds nor hides
                // levels in the middle of the walk; it is attached again at the end of this call.
                combox.SelectedIndexChanged -= cb_SelectedIndexChanged;
                var tempNodes = new List<RegPathFieldsOption>(nodes);
                tempNodes.Insert(0, _unselectNode);
                combox.DataSource = tempNodes;//绑定

                var firstValue = queue.Dequeue();
                // Matches on trimmed codes, and the first node wins when codes repeat.
                var selectedItem = nodes.FirstOrDefault(t => GetSafeTrimStringValue(t.Code) == GetSafeTrimStringValue(firstValue));
                if (selectedItem != null)
                {
                    combox.SelectedItem = selectedItem;
                    // The selection handler shows the description, but this path shows the code.
                    _toolTip.SetToolTip(combox, selectedItem.Code);//设置提示
                    level += 1;
                    // A leaf ends the walk, and any parts still in the queue are dropped.
                    if (selectedItem.Childrens != null && selectedItem.Childrens.Any())
                    {
                        SetValueToCombox(selectedItem.Childrens, queue, ref level);
                    }
                }
                else
                {
                    // An unmatched part leaves the placeholder selected and ends the walk, so
                    // later parts are not used.
                    combox.SelectedIndex = 0;
                }
                combox.SelectedIndexChanged += cb_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        private string GetValue()
        {
            var value = new StringBuilder();
            if (_firstComboBox.SelectedIndex > -1)
            {
                var firstItem = _firstComboBox.SelectedItem as RegPathFieldsOption;
                // The placeholder is recognised by its display text, so a real option whose
                // description equals that text also ends the path.
                if (firstItem != null && firstItem.OptionDescribe != _unselectNode.OptionDescribe)
                {
                    // Example: codes A and B chosen in lists 1 and 2, with the placeholder in list
                    // 3, give "A - B".
                    value.Append(firstItem.Code);
                    if (_secondComboBox.Visible && _secondComboBox.SelectedIndex > -1)
                    {
                        var secondItem = _secondComboBox.SelectedItem as RegPathFieldsOption;
                        if (secondItem != null && secondItem.OptionDescribe != _unselectNode.OptionDescribe)
                        {
                            value.Append(SplitKey + secondItem.Code);
                            if (_thridComboBox.Visible && _thridComboBox.SelectedIndex > -1)
                            {
                                var thirdItem = _thridComboBox.SelectedItem as RegPathFieldsOption;
                                if (thirdItem != null && thirdItem.OptionDescribe != _unselectNode.OptionDescribe)
                                {
                                    value.Append(SplitKey + thirdItem.Code);
                                    if (_fourthComboBox.Visible && _firstComboBox.SelectedIndex > -1)
                                    {
                                        var fourthItem = _fourthComboBox.SelectedItem as RegPathFieldsOption;
                                        if (fourthItem != null && fourthItem.OptionDescribe != _unselectNode.OptionDescribe)
                                        {
                                            value.Append(SplitKey + fourthItem.Code);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return value.ToString();
        }

        #endregion 设置，取回值

        /// <summary>
        /// 显示级次
        /// </summary>
        /// <param name="level"></param>
        private void DisplayLevel(int level)
        {
            // Levels outside 1 to 4 change nothing.
            if (level < 1 || level > 4)
                return;

            foreach (Control control in _tableLayoutPanel.Controls)
            {
                control.Visible = true;
            }
            // Hides every column from level to the last and sets its width to zero; for level 2
            // these are columns 2 and 3.
            for (int index = _tableLayoutPanel.ColumnCount - 1; index >= level; index--)
            {
                _tableLayoutPanel.GetControlFromPosition(index, 0).Visible = false;
                _tableLayoutPanel.ColumnStyles[index].Width = 0;//设置大小
                _tableLayoutPanel.ColumnStyles[index].SizeType = SizeType.Percent;
            }

            // Example: level 2 gives 4 - 2 = 2, so each shown column gets width 50; level 3 gives
            // 1, so 100 each; level 4 gives 0, which becomes 4, so 25 each. The shown columns
            // always get equal values, so they share the row equally.
            var count = _tableLayoutPanel.Controls.Count - level;//减去隐藏的控件
            count = count == 0 ? 4 : count;//当级数为4时，设置为4，布局
            var width = 100 / count;
            for (int i = 0; i < level; i++)
            {
                _tableLayoutPanel.ColumnStyles[i].Width = width;
                _tableLayoutPanel.ColumnStyles[i].SizeType = SizeType.Percent;
            }
        }
    }

    /// <summary>
    /// Kept out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class CheckBoxComboBoxListControlContainer : UserControl
    {
        public CheckBoxComboBoxListControlContainer()
        {
            BackColor = SystemColors.Window;
            BorderStyle = BorderStyle.FixedSingle;
            AutoScaleMode = AutoScaleMode.Inherit;
            ResizeRedraw = true;
            MinimumSize = new Size(1, 1);
            MaximumSize = new Size(500, 500);
        }

        protected override void WndProc(ref Message m)
        {
            // Gives the Popup parent the first chance at each message, and normal processing is
            // skipped when it reports the message as handled; the parent must be a Popup.
            if ((Parent as Popup).ProcessResizing(ref m))
                return;

            base.WndProc(ref m);
        }
    }
}
