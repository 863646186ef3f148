/*
 * A text link control that paints its own text and uses a bottom bar to show when it is selected.
 * Selecting swaps in SelectedStateFont and SelectedStateForeColor. Deselecting restores the font
 * and colour that were last set through the Font and ForeColor properties. A click selects the
 * control and deselects every sibling under the same Parent that has an equal SelectGroupName, so
 * the group behaves like radio buttons. With AutoWidth on, the width follows the measured text
 * whenever Text, Font or AutoWidth changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velraren.OnsiteClient.Views.EventArgs;

namespace Velraren.OnsiteClient.WinformApp.UserControls
{
    [DefaultEvent("Click")]
    public class UcLinkLabelEx : UserControl
    {
		#region Private members

		/// <summary>
		/// The unselected font, recorded only by the Font setter; selection writes base.Font
		/// directly, so this copy is never overwritten by SelectedStateFont.
		/// </summary>
		private Font _defaultFont;
	    /// <summary>
	    /// The unselected colour, recorded only by the ForeColor setter; it stays Color.Empty until
	    /// that setter runs.
	    /// </summary>
	    private Color _defaultForeColor;
	    private bool _selected = false;
	    private bool _autoWidth = false;

		#endregion

		#region Constructors

		public UcLinkLabelEx()
        {
            InitializeComponent();
        }

	    #endregion


		#region Overridden and event handlers

		protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            this.OnPaintBackground(e);
            var textColor = IsSelected && SelectedStateForeColor != Color.Empty ? SelectedStateForeColor : ForeColor;

            // Both positions are computed from the whole control area.
            var rectangle = ClientRectangle;
            var graphics = e.Graphics;

            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            var textSize = graphics.MeasureString(Text, Font);

            // Example: Width 100 and a 60-wide text give X = 20; a height of 40 and a 19-high
            // text give Y = 10.5.
            var textLocationX = (Width - textSize.Width)/2;
            var textLocationY = (rectangle.Height - textSize.Height)/2;

            var textBounds = new RectangleF(textLocationX, textLocationY, textSize.Width + 2, textSize.Height + 2);

            var textBrush = new SolidBrush(textColor);

            graphics.DrawString(Text, Font, textBrush, textBounds);

            //直线位置
            var lineBounds = new Rectangle(0,Height - 2,Width,Height - 2);

            // When the control is not selected, the bar is filled with BackColor, so only a
            // selected item shows a visible underline.
            var lineBrush = new SolidBrush(IsSelected ? textColor : BackColor);
            graphics.FillRectangle(lineBrush, lineBounds);
        }

		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                ResizeWidth();
                Invalidate();
            }
        }

        /// <summary>
        /// Applied only when selection turns on; null keeps the current font.
        /// </summary>
        public Font SelectedStateFont { get; set; }

		public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                _defaultFont = value;
				ResizeWidth();

				Invalidate();
            }
        }

        /// <summary>
        /// Color.Empty means selecting leaves the current fore colour unchanged.
        /// </summary>
        public Color SelectedStateForeColor { get; set; }

        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                _defaultForeColor = value;
                Invalidate();
            }
        }

        [DefaultValue(false), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public bool IsSelected
        {
            get { return _selected; }
            set
            {
                _selected = value;
                // Selection writes to base.Font and base.ForeColor, bypassing the overriding
                // setters, so the remembered defaults survive and can be restored.
                if (value)
                {
                    if (SelectedStateFont != null)
                    {
                        base.Font = SelectedStateFont;
                    }
                    if (SelectedStateForeColor != Color.Empty)
                    {
                        base.ForeColor = SelectedStateForeColor;
                    }
                }
                else
                {
                    // If Font or ForeColor was never set through its property, this assigns the
                    // fields' initial values, null and Color.Empty.
                    base.Font = _defaultFont;
                    base.ForeColor = _defaultForeColor;
                }
                ResizeWidth();
                // This runs on every assignment, even when the value is unchanged, including when
                // OnClick deselects group siblings.
                OnSelectStateChanged(new SelectStateChangedEventArgs(value));
            }
        }

        [DefaultValue(false), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), EditorBrowsable(EditorBrowsableState.Always)]
        public bool AutoWidth
        {
            get { return _autoWidth; }
            set
            {
                // Turning this off keeps whatever width was last computed.
                _autoWidth = value;
                ResizeWidth();
            }
        }

		/// <summary>
		/// 根据文本的长度调整控件width，(目前仅仅修改宽度，而不修改高度)
		/// </summary>
        private void ResizeWidth()
        {
            if (!_autoWidth)
            {
                return;
            }

            // Example: a measured width of 57.3 truncates to 57, plus 2 gives Width 59.
            using (var graphics = CreateGraphics())
            {
                Width = (int)graphics.MeasureString(Text, Font).Width + 2;
            }
        }

        [DefaultValue(false), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        EditorBrowsable(EditorBrowsableState.Never)]
        public override bool AutoSize
        {
            get
            {
                return base.AutoSize;
            }
            set
            {
                base.AutoSize = value;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            // Selection changes before base.OnClick, so Click handlers already see the new
            // IsSelected.
            if (!IsSelected)
            {
                // With no group name or no Parent, only this control changes; the search covers
                // direct siblings only, not nested containers.
                if (!string.IsNullOrEmpty(SelectGroupName))
                {
                    if (Parent != null)
                    {
                        //selecteGroup内的其他项目取消选择
                        foreach (Control ct in Parent.Controls)
                        {
                            if (ct != this && ct is UcLinkLabelEx)
                            {
                                var item = ct as UcLinkLabelEx;
                                // Groups match by ordinal, case-sensitive string equality.
                                if (item.SelectGroupName == SelectGroupName)
                                {
                                    item.IsSelected = false;
                                }
                            }
                        }
                    }
                }
                IsSelected = true;
            }
            else
            {
                //如果本身支持切换选择和非选择状态，则设置选择状态
                if (SupportAutoCancelSelectState)
                {
                    IsSelected = false;
                }
            }

            base.OnClick(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            //已经选择的不支持MouseEnter事件
            if (IsSelected) return;
            base.OnMouseEnter(e);
        }


        protected override void OnMouseLeave(EventArgs e)
        {
            //已经选择的不支持MouseLeave事件
            if (IsSelected) return;
            base.OnMouseLeave(e);
        }
        #endregion
        /// <summary>
        /// A null or empty value means the control belongs to no group.
        /// </summary>
        public string SelectGroupName { get; set; }

        public event EventHandler<SelectStateChangedEventArgs> SelectStateChanged;
        protected virtual void OnSelectStateChanged(SelectStateChangedEventArgs e)
        {
            SelectStateChanged?.Invoke(this, e);
        }

        public bool CanSelected()
        {
            return true;
        }

        /// <summary>
        /// When false, clicking an already selected item leaves it selected; when true, the click
        /// clears the selection.
        /// </summary>
        public bool SupportAutoCancelSelectState { get; set; } = false;
        #region Component designer generated code

        private void InitializeComponent()
        {
			this.SuspendLayout();
			// 
			// UcLinkLableEx
			// 
			this.BackColor = System.Drawing.Color.Transparent;
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "UcLinkLableEx";
			this.Size = new System.Drawing.Size(100, 40);
			this.ResumeLayout(false);

        }

		#endregion

	}
}
