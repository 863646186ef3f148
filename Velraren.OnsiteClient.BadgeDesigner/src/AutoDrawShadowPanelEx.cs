/*
 * Scrolling panel that hosts the design canvases and paints a soft shadow to the right of and
 * below every visible canvas, so the white card stands out from the grey work area.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.BadgeDesigner
{
    public class AutoDrawShadowPanelEx : Panel
    {
        /// <summary>
        /// 阴影宽度（像素）
        /// </summary>
        private const int ShadowThickness = 6;

        public AutoDrawShadowPanelEx()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (Control control in Controls)
            {
                if (control is UcCanvas && control.Visible)
                {
                    // 由外向内逐层加深，形成渐变阴影
                    for (int i = ShadowThickness; i > 0; i--)
                    {
                        using (var brush = new SolidBrush(Color.FromArgb(60 / i, Color.Black)))
                        {
                            e.Graphics.FillRectangle(brush, control.Left + i, control.Top + i, control.Width, control.Height);
                        }
                    }
                }
            }
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            Invalidate();
        }
    }
}
