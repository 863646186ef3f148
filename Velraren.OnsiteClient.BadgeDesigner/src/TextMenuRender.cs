/*
 * Renderer for text-only context menus: white background, a thin grey border, and a light green
 * band with green text behind the item under the pointer.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.BadgeDesigner
{
    public class TextMenuRender : ToolStripRenderer
    {
        /// <summary>
        /// Used only for items that are both selected and enabled.
        /// </summary>
        private static readonly Color HighlightBackColor = Color.FromArgb(232, 246, 240);
        private static readonly Color HighlightForeColor = Color.FromArgb(0, 170, 110);

        /// <summary>
        /// Clears the whole strip to white, which is why unselected items need no background of
        /// their own.
        /// </summary>
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            e.Graphics.Clear(Color.White);
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            using (var pen = new Pen(Color.FromArgb(216, 216, 216)))
            {
                // Width-1 and Height-1 keep the 1-pixel right and bottom edges inside the strip.
                // DrawRectangle covers one pixel past the given width and height.
                e.Graphics.DrawRectangle(pen, 0, 0, e.ToolStrip.Width - 1, e.ToolStrip.Height - 1);
            }
        }

        /// <summary>
        /// Disabled or unselected items draw nothing and show the white strip background.
        /// </summary>
        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            if (e.Item.Selected && e.Item.Enabled)
            {
                using (var brush = new SolidBrush(HighlightBackColor))
                {
                    // The item's Graphics is in item coordinates, so the band starts at the origin
                    // and covers the item's own size.
                    e.Graphics.FillRectangle(brush, new Rectangle(Point.Empty, e.Item.Size));
                }
            }
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            // The colour must be set before base.OnRenderItemText, which draws with e.TextColor.
            e.TextColor = e.Item.Selected && e.Item.Enabled ? HighlightForeColor : Color.FromArgb(75, 96, 107);
            base.OnRenderItemText(e);
        }
    }
}
