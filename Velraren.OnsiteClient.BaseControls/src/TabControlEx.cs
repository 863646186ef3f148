/*
 * Paints a tab strip entirely by hand. The constructor switches the tab control to fixed 125×35
 * owner-drawn tabs with user painting and double buffering. OnPaint then fills the background and
 * draws each tab's background and centred caption itself. The selected tab gets its own back and
 * text colour plus a highlight bar whose rectangle comes from GetSelectedItemHighlightRectangle,
 * while the other tabs use InactiveItemBackColor and ForeColor. The colour properties do not
 * invalidate, so a change shows on the next repaint.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.BaseControls
{
    /// <summary>
    /// 支持自绘制样式的TabControl
    /// </summary>
    public class TabControlEx : TabControl
    {
        /// <summary>
        /// When true the highlight bar sits at the selected tab's bottom edge, otherwise at its top
        /// edge; read by GetSelectedItemHighlightRectangle.
        /// </summary>
        public bool IsBottomHighlight { get; set; } = true;
        public TabControlEx()
        {
            DrawMode = TabDrawMode.OwnerDrawFixed;
            SizeMode = TabSizeMode.Fixed;
            ItemSize = new Size(125, 35);

            // UserPaint with AllPaintingInWmPaint sends all drawing through OnPaint, and
            // OptimizedDoubleBuffer keeps the full-strip repaint from flickering.
            this.SetStyle(ControlStyles.UserPaint
                        | ControlStyles.ResizeRedraw
                        | ControlStyles.SupportsTransparentBackColor
                        | ControlStyles.AllPaintingInWmPaint
                        | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
            SelectedItemForeColor = Color.FromArgb(255, 63, 63);
            SelectedItemBackColor = Color.FromArgb(249, 249, 249);
            InactiveItemBackColor = Color.White;
            // This goes to base.ForeColor, not to the overriding ForeColor property below, which
            // reads its own field.
            base.ForeColor = Color.FromArgb(75, 96, 107);
            SelectedItemHighlightHeight = 3;
        }

        /// <summary>
        /// 获取或设置被选中的TabPage标题文本的字体颜色
        /// </summary>
        public Color SelectedItemForeColor { get; set; }
        /// <summary>
        /// 获取或设置被选中的TabPage标题的背景色。
        /// </summary>
        public Color SelectedItemBackColor { get; set; }
        /// <summary>
        /// 获取或设置未被选中的TabPage标题的背景色。
        /// </summary>
        public Color InactiveItemBackColor { get; set; }
        /// <summary>
        /// 获取或设置被选标题底部突出显示条的高度。
        /// </summary>
        public int SelectedItemHighlightHeight { get; set; }
        /// <summary>
        /// 获取或设置被选标题底部突出显示条的宽度是否和其文本宽度一致
        /// </summary>
        public bool SelectedItemHighlightWidthSameAsTextWidth { get; set; }

        /// <summary>
        /// Backing store for ForeColor. The override never reads base.ForeColor, so inactive tab
        /// text is drawn in this colour, which is ControlText until set.
        /// </summary>
        private Color _foreColor = SystemColors.ControlText;
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        public override Color ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; }
        }
        /// <summary>
        /// Backing store for BackColor, Color.Empty until set; OnPaint fills the clip area with it
        /// before drawing tabs.
        /// </summary>
        private Color _backColor;
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        public override Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; }
        }

        /// <summary>
        /// Returns an empty rectangle when no tab is selected, and OnPaint checks for that to skip
        /// the bar. Otherwise the bar is raised 2 pixels from the chosen edge and spans either the
        /// centred text or the whole tab plus 2 pixels. Example: a tab at X 0 with width 125 and
        /// caption width 45 gives x = 0 + (125 - 45) / 2 = 40 and a bar 45 wide.
        /// </summary>
        protected virtual Rectangle GetSelectedItemHighlightRectangle()
        {
            if (SelectedIndex < 0)
                return new Rectangle();

            var tabRect = GetTabRect(SelectedIndex);
            int tabRectEdge = IsBottomHighlight ? tabRect.Bottom : tabRect.Top;
            if (SelectedItemHighlightWidthSameAsTextWidth)
            {
                var textSize = TextRenderer.MeasureText(TabPages[SelectedIndex].Text, Font);
                int x = tabRect.X + (tabRect.Width - textSize.Width) / 2;
                int y = tabRectEdge - 2;
                return new Rectangle(x, y, textSize.Width, SelectedItemHighlightHeight);
            }
            else
            {
                return new Rectangle(tabRect.X, tabRectEdge - 2, tabRect.Width + 2, SelectedItemHighlightHeight);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (var clipBrush = new SolidBrush(BackColor))
                e.Graphics.FillRectangle(clipBrush, e.ClipRectangle);
            for (var i = 0; i < TabCount; i++)
            {
                var tabRect = GetTabRect(i);
                var tabPage = TabPages[i];
                var textSize = TextRenderer.MeasureText(tabPage.Text, Font);
                var point = new Point();
                point.X = tabRect.X + (tabRect.Width - textSize.Width) / 2;
                // The vertical text position uses only the tab height, Padding.Y and the bar
                // height, not tabRect.Y. Example: height 35, text height 21 and Padding.Y 3 give
                // (35 - 21 - 3) / 2 + 3 = 8.
                point.Y = (tabRect.Height - textSize.Height - Padding.Y) / 2 + SelectedItemHighlightHeight;
                // The selected background reaches 2 pixels past the tab rect on the right, above
                // and below. Inactive backgrounds reach 2 pixels past it on the left, right and
                // top.
                if (i == SelectedIndex)
                {
                    //绘制背景
                    using (var selBackBrush = new SolidBrush(SelectedItemBackColor))
                        e.Graphics.FillRectangle(selBackBrush, tabRect.X, tabRect.Y - 2,
                            tabRect.Width + 2, tabRect.Height + 4);
                    //绘制字体
                    using (var selTextBrush = new SolidBrush(SelectedItemForeColor))
                        e.Graphics.DrawString(TabPages[i].Text, Font, selTextBrush, point);
                    //绘制突出条
                    var selectedItemHighlightRectangle = GetSelectedItemHighlightRectangle();
                    if (!selectedItemHighlightRectangle.IsEmpty)
                    {
                        using (var barBrush = new SolidBrush(SelectedItemForeColor))
                            e.Graphics.FillRectangle(barBrush, selectedItemHighlightRectangle);
                    }
                }
                else
                {
                    //绘制背景
                    using (var inactiveBackBrush = new SolidBrush(InactiveItemBackColor))
                        e.Graphics.FillRectangle(inactiveBackBrush, tabRect.X - 2, tabRect.Y - 2,
                            tabRect.Width + 4, tabRect.Height + 2);
                    //绘制字体
                    using (var inactiveTextBrush = new SolidBrush(ForeColor))
                        e.Graphics.DrawString(TabPages[i].Text, Font, inactiveTextBrush, point);
                }
            }
        }
    }
}
