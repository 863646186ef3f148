/*
 * The minimise / maximise / close buttons at the top right of the borderless main window. Each
 * button only raises its event (ClickMin, ClickMax, ClickClose); the window decides what to do.
 */
using System;
using System.Windows.Forms;
using Velraren.OnsiteClient.BaseControls;

namespace Velraren.OnsiteClient.WinformApp.UserControls
{
    /// <summary>
    /// 窗体控制按钮（最小化、最大化、关闭）
    /// </summary>
    public class UcControlBox : UcBase
    {
        /// <summary>
        /// Each event is raised with this control as sender, not the button; with no subscriber a
        /// click does nothing.
        /// </summary>
        public event EventHandler ClickMin;
        public event EventHandler ClickMax;
        public event EventHandler ClickClose;

        public UcControlBox()
        {
            // The 19px buttons sit at x 0, 27 and 54, leaving 8px gaps; the last ends at 54 + 19 =
            // 73.
            this.btnMin = NewButton(Properties.Resources.icon_min, 0, (s, e) => ClickMin?.Invoke(this, e));
            this.btnMax = NewButton(Properties.Resources.icon_max, 27, (s, e) => ClickMax?.Invoke(this, e));
            this.btnClose = NewButton(Properties.Resources.icon_close, 54, (s, e) => ClickClose?.Invoke(this, e));
            this.Controls.AddRange(new Control[] { this.btnMin, this.btnMax, this.btnClose });
            // 73 × 20 is exactly the span of the three buttons, so none is clipped.
            this.Size = new System.Drawing.Size(73, 20);
        }

        /// <summary>
        /// Builds a flat button with its image centred, a hand cursor and no tab stop, placed at
        /// (x, 0) with click attached.
        /// </summary>
        private static Button NewButton(System.Drawing.Image image, int x, EventHandler click)
        {
            var button = new Button
            {
                BackgroundImage = image,
                BackgroundImageLayout = ImageLayout.Center,
                FlatStyle = FlatStyle.Flat,
                Cursor = Cursors.Hand,
                Location = new System.Drawing.Point(x, 0),
                Size = new System.Drawing.Size(19, 20),
                TabStop = false
            };
            // Without this the flat style still draws a one-pixel border around the icon.
            button.FlatAppearance.BorderSize = 0;
            button.Click += click;
            return button;
        }

        private readonly Button btnMin;
        private readonly Button btnMax;
        private readonly Button btnClose;
    }
}
