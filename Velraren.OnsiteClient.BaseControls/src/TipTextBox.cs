/*
 * Adds a hint and a thin border to a text box by drawing straight onto its window after the native
 * control has handled each message. The hint appears only while the box is empty, enabled and
 * editable and TipText is set. The property setters invalidate, so a change repaints at once.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.BaseControls
{
    public class TipTextBox : TextBox
    {
        #region Content

        private string _tipText = string.Empty;

        /// <summary>
        /// 提示文本
        /// </summary>
        public string TipText
        {
            get { return _tipText; }
            set
            {
                _tipText = value;
                Invalidate();
            }
        }

        private Color _tipColor = SystemColors.Highlight;

        /// <summary>
        /// 提示文本颜色
        /// </summary>
        public Color TipColor
        {
            get { return _tipColor; }
            set
            {
                _tipColor = value;
                Invalidate();
            }
        }

        private Font _tipFont = DefaultFont;

        /// <summary>
        /// 提示文本字体
        /// </summary>
        public Font TipFont
        {
            get { return _tipFont; }
            set
            {
                _tipFont = value;
                Invalidate();
            }
        }

        private bool _showBorder = true;

        /// <summary>
        /// 是否显示边框
        /// </summary>
        public bool ShowBorder
        {
            get { return _showBorder; }
            set
            {
                _showBorder = value;
                Invalidate();
            }
        }

        #endregion

        /// <summary>
        /// base.WndProc runs first so the hint and border are drawn over what the native control
        /// just painted, instead of being painted over by it.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            const int WM_PAINT = 0x0F;
            if (m.Msg == WM_PAINT && !string.IsNullOrEmpty(_tipText) && Text.Length == 0 && Enabled && !ReadOnly)
            {
                var flags = TextFormatFlags.Default;
                // Maps TextAlign to matching text flags; vertical centring is always added when
                // drawing.
                switch (TextAlign)
                {
                    case HorizontalAlignment.Center:
                        flags = TextFormatFlags.HorizontalCenter;
                        break;
                    case HorizontalAlignment.Left:
                        flags = TextFormatFlags.Default;
                        break;
                    case HorizontalAlignment.Right:
                        flags = TextFormatFlags.Right;
                        break;
                }
                using (Graphics g = Graphics.FromHwnd(Handle))
                    TextRenderer.DrawText(g, _tipText, _tipFont, ClientRectangle, _tipColor,
                        BackColor, flags | TextFormatFlags.VerticalCenter);
            }
            // Unlike the hint, the border is drawn after every message, not just WM_PAINT. It is
            // light blue while focused and the active border colour otherwise.
            if (_showBorder)
            {
                using (Pen p = new Pen(
                    Focused
                        ? Color.FromKnownColor(KnownColor.LightBlue)
                        : Color.FromKnownColor(KnownColor.ActiveBorder), 1))
                // Width and height are reduced by one so the right and bottom lines fall inside
                // the client area.
                using (Graphics g = Graphics.FromHwnd(Handle))
                    g.DrawRectangle(p,
                    new Rectangle(ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width - 1,
                        ClientRectangle.Height - 1));
            }
        }
    }
}
