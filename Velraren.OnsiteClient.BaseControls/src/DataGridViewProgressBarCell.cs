/*
 * Paints a rounded progress bar inside a grid cell and reads the bar's size, colours and label
 * setting from the owning progress bar column. Each repaint first runs the normal cell painting
 * and blanks the cell with its back colour. It then draws the track as two half-circle caps joined
 * by a rectangle, lays the filled part over it in the fore colour, and may add a percentage label
 * beside the bar or over its right end. Nothing is cached between repaints.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.BaseControls
{
    public class DataGridViewProgressBarCell : DataGridViewCell
    {
        /// <summary>
        /// Null when the cell sits in any other column type, and Paint dereferences it, so the cell
        /// must only be used in a DataGridViewProgressBarColumn.
        /// </summary>
        public DataGridViewProgressBarColumn OwnerColumnEx
        {
            get
            {
                return this.OwningColumn as DataGridViewProgressBarColumn;
            }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value,
          object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            // Header rows (index -1) get only the base painting.
            if (rowIndex < 0) return;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            using (SolidBrush backBrush = new SolidBrush(cellStyle.BackColor)) graphics.FillRectangle(backBrush, cellBounds);
            // The bar is clamped to the cell, so a 200 px bar in a 150 px wide cell is drawn 150
            // px wide.
            int progressBarWidth = OwnerColumnEx.ProgressBarWidth > cellBounds.Width ? cellBounds.Width : OwnerColumnEx.ProgressBarWidth;
            int progressBarHeight = OwnerColumnEx.ProgressBarHeight > cellBounds.Height ? cellBounds.Height : OwnerColumnEx.ProgressBarHeight;
            int left = cellBounds.Left;
            int top = cellBounds.Top + (cellBounds.Height - progressBarHeight) / 2;
            Rectangle leftCap = new Rectangle(left, top, progressBarHeight, progressBarHeight);
            using (SolidBrush trackBrush = new SolidBrush(OwnerColumnEx.ProgressBarBackColor)) graphics.FillPie(trackBrush, leftCap, 90, 180);
            int halfHeight = progressBarHeight / 2;
            // With width 100 and height 10, the left cap spans 0..10 but shows only its left half
            // (0..5). The middle runs 5..95, and the right cap spans 90..100 but shows 95..100, so
            // the track ends exactly at the bar width.
            Rectangle middleBar = new Rectangle(left + halfHeight, top, progressBarWidth - progressBarHeight, progressBarHeight);
            using (SolidBrush trackBrush = new SolidBrush(OwnerColumnEx.ProgressBarBackColor)) graphics.FillRectangle(trackBrush, middleBar);
            Rectangle rightCap = new Rectangle(middleBar.Right - halfHeight, top, progressBarHeight, progressBarHeight);
            using (SolidBrush trackBrush = new SolidBrush(OwnerColumnEx.ProgressBarBackColor)) graphics.FillPie(trackBrush, rightCap, 270, 180);
            // formattedValue must hold a boxed double, which is then clamped to 0..100.
            double progressValue = (double)formattedValue;
            progressValue = progressValue < 0 ? 0 : progressValue;
            progressValue = progressValue > 100 ? 100 : progressValue;
            // The fill is skipped when it would not be seen: its colour matches the track, is
            // empty, or is transparent.
            if (OwnerColumnEx.ProgressBarForeColor != OwnerColumnEx.ProgressBarBackColor)
            {
                if ((!OwnerColumnEx.ProgressBarForeColor.IsEmpty) && (OwnerColumnEx.ProgressBarForeColor != Color.Transparent))
                {
                    // The width is truncated to whole pixels, so 37.5% of 120 gives 45.
                    int filledWidth = (int)((progressValue / 100) * progressBarWidth);
                    if (filledWidth > 0)
                    {
                        using (SolidBrush brush = new SolidBrush(OwnerColumnEx.ProgressBarForeColor))
                        // A fill narrower than the bar height has no room for two caps, so it is
                        // drawn as a plain rectangle.
                        if (filledWidth < progressBarHeight)
                        {
                            graphics.FillRectangle(brush, new Rectangle(left, top, filledWidth, progressBarHeight));
                        }
                        else
                        {
                            int middleWidth = filledWidth - progressBarHeight;
                            if (middleWidth > 0)
                            {
                                graphics.FillPie(brush, leftCap, 90, 180);
                                // The rectangle is widened by one pixel on each side so it
                                // overlaps both caps and no gap shows at the seams.
                                middleBar = new Rectangle(left + halfHeight - 1, top, middleWidth + 2, progressBarHeight);
                                graphics.FillRectangle(brush, middleBar);
                                rightCap = new Rectangle(middleBar.Right - halfHeight - 1, top, progressBarHeight, progressBarHeight);
                                graphics.FillPie(brush, rightCap, 270, 180);
                            }
                            else
                            {
                                // This branch runs only when the fill width equals the bar height
                                // exactly, so the fill is one full circle.
                                graphics.FillEllipse(brush, new Rectangle(left, top, progressBarHeight, progressBarHeight));
                            }
                        }
                    }
                }
            }
            if (OwnerColumnEx.ShowProgressValue && progressValue > 0)
            {
                // Values above 1 round to a whole percent (37.5 shows "38%"), while smaller ones
                // keep one decimal ("0.5%"). Zero shows no label at all.
                string str = (progressValue > 1 ? progressValue.ToString("f0") : progressValue.ToString("f1")) + "%";
               Size TextSize = TextRenderer.MeasureText(str, OwnerColumnEx.DefaultCellStyle.Font);
                Rectangle rectangle;
                // The label goes 15 px to the right of the bar when it fits in the cell. Otherwise
                // it is right-aligned to the bar's end and drawn over it.
                if (TextSize.Width + 15 + progressBarWidth < cellBounds.Width)
                {
                    rectangle = new Rectangle(left + progressBarWidth + 15, cellBounds.Top + (cellBounds.Height - TextSize.Height) / 2, TextSize.Width + 8, TextSize.Height + 5);
                }
                else
                {
                    rectangle = new Rectangle(left + progressBarWidth - TextSize.Width, cellBounds.Top + (cellBounds.Height - TextSize.Height) / 2, TextSize.Width + 8, TextSize.Height + 5);
                }
                // The text is measured with the column's default font but drawn with the cell
                // style font.
                TextRenderer.DrawText(graphics, str, cellStyle.Font, rectangle, OwnerColumnEx.DefaultCellStyle.ForeColor, TextFormatFlags.Default);
            }
        }

    }
}
