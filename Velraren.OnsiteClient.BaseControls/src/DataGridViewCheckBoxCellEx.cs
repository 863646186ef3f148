/*
 * Paints a boolean grid cell as one of three images and toggles its value when the image gets a
 * single left click. Each image property falls back to the owning DataGridViewCheckBoxColumnEx's
 * image when the cell has none. Paint picks the image, fits it into the cell and stores its
 * cell-relative rectangle, which OnMouseClick then hit-tests.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.BaseControls
{
    internal class DataGridViewCheckBoxCellEx : DataGridViewCheckBoxCell
    {
        public Image CheckedImage
        {
            get => _checkedImage ?? OwnerColumnEx.CheckedImage;
            set => _checkedImage = value;
        }

        public Image UncheckedImage
        {
            get => _uncheckedImage ?? OwnerColumnEx.UncheckedImage;
            set => _uncheckedImage = value;
        }

        public Image ThreeStateImage
        {
            get => _threeStateImage ?? OwnerColumnEx.ThreeStateImage;
            set => _threeStateImage = value;
        }


        private Image _checkedImage;
        private Image _uncheckedImage;
        private Image _threeStateImage;
        private Rectangle _checkBoxRectangle;

        public DataGridViewCheckBoxColumnEx OwnerColumnEx { get { return OwningColumn as DataGridViewCheckBoxColumnEx; } }
        public override Type FormattedValueType => typeof(bool);

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value,
            object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            // The base check box is painted first and then covered by the back colour fill,
            // leaving only the image and the border visible.
            using (var backBrush = new SolidBrush(cellStyle.BackColor))
                graphics.FillRectangle(backBrush, cellBounds);
            Image image;
            if (rowIndex < 0)
            {
                // For a negative row index the image reflects the whole column: checked when every
                // shown row is checked, three-state when at least one is, otherwise unchecked.
                image = OwnerColumnEx.IsAllShownChecked ? CheckedImage : OwnerColumnEx.IsAnyChecked ? ThreeStateImage : UncheckedImage;
            }
            else
            {
                // Anything other than a boxed true, including null, is drawn as unchecked.
                image = (value is bool isChecked && isChecked) ? CheckedImage : UncheckedImage;
            }
            if (image != null)
            {
                Rectangle rectangle;
                // An image larger than the cell in either direction shrinks to a square whose side
                // is the smallest of its own and the cell's width and height; a 24x24 image in a
                // 100x20 cell becomes 20x20 with no vertical offset. A fitting image keeps its
                // size and is centred vertically at the cell's left.
                if (image.Width > cellBounds.Width || image.Height > cellBounds.Height)
                {
                    int length = Math.Min(image.Height, cellBounds.Height);
                    length = Math.Min(Math.Min(image.Width, cellBounds.Width), length);
                    rectangle = new Rectangle(cellBounds.X, cellBounds.Y + (cellBounds.Height - length) / 2, length, length);
                    // Stored with X 0 and a cell-relative Y to match e.Location in OnMouseClick,
                    // which is also relative to the cell.
                    _checkBoxRectangle = new Rectangle(0, (cellBounds.Height - length) / 2, length, length);
                }
                else
                {
                    rectangle = new Rectangle(cellBounds.X, cellBounds.Y + (cellBounds.Height - image.Height) / 2, image.Width, image.Height);
                    _checkBoxRectangle = new Rectangle(0, (cellBounds.Height - image.Height) / 2, image.Width, image.Height);
                }
                graphics.DrawImage(image, rectangle);
            }
            base.PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
        }

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left && e.Clicks == 1 && _checkBoxRectangle.Contains(e.Location))
            {
                // A null or non-bool value counts as false, so the first click sets it to true.
                bool oldValue = DataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value is bool currentValue && currentValue;
                DataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = !oldValue;
            }
        }
    }

}
