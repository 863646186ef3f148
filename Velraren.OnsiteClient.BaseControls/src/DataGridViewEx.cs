/*
 * Extends DataGridView with a CellButtonClick event that DataGridViewButtonCellEx raises through
 * OnCellButtonClick, an optional line under the column headers, and proportional column resizing
 * when the grid's width changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.BaseControls
{
    public class DataGridViewEx : DataGridView
    {
        public event EventHandler<DataGridViewCellMouseEventArgs> CellButtonClick;
        /// <summary>
        /// Internal, so only cells in this assembly can raise CellButtonClick.
        /// </summary>
        internal void OnCellButtonClick(DataGridViewCellMouseEventArgs args)
        {
            CellButtonClick?.Invoke(this, args);
        }

        /// <summary>
        /// 是否显示首行的顶部水平河里，默认为false
        /// </summary>
        public bool ShowFirstRowTopHorizontalGrid { get; set; }
        public bool IsSelectedAllPage { get; set; }
        /// <summary>
        /// 是否启用自动缩放列宽，默认为 True
        /// </summary>
        public bool EnableAutoScaleWidth { get; set; } = true;

        double _lastWidth;
        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            base.OnRowPostPaint(e);
            if (this.ShowFirstRowTopHorizontalGrid)
            {
                Graphics graphics = e.Graphics;
                Pen pen = new Pen(this.GridColor);
                // The top-left header cell's display rectangle gives the line's left end; the line
                // runs at ColumnHeadersHeight to the control's right edge after each row is
                // painted.
                Rectangle rec = this.GetCellDisplayRectangle(-1, -1, true);
                graphics.DrawLine(pen, new Point(rec.Left, this.ColumnHeadersHeight),
                    new Point(this.Width, this.ColumnHeadersHeight));
                pen.Dispose();
            }
        }

        protected override void OnCreateControl()
        {
            // Reference width for the first resize, so column widths are treated as laid out for
            // an 820-pixel grid.
            this._lastWidth = 820;
            base.OnCreateControl();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            if(EnableAutoScaleWidth && Width >= 100)
            {
                // Each column is scaled by the width ratio but never below its MinimumWidth; going
                // from 820 to 1230 pixels gives a ratio of 1.5, so a 100-pixel column becomes 150.
                double zoomrate = Width / _lastWidth;
                if (Columns != null && Columns.Count > 0)
                {
                    for (int i = 0; i < Columns.Count; i++)
                    {
                        Columns[i].Width = Math.Max(Columns[i].MinimumWidth, (int)(Columns[i].Width * zoomrate));
                    }
                    // Updated only when columns exist, so resizes of an empty grid build up into
                    // one ratio that is applied once columns are added.
                    _lastWidth = Width;
                }
            }
            base.OnSizeChanged(e);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("微软雅黑", 12f, FontStyle.Bold, GraphicsUnit.Pixel, 134);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.DefaultCellStyle = dataGridViewCellStyle2;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            dataGridViewCellStyle4.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.RowTemplate.DefaultCellStyle.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.RowTemplate.Height = 33;
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);
        }
    }
}
