/*
 * Defines a DataGridView column whose cell template is DataGridViewButtonCellEx and which holds
 * the button text, image, sizes, colors, font, cursor and border color as column-level settings.
 * The column only stores these values, and Clone copies them so that a cloned column keeps the
 * same settings.
 */
using System.Windows.Forms;

namespace Velraren.OnsiteClient.BaseControls
{
    /// <summary>
    /// DataGridView按钮列控件
    /// </summary>
    public class DataGridViewButtonColumnEx : DataGridViewColumn
    {
        /// <summary>
        /// 初始化<see cref="DataGridViewButtonColumnEx"/>类的新实例
        /// </summary>
        public DataGridViewButtonColumnEx()
        {
            // The grid creates each new cell in this column from this template.
            this.CellTemplate = new DataGridViewButtonCellEx();
            this.ValueType = typeof(string);
        }

        /// <summary>
        /// 单元格的文字
        /// </summary>
        public string ButtonText { get; set; }

        /// <summary>
        /// 单元格按钮的图片
        /// </summary>
        public System.Drawing.Image ButtonImage { get; set; }

        /// <summary>
        /// 单元格的大小
        /// </summary>
        public System.Drawing.Size ButtonSize { get; set; } = new System.Drawing.Size(80, 30);

        /// <summary>
        /// 单元格按钮的图片大小
        /// </summary>
        public System.Drawing.Size ImageSize { get; set; } = new System.Drawing.Size(14, 14);

        /// <summary>
        /// 单元格的背景颜色
        /// </summary>
        public System.Drawing.Color ButtonBackColor { get; set; } = System.Drawing.Color.White;

        /// <summary>
        /// 单元格文字的前景颜色    
        /// </summary>
        public System.Drawing.Color ButtonForeColor { get; set; } = System.Drawing.Color.Black;

        /// <summary>
        /// 单元格文字的字体
        /// </summary>
        public System.Drawing.Font ButtonFont { get; set; }

        /// <summary>
        /// 鼠标经过时指针显示为类型
        /// </summary>
        public Cursor Cursor { get; set; }

        /// <summary>
        /// 单元格按钮的边框颜色
        /// </summary>
        public System.Drawing.Color ButtonBorderColor { get; set; } = System.Drawing.Color.Empty;

        /// <summary>
        /// base.Clone copies only state known to the base column, so every property added to this
        /// class must also be copied here or the clone loses it. The image and font are copied by
        /// reference, so the clone shares those objects with this column.
        /// </summary>
        public override object Clone()
        {
            DataGridViewButtonColumnEx col = (DataGridViewButtonColumnEx)base.Clone();
            col.ButtonSize = ButtonSize;
            col.ButtonText = ButtonText;
            col.ButtonImage = ButtonImage;
            col.ButtonBackColor = ButtonBackColor;
            col.ImageSize = ImageSize;
            col.ButtonForeColor = ButtonForeColor;
            col.ButtonFont = ButtonFont;
            col.Cursor = Cursor;
            col.ButtonBorderColor = ButtonBorderColor;
            return col;
        }
    }
}
