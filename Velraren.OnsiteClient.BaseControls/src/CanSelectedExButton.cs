/*
 * Button that switches between its normal look and a configured selected look, optionally keeping
 * only one selected among siblings that share a group name. The overridden BackgroundImage,
 * BackColor, Font and ForeColor setters record each value as the default. IsSelected writes
 * through base, so the selected look never overwrites those defaults, and deselecting restores
 * them. Clicks drive the state: siblings in the same group are cleared before this button is
 * selected, and Click handlers run afterwards. Painting redraws the text centred and adds a
 * four-sided border.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;

namespace Velraren.OnsiteClient.BaseControls
{
    /// <summary>
    /// 可以被选中
    /// </summary>
    public class CanSelectedExButton : MouseEnterStyleExButton, ISupportSelectControl
    {
        public CanSelectedExButton()
            : base()
        {
            // Matches the property's DefaultValue, so the designer does not serialise it.
            BorderStyle=ButtonBorderStyle.Solid;
        }
        public Image SelectedStateBackgroundImage { get; set; }

        /// <summary>
        /// 控件背景图片,建议不使用Image参数，会自动填充整个控件
        /// </summary>
        private Image _defaultBackgroundImage;
        public override Image BackgroundImage
        {
            get
            {
                return base.BackgroundImage;
            }
            set
            {
                base.BackgroundImage = value;
                // Every assignment made through this property, including the designer's, becomes
                // the look restored on deselection.
                _defaultBackgroundImage = value;
            }
        }

        public Color SelectedStateBackColor { get; set; }
        /// <summary>
        /// 控件背景颜色
        /// </summary>
        private Color _defaultBackColor;
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
                _defaultBackColor = value;
            }
        }

        public Font SelectedStateFont { get; set; }

        /// <summary>
        /// 控件字体
        /// </summary>
        private Font _defaultFont;
        public override Font Font
        {
            set
            {
                base.Font = value;
                _defaultFont = value;
            }
            get
            {
                return base.Font;
            }
        }

        public Color SelectedStateForeColor { get; set; }
        /// <summary>
        /// 控件前景文字颜色
        /// </summary>
        private Color _defaultForeColor;
        public override Color ForeColor
        {
            set
            {
                base.ForeColor = value;
                _defaultForeColor = value;
            }
            get
            {
                return base.ForeColor;
            }
        }
        /// <summary>
        /// 是否支持反向选择，如点击已经选中的项则自动取消选择（控制逻辑，以便清空项在此条基础上生成）
        /// </summary>
        [DefaultValue(false)]
        public bool SupportAutoCancelSelectState { get; set; }
        /// <summary>
        /// 设置是否选中，如果选中，将显示指定的样式
        /// </summary>
        private bool _selected = false;

        [DefaultValue(false)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool IsSelected
        {
            get
            {
                return _selected;
            }
            set
            {
                // Stored before the look changes, so SelectStateChanged handlers already read the
                // new state.
                _selected = value;
                if (value)
                {
                    // Each selected-state value counts only when set: a null image or font, or
                    // Color.Empty, leaves the current value in place.
                    if (SelectedStateBackgroundImage != null)
                        base.BackgroundImage = SelectedStateBackgroundImage;
                    if (SelectedStateBackColor != Color.Empty)
                        base.BackColor = SelectedStateBackColor;

                    if (SelectedStateFont != null)
                        base.Font = SelectedStateFont;
                    if (SelectedStateForeColor != Color.Empty)
                    {
                        base.ForeColor = SelectedStateForeColor;
                        if (AutoBorderColor)
                        {
                            // With AutoBorderColor on, the flat border follows the text colour,
                            // both here and on deselection.
                            FlatAppearance.BorderColor = SelectedStateForeColor;
                        }
                    }

                }
                else
                {
                    base.BackgroundImage = _defaultBackgroundImage;
                    base.BackColor = _defaultBackColor;
                    base.Font = _defaultFont;
                    base.ForeColor = _defaultForeColor;
                    if (AutoBorderColor)
                    {
                        FlatAppearance.BorderColor = _defaultForeColor;
                    }
                }
                // Raised on every assignment, even when the value does not change.
                OnSelectStateChanged(new SelectStateChangedEventArgs(value));
            }
        }

        /// <summary>
        /// 当控件点击时，自动触发状态
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(EventArgs e)
        {
            if (!IsSelected)
            {
                // Grouping works only among direct siblings in the same Parent that are
                // CanSelectedExButton instances with an equal group name. A null or empty name
                // leaves the others untouched, so several buttons can be selected at once.
                if (!string.IsNullOrEmpty(SelectGroupName))
                {
                    //清除当前Panle内所有控件的选中状态（组方式）
                    if (this.Parent != null)
                    {
                        // Example: three buttons in one panel share group "A" and the first is
                        // selected; clicking the third sets the first and second to false, each
                        // raising SelectStateChanged, and then the third becomes selected.
                        foreach (Control ctl in this.Parent.Controls)
                        {
                            if (ctl != this && ctl is CanSelectedExButton)
                            {
                                var ctlBtn = ctl as CanSelectedExButton;
                                if (ctlBtn.SelectGroupName == SelectGroupName)
                                {
                                    (ctlBtn).IsSelected = false;
                                }
                            }
                        }
                    }

                }
                IsSelected = true;
            }
            else if (SupportAutoCancelSelectState)  //支持反向选择
            {
                // A click on an already selected button deselects it only when
                // SupportAutoCancelSelectState is true; otherwise it stays selected and only Click
                // is raised.
                IsSelected = false;
            }

            // Runs after the state change, so Click handlers read the updated IsSelected.
            base.OnClick(e);
        }


        protected override void OnMouseEnter(EventArgs e)
        {
            // While the button is selected, the base mouse-enter handling is skipped entirely, so
            // any styling it applies on hover is limited to unselected buttons.
            if (!IsSelected)
            {
                base.OnMouseEnter(e);
            }
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            if (!IsSelected)
            {
                base.OnMouseLeave(e);
            }
        }


        /// <summary>
        /// 控件选中分组名称，同组下只有一个控件可以被选中，如果要实现多个控件可被同时选中，所有控件都不配置该值即可
        /// </summary>
        public string SelectGroupName { get; set; }

        public event EventHandler<SelectStateChangedEventArgs> SelectStateChanged;
        protected virtual void OnSelectStateChanged(SelectStateChangedEventArgs e)
        {
            if (SelectStateChanged != null)
            {
                SelectStateChanged(this, e);
            }

        }

        /// <summary>
        /// 是否可选中
        /// </summary>
        /// <returns></returns>
        public bool CanSelected()
        {
            return true;
        }

        [DefaultValue(ButtonBorderStyle.Solid)]
        public virtual ButtonBorderStyle BorderStyle { get; set; }

        /// <summary>
        /// 当显示边框的时候，边框颜色自动取ForeColor的值
        /// </summary>
        public bool AutoBorderColor { get; set; }

        /// <summary>
        /// 选中时样式
        /// </summary>
        public Image SelectedStateImage { get; set; }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            var g = pevent.Graphics;

            // Repaints the background over the base output, then the text below is drawn centred
            // in the whole client area.
            base.OnPaintBackground(pevent);

            //补充重新绘制字符串以便在自定义控件中自动居中显示
            using (var textFormat = new StringFormat())
            using (var textBrush = new SolidBrush(ForeColor))
            {
                textFormat.Alignment = StringAlignment.Center;
                textFormat.LineAlignment = StringAlignment.Center;
                g.DrawString(Text, Font, textBrush, ClientRectangle, textFormat);
            }

            if (FlatAppearance.BorderSize > 0 && BorderStyle != ButtonBorderStyle.None)
            {
                // Uses ForeColor when no flat border colour is set and AutoBorderColor is on;
                // otherwise it uses FlatAppearance.BorderColor as it stands.
                var borderColor = FlatAppearance.BorderColor.IsEmpty && AutoBorderColor ? ForeColor : FlatAppearance.BorderColor;
                // All four sides share one colour, the FlatAppearance.BorderSize width and
                // BorderStyle; nothing is drawn when the size is 0 or the style is None.
                ControlPaint.DrawBorder(g, ClientRectangle, borderColor, FlatAppearance.BorderSize, BorderStyle,
                                         borderColor, FlatAppearance.BorderSize, BorderStyle,
                                         borderColor, FlatAppearance.BorderSize, BorderStyle,
                                         borderColor, FlatAppearance.BorderSize, BorderStyle);
            }
        }
    }
}
