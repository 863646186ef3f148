/*
 * Provides a boolean grid column whose cells and header show images instead of standard check
 * boxes, and whose header opens a menu to select all, select the current page, or clear the
 * selection. The column keeps two flags, IsAllChecked and IsCurrentPageChecked, each with a change
 * event, and computes IsAllShownChecked and IsAnyChecked by scanning the grid's rows. The nested
 * header cell picks its image from these values. Its menu handlers write every row's value, update
 * the flags and invalidate the column so the header and cells repaint. Row cells
 * (DataGridViewCheckBoxCellEx) read the same values when they paint.
 */
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.BaseControls
{
    /// <summary>
    /// 增强选择框
    /// </summary>
    public class DataGridViewCheckBoxColumnEx : DataGridViewCheckBoxColumn
    {
        /// <summary>
        /// Header cell whose image shows the column's selection state; clicking its image area
        /// opens the selection menu rather than toggling anything directly.
        /// </summary>
        private class DataGridViewCheckBoxHeaderCell : DataGridViewColumnHeaderCell
        {
            private Rectangle _checkBoxRectangle;
            public DataGridViewCheckBoxColumnEx OwnerColumnEx { get { return OwningColumn as DataGridViewCheckBoxColumnEx; } }

            protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates dataGridViewElementState,
                object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                // IsAllChecked takes priority and shows the checked image; when only the shown
                // rows are all checked the three-state image appears, otherwise the unchecked one.
                // DataGridViewCheckBoxCellEx's negative-row branch uses IsAnyChecked instead.
                Image image = OwnerColumnEx.IsAllChecked ? OwnerColumnEx.CheckedImage
                    : OwnerColumnEx.IsAllShownChecked ? OwnerColumnEx.ThreeStateImage
                    : OwnerColumnEx.UncheckedImage;
                Rectangle rectangle;
                // Same fitting as the data cells: an oversized image becomes a square of the
                // smallest dimension, and the stored hit rectangle is cell-relative with X 0.
                if (image.Width > cellBounds.Width || image.Height > cellBounds.Height)
                {
                    int length = Math.Min(image.Height, cellBounds.Height);
                    length = Math.Min(Math.Min(image.Width, cellBounds.Width), length);
                    rectangle = new Rectangle(cellBounds.X, cellBounds.Y + (cellBounds.Height - length) / 2, length, length);
                    _checkBoxRectangle = new Rectangle(0, (cellBounds.Height - length) / 2, length, length);
                }
                else
                {
                    rectangle = new Rectangle(cellBounds.X, cellBounds.Y + (cellBounds.Height - image.Height) / 2, image.Width, image.Height);
                    _checkBoxRectangle = new Rectangle(0, (cellBounds.Height - image.Height) / 2, image.Width, image.Height);
                }
                graphics.DrawImage(image, rectangle);
            }

            /// <summary>
            /// Menu shown under the header, built once per header cell in the constructor.
            /// </summary>
            readonly ContextMenuStrip contextMenuSelectAll = new ContextMenuStrip();
            readonly ToolStripMenuItem toolStripMenuItemSelectAll = new ToolStripMenuItem();
            readonly ToolStripMenuItem toolStripMenuItemSelectPage = new ToolStripMenuItem();
            readonly ToolStripMenuItem toolStripMenuItemCancalSelect = new ToolStripMenuItem();

            /// <summary>
            /// Builds the menu's three items and wires each item's Click to its handler; the labels
            /// come from ResourceVisitor.GetString by key.
            /// </summary>
            public DataGridViewCheckBoxHeaderCell()
            {
                contextMenuSelectAll.BackColor = Color.White;
                contextMenuSelectAll.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
                contextMenuSelectAll.Items.AddRange(new ToolStripItem[] { toolStripMenuItemSelectAll, toolStripMenuItemSelectPage, toolStripMenuItemCancalSelect });
                contextMenuSelectAll.Name = "contextMenuStripMoreOperation";
                contextMenuSelectAll.ShowImageMargin = false;
                contextMenuSelectAll.Size = new Size(138, 76);
                toolStripMenuItemSelectAll.AccessibleName = "";
                toolStripMenuItemSelectAll.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
                toolStripMenuItemSelectAll.ForeColor = SystemColors.ControlText;
                toolStripMenuItemSelectAll.Name = "toolStripMenuItemSelectAll";
                toolStripMenuItemSelectAll.Size = new Size(137, 24);
                toolStripMenuItemSelectAll.Text = ResourceVisitor.GetString("CheckBox_SelectAll", "选择全部");
                toolStripMenuItemSelectAll.Click += new EventHandler(ToolStripMenuItemSelectAll_Click);
                toolStripMenuItemSelectPage.AccessibleName = "";
                toolStripMenuItemSelectPage.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
                toolStripMenuItemSelectPage.ForeColor = SystemColors.ControlText;
                toolStripMenuItemSelectPage.Name = "toolStripMenuItemSelectPage";
                toolStripMenuItemSelectPage.Size = new Size(137, 24);
                toolStripMenuItemSelectPage.Text = ResourceVisitor.GetString("CheckBox_SelectThispage", "仅选择本页");
                toolStripMenuItemSelectPage.Click += new EventHandler(ToolStripMenuItemSelectPage_Click);
                toolStripMenuItemCancalSelect.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
                toolStripMenuItemCancalSelect.Name = "toolStripMenuItemCancalSelect";
                toolStripMenuItemCancalSelect.Size = new Size(137, 24);
                toolStripMenuItemCancalSelect.Text = ResourceVisitor.GetString("CheckBox_CancelSelectAll", "取消全部选择");
                toolStripMenuItemCancalSelect.Click += new EventHandler(ToolStripMenuItemCancalSelect_Click);
            }

            private void ToolStripMenuItemCancalSelect_Click(object sender, EventArgs e)
            {
                // The flag is cleared before the rows change, so CheckAllStateChanged handlers see
                // the cleared flag while the row values are still the old ones.
                OwnerColumnEx.IsAllChecked = false;
                var datagridview = OwningColumn.DataGridView;
                for (int rowIndex = 0; rowIndex < datagridview.Rows.Count; rowIndex++)
                {
                    datagridview.Rows[rowIndex].Cells[OwningColumn.Index].Value = false;
                }
                // Repaints the column so the header image and every cell image reflect the new
                // values.
                OwningColumn.DataGridView.InvalidateColumn(OwningColumn.Index);
            }

            private void ToolStripMenuItemSelectPage_Click(object sender, EventArgs e)
            {
                var datagridview = OwningColumn.DataGridView;
                for (int rowIndex = 0; rowIndex < datagridview.Rows.Count; rowIndex++)
                {
                    datagridview.Rows[rowIndex].Cells[OwningColumn.Index].Value = true;
                }
                // Only IsCurrentPageChecked is set, after the rows are written. IsAllChecked is
                // left as it is, so the header shows the three-state image through
                // IsAllShownChecked.
                OwnerColumnEx.IsCurrentPageChecked = true;
                OwningColumn.DataGridView.InvalidateColumn(OwningColumn.Index);
            }

            private void ToolStripMenuItemSelectAll_Click(object sender, EventArgs e)
            {
                // Unlike the page handler, this sets the flag before writing the rows, and it is
                // the flag that makes the header show the checked image.
                OwnerColumnEx.IsAllChecked = true;
                var datagridview = OwningColumn.DataGridView;
                for (int rowIndex = 0; rowIndex < datagridview.Rows.Count; rowIndex++)
                {
                    datagridview.Rows[rowIndex].Cells[OwningColumn.Index].Value = true;
                }
                OwningColumn.DataGridView.InvalidateColumn(OwningColumn.Index);
            }

            protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
            {
                base.OnMouseClick(e);
                // _checkBoxRectangle is cell-relative like e.Location, so only a click on the
                // header's image opens the menu.
                if (e.Button == MouseButtons.Left && e.Clicks == 1 && _checkBoxRectangle.Contains(e.Location))
                {
                    // Items are shown by state: clear appears once anything is fully selected,
                    // select-all hides once IsAllChecked is set, and select-page hides once every
                    // shown row is checked. After select-page, for example, only select-all and
                    // clear remain.
                    toolStripMenuItemCancalSelect.Visible = OwnerColumnEx.IsAllShownChecked || OwnerColumnEx.IsAllChecked;
                    toolStripMenuItemSelectAll.Visible = !OwnerColumnEx.IsAllChecked;
                    toolStripMenuItemSelectPage.Visible = !OwnerColumnEx.IsAllShownChecked;
                    // Placed at the grid's left edge, 2 pixels below the column headers.
                    contextMenuSelectAll.Show(OwnerColumnEx.DataGridView, new Point(0, OwnerColumnEx.DataGridView.ColumnHeadersHeight + 2));
                }

            }
        }

        bool _isAllChecked;
        public event EventHandler CheckAllStateChanged;
        bool _isCurrentPageChecked;
        public event EventHandler CheckCurrentPageStateChanged;

        /// <summary>
        /// Every non-new row's value is cast straight to bool, so the column expects bool values in
        /// all real rows.
        /// </summary>
        public bool IsAllShownChecked
        {
            get
            {
                if (DataGridView.Rows.Count > 0)
                {
                    for (int i = 0; i < DataGridView.Rows.Count; i++)
                    {
                        if (!DataGridView.Rows[i].IsNewRow)
                        {
                            object value = DataGridView.Rows[i].Cells[Index].Value;
                            if (((bool)value) == false)
                            {
                                return false;
                            }
                        }
                    }
                    // Reached only when no real row is false; it returns true only if a real row
                    // exists, so a grid whose single row is the new-row placeholder gives false.
                    return DataGridView.Rows.Count > 1 || !DataGridView.Rows[0].IsNewRow;
                }
                return false;
            }
        }

        public bool IsAllChecked
        {
            get => _isAllChecked;
            // Raises CheckAllStateChanged on every assignment, even when the value is unchanged;
            // IsCurrentPageChecked raises its event only on a change.
            set
            {
                if (value != _isAllChecked)
                {
                    _isAllChecked = value;
                }
                CheckAllStateChanged?.Invoke(this, new EventArgs());
            }
        }

        public bool IsCurrentPageChecked
        {
            get => _isCurrentPageChecked;
            set
            {
                if (value != _isCurrentPageChecked)
                {
                    _isCurrentPageChecked = value;
                    CheckCurrentPageStateChanged?.Invoke(this, new EventArgs());
                }
            }
        }

        public bool IsAnyChecked
        {
            get
            {
                // The flag alone counts as checked, without looking at any row values.
                if (IsAllChecked) return true;

                if (DataGridView.Rows.Count > 0)
                {
                    for (int i = 0; i < DataGridView.Rows.Count; i++)
                    {
                        if (!DataGridView.Rows[i].IsNewRow)
                        {
                            object value = DataGridView.Rows[i].Cells[Index].Value;
                            if (((bool)value) == true)
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
        }


        /// <summary>
        /// Default images come from the project resources; per-cell images in
        /// DataGridViewCheckBoxCellEx override these.
        /// </summary>
        public Image CheckedImage { get; set; } = Properties.Resources.icon_checkall;

        public Image UncheckedImage { get; set; } = Properties.Resources.icon_uncheck;

        public Image ThreeStateImage { get; set; } = Properties.Resources.icon_checkpage;

        public DataGridViewCheckBoxColumnEx()
        {
            // Installs the image-drawing cell and header cell, and declares the values as bool,
            // which IsAllShownChecked and IsAnyChecked rely on when casting.
            CellTemplate = new DataGridViewCheckBoxCellEx();
            ValueType = typeof(bool);
            HeaderCell = new DataGridViewCheckBoxHeaderCell();
        }

        public override object Clone()
        {
            // DataGridViewColumn.Clone copies only the properties the base class knows, so the
            // three image properties added here are copied explicitly.
            DataGridViewCheckBoxColumnEx result = (DataGridViewCheckBoxColumnEx)base.Clone();
            result.CheckedImage = this.CheckedImage;
            result.UncheckedImage = this.UncheckedImage;
            result.ThreeStateImage = this.ThreeStateImage;
            return result;
        }
    }
}
