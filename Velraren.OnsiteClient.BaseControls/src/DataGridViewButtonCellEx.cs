/*
 * Draws a flat button with an icon and text inside a grid cell, and turns a single left click on
 * that button into the owning DataGridViewEx's CellButtonClick event. Each appearance property
 * holds a per-cell value and falls back to the owning DataGridViewButtonColumnEx defaults; colour
 * and font then fall back to the row's default style. Paint lays out the button, icon and text and
 * records the button rectangle. OnMouseClick hit-tests against that rectangle, so a click only
 * counts on a cell that has already been painted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.BaseControls
{
    public class DataGridViewButtonCellEx : DataGridViewCell
    {
        string _text;
        Image _image;
        Color _foreColor;
        Font _font;
        /// <summary>
        /// Button area from the last Paint, in the grid's coordinates because it comes from
        /// cellBounds. It stays empty until the first paint, so no click can hit before then.
        /// </summary>
        Rectangle _buttonRect;

        /// <summary>
        /// Text, Image, ForeColor, Font and Paint all read column defaults through this cast, so
        /// the cell expects to sit in a DataGridViewButtonColumnEx.
        /// </summary>
        public DataGridViewButtonColumnEx OwningColumnEx { get { return OwningColumn as DataGridViewButtonColumnEx; } }

        public string Text
        {
            get
            {
                // Null, empty or whitespace-only text counts as unset, so assigning "  " shows the
                // column's ButtonText instead.
                if (string.IsNullOrWhiteSpace(_text))
                {
                    return OwningColumnEx.ButtonText;
                }
                else
                {
                    return _text;
                }
            }
            set => _text = value;
        }

        public override Type FormattedValueType => typeof(string);

        public Image Image
        {
            get
            {
                if (_image == null)
                {
                    return OwningColumnEx.ButtonImage;
                }
                else
                {
                    return _image;
                }
            }
            set => _image = value;
        }

        public Color ForeColor
        {
            get
            {
                // Color.Empty means unset here; the chain is the cell colour, then the column's
                // ButtonForeColor, then the row's default style colour.
                if (_foreColor.IsEmpty)
                {
                    if (!OwningColumnEx.ButtonForeColor.IsEmpty)
                    {
                        return OwningColumnEx.ButtonForeColor;
                    }
                    else
                    {
                        return OwningRow.DefaultCellStyle.ForeColor;
                    }
                }
                else
                {
                    return _foreColor;
                }
            }
            set => _foreColor = value;
        }

        public Font Font
        {
            get
            {
                if (_font == null)
                {
                    return OwningColumnEx.ButtonFont ?? OwningRow.DefaultCellStyle.Font;
                }
                else
                {
                    return _font;
                }
            }
            set => _font = value;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds,
            int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue,
            string errorText, DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // 文本由下面自绘: 基类不画内容 (Mono 的基类内容绘制读取单元格自身 Style, 未设置时为 null)
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);
            // Header cells (negative row index) get only the base background and border; the
            // button is drawn for data rows only.
            if (rowIndex >= 0)
            {
                using (SolidBrush backBrush = new SolidBrush(cellStyle.BackColor))
                {
                    graphics.FillRectangle(backBrush, cellBounds);
                }

                /// 设置按钮显示位置
                Point buttonLoc = new Point(cellBounds.X, cellBounds.Y + (cellBounds.Height - OwningColumnEx.ButtonSize.Height) / 2);
                // The button sits at the cell's left edge, centred vertically: a 33-pixel cell
                // with a ButtonSize height of 24 gives a top offset of (33 - 24) / 2 = 4.
                Rectangle buttonRect = new Rectangle(buttonLoc, OwningColumnEx.ButtonSize);
                /// 绘制按钮背景颜色
                using (SolidBrush buttonBrush = new SolidBrush(OwningColumnEx.ButtonBackColor))
                {
                    graphics.FillRectangle(buttonBrush, buttonRect);
                }
                /// 绘制按钮边线
                if (!OwningColumnEx.ButtonBorderColor.IsEmpty &&
                    OwningColumnEx.ButtonBorderColor != Color.Transparent &&
                    OwningColumnEx.ButtonBorderColor != OwningColumnEx.ButtonBackColor)
                {
                    // A border is drawn only when its colour is set, is not transparent and
                    // differs from the button fill, since in those cases it would not be visible
                    // anyway.
                    using (Pen borderPen = new Pen(OwningColumnEx.ButtonBorderColor))
                    {
                        graphics.DrawRectangle(borderPen, buttonRect);
                    }
                }

                // The icon is inset 14 pixels from the button's left edge and centred vertically
                // within the button, not within the cell.
                Point imageLoc = new Point(buttonLoc.X + 14, buttonLoc.Y + (OwningColumnEx.ButtonSize.Height - OwningColumnEx.ImageSize.Height) / 2);
                Rectangle imageRect = new Rectangle(imageLoc, OwningColumnEx.ImageSize);
                /// 绘制图标
                graphics.DrawImage(Image, imageRect);
                /// 绘制文本
                Rectangle textRec = new Rectangle(imageRect.Right + 3, buttonRect.Y, buttonRect.X + buttonRect.Width - imageRect.Right - 3, buttonRect.Height - 2);
                // The text box starts 3 pixels right of the icon and runs to the button's right
                // edge. With the button at X 0 and 100 wide, the icon spans X 14 to 30, so the
                // text runs from X 33 with width 100 - 30 - 3 = 67.
                TextRenderer.DrawText(graphics, Text, Font, textRec, ForeColor, TextFormatFlags.VerticalCenter);
                // Saved for the hit test in OnMouseClick.
                _buttonRect = buttonRect;
            }
            // The border is painted last so the background and button fills cannot cover it.
            base.PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
        }

        protected override void OnMouseEnter(int rowIndex)
        {
            base.OnMouseEnter(rowIndex);
        }

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseClick(e);
            DataGridViewEx datagrid = this.DataGridView as DataGridViewEx;
            if (e.Button == MouseButtons.Left && e.Clicks == 1
                && datagrid != null)
            {
                // e.X and e.Y are relative to the cell, so the cell's display origin is added to
                // match _buttonRect's grid coordinates; a click at (10, 8) in a cell displayed at
                // (200, 66) tests (210, 74).
                Rectangle rect = this.DataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                Point newPoint = new Point(e.X + rect.X, e.Y + rect.Y);
                if (_buttonRect.Contains(newPoint))
                {
                    // The grid raises the event with the original arguments; a click elsewhere in
                    // the cell, or in a grid that is not a DataGridViewEx, raises nothing.
                    datagrid.OnCellButtonClick(e);
                }
            }
        }

        protected override void OnMouseLeave(int rowIndex)
        {
            base.OnMouseLeave(rowIndex);
        }

    }
}
