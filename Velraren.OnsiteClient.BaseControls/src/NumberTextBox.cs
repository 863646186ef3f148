/*
 * Text box for numbers. Keys other than digits, the decimal point and a leading minus (only when
 * MinValue allows negatives) are dropped. A number above MaxValue is replaced by MaxValue as soon
 * as it is typed, so TextChanged handlers never see it; a number below MinValue is replaced by
 * MinValue when the box loses the focus, so a value can still be typed digit by digit. Value is
 * the number in the box, kept within MinValue..MaxValue, or null when the box holds no number.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.BaseControls
{
    /// <summary>
    /// 数字输入框
    /// </summary>
    public class NumberTextBox : TipTextBox
    {
        /// <summary>
        /// 最小值，null表示不限制
        /// </summary>
        public double? MinValue { get; set; }

        /// <summary>
        /// 最大值，null表示不限制
        /// </summary>
        public double? MaxValue { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double? Value
        {
            get
            {
                if (!TryGetNumber(out var number)) return null;
                if (MaxValue.HasValue && number > MaxValue.Value) return MaxValue.Value;
                if (MinValue.HasValue && number < MinValue.Value) return MinValue.Value;
                return number;
            }
            set
            {
                Text = value.HasValue ? value.Value.ToString(CultureInfo.CurrentCulture) : string.Empty;
            }
        }

        private bool TryGetNumber(out double number)
        {
            return double.TryParse(Text.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out number);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            var c = e.KeyChar;
            var allowMinus = !MinValue.HasValue || MinValue.Value < 0;
            if (!char.IsControl(c) && !char.IsDigit(c)
                && !(c == '.' && !Text.Contains("."))
                && !(c == '-' && allowMinus && SelectionStart == 0 && !Text.Contains("-")))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (MaxValue.HasValue && TryGetNumber(out var number) && number > MaxValue.Value)
            {
                // 设置后会再次触发TextChanged，订阅者只会收到合法的值
                Text = MaxValue.Value.ToString(CultureInfo.CurrentCulture);
                SelectionStart = Text.Length;
                return;
            }
            base.OnTextChanged(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (MinValue.HasValue && TryGetNumber(out var number) && number < MinValue.Value)
            {
                Text = MinValue.Value.ToString(CultureInfo.CurrentCulture);
            }
            base.OnLeave(e);
        }
    }
}
