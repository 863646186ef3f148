/*
 * Label that switches between its normal look and a configured selected look when clicked, keeping
 * at most one selected among siblings of the same type with the same group name. Setters for the
 * background image, colours, font and Image record defaults that deselection restores, while
 * IsSelected applies the selected values through base so those defaults stay intact. Every state
 * change raises SelectStateChanged.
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
    /// 可以被选中的label控件
    /// </summary>
    public class CanSelectedExLabel : MouseEnterStyleExLabel, ISupportSelectControl
    {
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
                // Setting through this override records the default; writes through base inside
                // IsSelected bypass it.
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
            get { return base.Font; }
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
            get { return base.ForeColor; }
        }
        /// <summary>
        /// 设置是否选中，如果选中，将显示指定的样式
        /// </summary>
        private bool _selected=false;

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
                _selected = value;
                if (value)
                {
                    // Null or Color.Empty selected values are skipped, keeping whatever is
                    // currently shown.
                    if (SelectedStateBackgroundImage != null)
                        base.BackgroundImage = SelectedStateBackgroundImage;
                    if (SelectedStateBackColor != Color.Empty)
                        base.BackColor = SelectedStateBackColor;
                    if (SelectedStateFont != null)
                        base.Font = SelectedStateFont;
                    if (SelectedStateForeColor != Color.Empty)
                        base.ForeColor = SelectedStateForeColor;
                    // Unlike the button, the label also swaps its foreground Image when selected.
                    if (SelectedStateImage != null)
                        base.Image = SelectedStateImage;
                }
                else
                {
                    base.BackgroundImage = _defaultBackgroundImage;
                    base.BackColor = _defaultBackColor;
                    base.Font = _defaultFont;
                    base.ForeColor = _defaultForeColor;
                    // Restores the Image last set through the hiding Image property; unlike the
                    // button, there is no border colour handling here.
                    base.Image = _defaultImage;
                }
                // Raised on every assignment, even when the value is unchanged, including for
                // siblings that are being cleared.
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
                // Clearing reaches only direct siblings in the same Parent that are
                // CanSelectedExLabel instances with an equal group name, so a label and a button
                // sharing a name do not clear each other.
                if (!string.IsNullOrEmpty(SelectGroupName))
                {
                    //清除当前Panle内所有控件的选中状态（组方式）
                    if (this.Parent != null)
                    {
                        foreach (Control ctl in this.Parent.Controls)
                        {
                            if (ctl != this && ctl is CanSelectedExLabel)
                            {
                                var ctlLabel = ctl as CanSelectedExLabel;
                                if (ctlLabel.SelectGroupName == SelectGroupName)
                                {
                                    (ctlLabel).IsSelected = false;
                                }
                            }
                        }
                    }

                }
                // Example: labels X and Y are in group "Tab" and X is selected; clicking Y sets X
                // to false, raising X's event, then sets Y to true, raising Y's event.
                IsSelected = true;
            }
            else if (SupportAutoCancelSelectState)  //支持反向选择
            {
                IsSelected = false;
            }

            // Click handlers run after the change and see the new IsSelected.
            base.OnClick(e);
        }


        protected override void OnMouseEnter(EventArgs e)
        {
            // The base mouse-enter handling is skipped while the label is selected, so it cannot
            // touch the look that IsSelected applied.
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
        public new ButtonBorderStyle BorderStyle { get; set; }

        /// <summary>
        /// 当显示边框的时候，边框颜色自动取ForeColor的值
        /// </summary>
        public bool AutoBorderColor { get; set; }

        /// <summary>
        /// 选中时样式
        /// </summary>
        public Image SelectedStateImage { get; set; }

        /// <summary>
        /// Declared with new rather than override, so code that sets Image through a Label
        /// reference goes straight to base.Image and does not change the default restored on
        /// deselection.
        /// </summary>
        public new Image Image
        {
            get
            {
                return base.Image;
            }
            set
            {
                base.Image = value;
                _defaultImage = value;
            }
        }
        private Image _defaultImage;

        /// <summary>
        /// 是否支持反向选择，如点击已经选中的项则自动取消选择（控制逻辑，以便清空项在此条基础上生成）
        /// </summary>
        public bool SupportAutoCancelSelectState { get; set; }
    }
}
