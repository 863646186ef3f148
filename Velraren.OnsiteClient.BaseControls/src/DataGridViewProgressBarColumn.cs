/*
 * Defines a DataGridView column that holds double values, shows them in
 * DataGridViewProgressBarCell cells, and carries five style settings: width, height, back colour,
 * fore colour and whether the value is shown. Each setting's DefaultValue attribute matches its
 * initializer, so the designer writes a setting to code only once it has been changed. Clone
 * copies these settings by hand so that a copied column keeps them.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.BaseControls
{
	/// <summary>
	/// 进度条列
	/// </summary>
	public class DataGridViewProgressBarColumn : DataGridViewColumn
	{
		/// <summary>
		/// 进度条的宽度
		/// </summary>
		[DefaultValue(100),
		Category("样式"),
		Description("进度条总宽度"),
		Browsable(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		EditorBrowsable(EditorBrowsableState.Always)]
		public int ProgressBarWidth { get; set; } = 100;

		/// <summary>
		/// 进度条背景色
		/// </summary>
		[DefaultValue(typeof(Color), "White"),
		Category("样式"),
		Description("进度条背景色"),
		Browsable(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		EditorBrowsable(EditorBrowsableState.Always)]
		public Color ProgressBarBackColor { get; set; } = Color.White;

		/// <summary>
		/// 进度条前景色
		/// </summary>
		[DefaultValue(typeof(Color), "Green"),
		Category("样式"),
		Description("进度条前景色"),
		Browsable(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		EditorBrowsable(EditorBrowsableState.Always)]
		public Color ProgressBarForeColor { get; set; } = Color.Green;

		/// <summary>
		/// 进度条的高度
		/// </summary>
		[DefaultValue(5),
		Category("样式"),
		Description("进度条总高度"),
		Browsable(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		EditorBrowsable(EditorBrowsableState.Always)]
		public int ProgressBarHeight { get; set; } = 5;

		/// <summary>
		/// 是否显示进度值
		/// </summary>
		[DefaultValue(true),
		Category("样式"),
		Description("是否显示进度值"),
		Browsable(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		EditorBrowsable(EditorBrowsableState.Always)]
		public bool ShowProgressValue { get; set; } = true;

		/// <summary>
		/// 构造函数
		/// </summary>
		public DataGridViewProgressBarColumn()
		{
			// Declares the cell value type as double, which the grid uses when it formats and
			// parses cell values in this column.
			ValueType = typeof(double);
			// The grid copies this template to make the cell of this column in each new row.
			CellTemplate = new DataGridViewProgressBarCell();
		}

		/// <summary>
		/// 克隆数据表格的列
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			// The base clone copies only the standard column state, so each added style property
			// is assigned explicitly below; a property left out here would fall back to its
			// default on the copy.
			DataGridViewProgressBarColumn result = (DataGridViewProgressBarColumn)base.Clone();
			result.ProgressBarBackColor = ProgressBarBackColor;
			result.ProgressBarForeColor = ProgressBarForeColor;
			result.ProgressBarWidth = ProgressBarWidth;
			result.ProgressBarHeight = ProgressBarHeight;
			result.ShowProgressValue = ShowProgressValue;
			return result;
		}

	}
}
