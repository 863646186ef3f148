/*
 * A clickable badge-template tile that shows a zoomed thumbnail with a title beneath it. Clicks on
 * the thumbnail, the title or the tile background all set Selected to true. Setting Selected
 * repaints a border around the thumbnail and raises SelectStateChanged, but only when the value
 * actually changes. The cell itself never clears Selected; that happens only when other code sets
 * it to false.
 */
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Views.EventArgs;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    /// <summary>
    /// 胸卡模板: 封面缩略图 + 标题, 点击选中
    /// </summary>
    public partial class UcBadgeTemplateCell : UcBase
    {
        private bool _selected;
        private Color _borderColor;
        private Color _selectedBorderColor;

        public UcBadgeTemplateCell()
        {
            InitializeComponent();
        }

        public override string Title
        {
            get => lblTitle.Text;
            set => lblTitle.Text = value;
        }

        public Image Thumb
        {
            get => picThumb.Image;
            set => picThumb.Image = value;
        }

        public ContentAlignment TextAlign
        {
            get => lblTitle.TextAlign;
            set => lblTitle.TextAlign = value;
        }

        /// <summary>
        /// Changing either border colour invalidates the control, so the border is redrawn with the
        /// new colour.
        /// </summary>
        public Color BorderColor
        {
            get => _borderColor;
            set
            {
                _borderColor = value;
                Invalidate();
            }
        }

        public Color SelectedBorderColor
        {
            get => _selectedBorderColor;
            set
            {
                _selectedBorderColor = value;
                Invalidate();
            }
        }

        public bool Selected
        {
            get => _selected;
            set
            {
                // Skipping unchanged values keeps repeated clicks on an already selected cell from
                // raising duplicate events or repaints.
                if (value != _selected)
                {
                    _selected = value;
                    Invalidate();
                    SelectStateChanged?.Invoke(this, new SelectStateChangedEventArgs(_selected));
                }
            }
        }

        public event EventHandler<SelectStateChangedEventArgs> SelectStateChanged;

        private void Cell_Click(object sender, EventArgs e)
        {
            Selected = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The border sits one pixel outside the thumbnail. For the designer's 156×220
            // thumbnail at (2,2) the rectangle is (1,1,157,221), which DrawRectangle strokes from
            // x 1 to 158.
            var borderRect = new Rectangle(picThumb.Left - 1, picThumb.Top - 1, picThumb.Width + 1, picThumb.Height + 1);
            // When selected, the border uses SelectedBorderColor at width 2; otherwise it uses
            // BorderColor at width 1.
            using (var pen = new Pen(Selected ? SelectedBorderColor : BorderColor, Selected ? 2 : 1))
            {
                e.Graphics.DrawRectangle(pen, borderRect);
            }
        }
    }
}
