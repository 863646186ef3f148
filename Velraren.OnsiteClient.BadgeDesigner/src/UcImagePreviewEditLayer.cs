/*
 * Dark strip laid over the bottom of the background-image preview. Its left half shows whether the
 * canvas background image is shown or hidden and toggles HideImage on click (raising
 * ViewImageStateChanged); its right half shows a delete icon and raises Deleting on click. The icon
 * under the pointer is drawn in its green (hover) form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Velraren.OnsiteClient.BadgeDesigner.Properties;
using Velraren.OnsiteClient.BaseControls;

namespace Velraren.OnsiteClient.BadgeDesigner
{
    public class UcImagePreviewEditLayer : UcTransparentControl
    {
        /// <summary>
        /// Backing value for HideImage; it changes only through the setter, including the toggle on
        /// a left click in the view half.
        /// </summary>
        private bool _hideImage;
        /// <summary>
        /// Hover flags that pick the green or gray icons. The two areas do not overlap, because
        /// Rectangle.Contains excludes the right edge, so at most one flag is true.
        /// </summary>
        private bool _hoverView;
        private bool _hoverDelete;

        public UcImagePreviewEditLayer()
        {
            Cursor = Cursors.Hand;
        }

        /// <summary>
        /// 是否隐藏背景图
        /// </summary>
        public bool HideImage
        {
            get => _hideImage;
            // The setter repaints even when the value is unchanged.
            set
            {
                _hideImage = value;
                Invalidate();
            }
        }

        public event EventHandler ViewImageStateChanged;

        public event EventHandler Deleting;

        /// <summary>
        /// Left half of the strip. With an odd width the delete half takes the extra pixel; a width
        /// of 101 gives a view area 50 px wide and a delete area from x 50 that is 51 px wide.
        /// </summary>
        private Rectangle ViewArea => new Rectangle(0, 0, Width / 2, Height);

        private Rectangle DeleteArea => new Rectangle(Width / 2, 0, Width - Width / 2, Height);

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            var viewImage = _hideImage
                ? (_hoverView ? Resources.Icon_HideImage_green : Resources.Icon_HideImage_gray)
                : (_hoverView ? Resources.Icon_ShowImage_green : Resources.Icon_ShowImage_gray);
            var deleteImage = _hoverDelete ? Resources.Icon_DeleteImage_green : Resources.Icon_DeleteImage_gray;
            DrawCentered(pe.Graphics, viewImage, ViewArea);
            DrawCentered(pe.Graphics, deleteImage, DeleteArea);
        }

        private static void DrawCentered(Graphics g, Image image, Rectangle area)
        {
            // Uses integer centring. A 20 px icon in a 50 px area starts 15 px in; an icon larger
            // than its area gets a negative offset and overflows it.
            g.DrawImage(image, area.Left + (area.Width - image.Width) / 2, area.Top + (area.Height - image.Height) / 2, image.Width, image.Height);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var hoverView = ViewArea.Contains(e.Location);
            var hoverDelete = DeleteArea.Contains(e.Location);
            // Repaints only when a hover flag flips, not on every mouse move.
            if (hoverView != _hoverView || hoverDelete != _hoverDelete)
            {
                _hoverView = hoverView;
                _hoverDelete = hoverDelete;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            _hoverView = _hoverDelete = false;
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            if (ViewArea.Contains(e.Location))
            {
                // HideImage is toggled before the event is raised, so handlers read the new state.
                HideImage = !HideImage;
                ViewImageStateChanged?.Invoke(this, System.EventArgs.Empty);
            }
            else if (DeleteArea.Contains(e.Location))
            {
                Deleting?.Invoke(this, System.EventArgs.Empty);
            }
        }
    }
}
