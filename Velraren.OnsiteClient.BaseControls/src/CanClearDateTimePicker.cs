/*
 * DateTimePicker that can show a blank value. While Value.IsNull() holds, the displayed format is
 * a single space and the small clear label is hidden; otherwise the stored custom format is
 * applied and the label is shown. Clicking the label writes MinDate, and clicking or opening the
 * calendar while empty first jumps to the current time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Velraren.OnsiteClient.BaseControls.Properties;
using Velraren.OnsiteClient.Infrastructure.Extensions;

namespace Velraren.OnsiteClient.BaseControls
{
    /// <summary>
    /// 修复BUG：SQLServer DateTime数据接口不支持小于1753年,如果DateTimePick当前Value值赋值的数据小于1753年，则程序将异常
    /// 技术原理：当Value操作为空值时，以设置CustomFormat为" "的方式解决控件不显示问题
    /// 说明:Value赋值等于空值时，要禁止程序更新Custom(执行此处Custom赋值方式显示" "空值时，将触发不合法的日期错误，故禁止掉了Custom赋值语句)，否界面将永远不会刷新/禁用Custome赋值：内部已控制为空值时，不设置改值
    /// 另外：如果一直出现异常，则以尽早重启程序，避免重复操作的情况
    /// </summary>
    public class CanClearDateTimePicker : DateTimePicker
    {
        private readonly Label _lblClear;

        public CanClearDateTimePicker()
        {
            ShowCheckBox = false;   //隐藏NULL选项
            // The label is a child of the picker and stays hidden until a non-empty value is set;
            // its text is the single-space format.
            _lblClear = new Label
            {
                Text = NullTimeFormat,
                AutoSize = false,
                Size = new Size(14, 14),
                Cursor = Cursors.Hand,
                Image = Resources.icon_checkin_cancel,
                Margin = new Padding(0),
                Visible = false,
                Anchor = AnchorStyles.Right | AnchorStyles.Top
            };
            Controls.Add(_lblClear);
            _lblClear.Click += _lblClear_Click;
            // Starts at MinDate, the same value the clear label writes, so a new picker begins in
            // the same state as a cleared one.
            Value = MinDate;
            Margin = new Padding(0);
        }

        #region 覆盖代码控制是否可空Value值

        /// <summary>
        ///鼠标点击控件区域，实际到MouseDown时点的任意位置都可以调用
        ///1.如果当前Value值可空，则赋予Value值为当前日期，同时以触发背后自调节控件光标值
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (Value.IsNull())
            {
                Value = DateTime.Now;
                // F4 toggles the drop-down calendar; DoEvents lets the queued key and the value
                // change be processed before the base mouse handling runs.
                SendKeys.Send("{F4}");
                Application.DoEvents();
            }

            base.OnMouseDown(e);
        }

        protected override void OnDropDown(EventArgs eventargs)
        {
            if (Value.IsNull())
            {
                Value = DateTime.Now;
                // Two queued F4 presses close the drop-down and open it again after Value has
                // changed.
                SendKeys.Send("{F4}");
                SendKeys.Send("{F4}");

                Application.DoEvents();
            }
            base.OnDropDown(eventargs);
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);

            if (Value.IsNull())
            {
                _lblClear.Visible = false;
                base.CustomFormat = NullTimeFormat;
            }
            else
            {
                _lblClear.Size = new Size(14, 14);
                // Placed 50 pixels in from the right edge and centred vertically: a 200 by 24
                // picker puts it at (150, 5), and the right anchor keeps that gap when the width
                // later changes.
                _lblClear.Location = new Point(Width - 50, (Height - 14) / 2);
                _lblClear.BackColor = Color.Transparent;
                _lblClear.Visible = true;
                _lblClear.BringToFront();
                base.CustomFormat = _customeFormat;
            }
        }

        private string _customeFormat;
        public new string CustomFormat
        {
            get => _customeFormat;
            set
            {
                _customeFormat = value;
                // The new format is stored and shown at once for a non-empty value; an empty value
                // keeps the blank format until OnValueChanged applies the stored one.
                base.CustomFormat = Value.IsNull() ? NullTimeFormat : _customeFormat;
            }

        }


        public new bool ShowCheckBox
        {
            get => base.ShowCheckBox;
            // Any assignment turns the check box off, whatever value is given.
            set => base.ShowCheckBox = false;
        }

        #endregion

        private void _lblClear_Click(object sender, EventArgs e)
        {
            Value = MinDate;
        }

        private const string NullTimeFormat = " ";

    }
}
