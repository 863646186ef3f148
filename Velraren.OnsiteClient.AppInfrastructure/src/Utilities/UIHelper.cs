/*
 * Extension and static helpers for WinForms drawing and layout: stepped control regions, text and
 * rectangles drawn rotated about a chosen pivot, per-side borders, rich-edit line spacing through
 * Win32 messages, millimetre/pixel conversion and text shortened with an ellipsis. The rotation
 * helpers get the pivot from GetPoint, swap the Graphics transform for a rotation, draw, and then
 * restore the saved transform. DrawDefaultBorder dispatches to one call per side, and each call
 * paints on a new Graphics from CreateGraphics, so nothing drawn this way survives the control's
 * next repaint. The unit conversions either take a dpi or read one from the registry through
 * GetLogPiex.
 */
using Velraren.OnsiteClient.AppInfrastructure.Enums;
using log4net;
using log4net.Util;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.AppInfrastructure.Utilities
{
	public static class UIHelper
	{
		#region 设置控件的行距（Linespace）

		/// <summary>
		/// Control-private messages are numbered from WM_USER, so the two paragraph-format messages
		/// come out as 0x400+61 = 0x43D and 0x400+71 = 0x447.
		/// </summary>
		public const int WM_USER = 0x400;

		public const int EM_GETPARAFORMAT = WM_USER + 61;

		public const int EM_SETPARAFORMAT = WM_USER + 71;

		/// <summary>
		/// Fixes the inline length of rgxTabs at 32 ints so the marshaled struct matches the native
		/// size.
		/// </summary>
		public const long MAX_TAB_STOPS = 32;

		/// <summary>
		/// Set in dwMask so the control applies only the line-spacing fields and ignores the rest
		/// of the struct.
		/// </summary>
		public const uint PFM_LINESPACING = 0x00000100;

		/// <summary>
		/// Managed mirror of the Win32 PARAFORMAT2 structure passed by reference to SendMessage;
		/// the field order and sizes must match the native layout exactly, because the sequential
		/// marshaled layout is what the control reads.
		/// </summary>
		private struct PARAFORMAT2
		{
			public int cbSize;
			public UInt32 dwMask;
			public Int16 wNumbering;
			public Int16 wReserved;
			public int dxStartIndent;
			public int dxRightIndent;
			public int dxOffset;
			public Int16 wAlignment;
			public Int16 cTabCount;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(MAX_TAB_STOPS))]
			public int[] rgxTabs;
			//PARAFORMAT2 from here
			public int dySpaceBefore;
			public int dySpaceAfter;
			public int dyLineSpacing;
			public Int16 sStyle;
			public byte bLineSpacingRule;
			public byte bOutlineLevel;
			public Int16 wShadingWeight;
			public Int16 wShadingStyle;
			public Int16 wNumberingStart;
			public Int16 wNumberingStyle;
			public Int16 wNumberingTab;
			public Int16 wBorderSpace;
			public Int16 wBorderWidth;
			public Int16 wBorders;
		}

		/// <summary>
		/// HandleRef keeps the control object alive until the native call returns, and the struct
		/// is marshaled in both directions through ref.
		/// </summary>
		[DllImport("user32", CharSet = CharSet.Auto)]
		static extern IntPtr SendMessage(HandleRef hWnd, int msg, int wParam, ref PARAFORMAT2 lParam);

		#endregion

		/// <summary>
		/// GetDeviceCaps supplies the device resolution for the Graphics-based millimetre
		/// conversions further down.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("gdi32.dll")]
		public static extern int GetDeviceCaps(IntPtr hdc, int index);

		[System.Runtime.InteropServices.DllImport("gdi32.dll")]
		public static extern bool BitBlt(IntPtr hdcDest,
			int nXDest,			int nYDest,			int nWidth,
			int nHeight,			IntPtr hdcSrc,			int nXSrc,
			int nYSrc,		   int dwRop);

		[System.Runtime.InteropServices.DllImport("gdi32.dll")]
		public static extern IntPtr CreateDC(string lpszDriver, string lpszDevice, string lpszOutput, IntPtr lpInitData);

		#region 设置圆角

		/// <summary>
		/// Clips the control to a polygon whose corners are cut in pixel steps instead of arcs,
		/// rounding about 5 pixels at each corner; the points run from the top-left around the
		/// right side and back. Example: for a 100×40 control the top edge runs from (5,0) to
		/// (95,0) and the right edge from (100,5) to (100,35). The region is built from the size at
		/// call time, so a later resize leaves it unchanged.
		/// </summary>
		public static void SetRoundRegion(this Control control)
		{
			List<Point> points = new List<Point>();
			var w = control.Width;
			var h = control.Height;

			points.Add(new Point(0, 5));
			points.Add(new Point(1, 5));
			points.Add(new Point(1, 3));
			points.Add(new Point(2, 3));
			points.Add(new Point(2, 2));
			points.Add(new Point(3, 2));
			points.Add(new Point(3, 1));
			points.Add(new Point(5, 1));
			points.Add(new Point(5, 0));

			points.Add(new Point(w - 5, 0));
			points.Add(new Point(w - 5, 1));
			points.Add(new Point(w - 3, 1));
			points.Add(new Point(w - 3, 2));
			points.Add(new Point(w - 2, 2));
			points.Add(new Point(w - 2, 3));
			points.Add(new Point(w - 1, 3));
			points.Add(new Point(w - 1, 5));
			points.Add(new Point(w, 5));

			points.Add(new Point(w, h - 5));
			points.Add(new Point(w - 1, h - 5));
			points.Add(new Point(w - 1, h - 3));
			points.Add(new Point(w - 2, h - 3));
			points.Add(new Point(w - 2, h - 2));
			points.Add(new Point(w - 3, h - 2));
			points.Add(new Point(w - 3, h - 1));
			points.Add(new Point(w - 5, h - 1));
			points.Add(new Point(w - 5, h));

			points.Add(new Point(5, h));
			points.Add(new Point(5, h - 1));
			points.Add(new Point(3, h - 1));
			points.Add(new Point(3, h - 2));
			points.Add(new Point(2, h - 2));
			points.Add(new Point(2, h - 3));
			points.Add(new Point(1, h - 3));
			points.Add(new Point(1, h - 5));
			points.Add(new Point(0, h - 5));
			Point[] pts = points.ToArray();
			GraphicsPath shape = new GraphicsPath();
			shape.AddPolygon(pts);
			control.Region = new Region(shape);

		}
		#endregion

		#region 旋转文字

		/// <summary>
		/// 获取旋转中心点
		/// </summary>
		/// <param name="centerPointType"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <returns></returns>
		public static Point GetPoint(this RotateCenterPointType centerPointType, int x, int y, int width, int height)
		{
			// Example: x=10, y=20, width=100, height=50 gives (10,45) for LeftCenter and (60,45)
			// for the default centre; an odd size is halved with integer division, so a height of
			// 51 also adds 25.
			int centerX, centerY;
			switch (centerPointType)
			{
				case RotateCenterPointType.LeftTop:
					centerX = x;
					centerY = y;
					break;
				case RotateCenterPointType.LeftCenter:
					centerX = x;
					centerY = y + height / 2;
					break;
				case RotateCenterPointType.LeftBottom:
					centerX = x;
					centerY = y + height;
					break;
				case RotateCenterPointType.RightTop:
					centerX = x + width;
					centerY = y;
					break;
				case RotateCenterPointType.RightCenter:
					centerX = x + width;
					centerY = y + height / 2;
					break;
				case RotateCenterPointType.RightBottom:
					centerX = x + width;
					centerY = y + height;
					break;
				default:
					centerX = x + width / 2;
					centerY = y + height / 2;
					break;
			}

			return new Point(centerX, centerY);
		}

		/// <summary>
		/// 获取旋转后的新坐标点
		/// </summary>
		/// <param name="rotate"></param>
		/// <param name="centerPoint"></param>
		/// <param name="srcPoint"></param>
		/// <returns></returns>
		public static Point GetRotatedNewPoint(double rotate, Point centerPoint, Point srcPoint)
		{
			// Rotates the offset from the centre by the angle in degrees, and the int casts
			// truncate toward zero. Example: 90° about (0,0) takes (10,0) to (0,10), because
			// cos(90°) is a tiny non-zero value and truncates to 0.
			double radians = rotate / 180 * Math.PI;
			int newX = (int)((srcPoint.X - centerPoint.X) * Math.Cos(radians) - (srcPoint.Y - centerPoint.Y) * Math.Sin(radians));
			int newY = (int)((srcPoint.Y - centerPoint.Y) * Math.Cos(radians) + (srcPoint.X - centerPoint.X) * Math.Sin(radians));
			return new Point(centerPoint.X + newX, centerPoint.Y + newY);
		}

		/// <summary>
		/// 根据中心点坐标，将点坐标数组进行旋转
		/// </summary>
		/// <param name="rotate"></param>
		/// <param name="centerPoint"></param>
		/// <param name="srcPoints"></param>
		public static void TransformPoints(float rotate, Point centerPoint, Point[] srcPoints)
		{
			// A fresh identity matrix with a single RotateAt makes this a pure rotation about
			// centerPoint, and srcPoints is overwritten in place. On the screen's downward y axis
			// a positive angle turns clockwise.
			using (Matrix matrix = new Matrix())
			{
				matrix.RotateAt(rotate, centerPoint, MatrixOrder.Append);
				matrix.TransformPoints(srcPoints);
			}
		}

		/// <summary>
		/// 旋转
		/// </summary>
		/// <param name="g"></param>
		/// <param name="text"></param>
		/// <param name="rotate"></param>
		/// <param name="left"></param>
		/// <param name="top"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <param name="font"></param>
		/// <param name="fontColor"></param>
		/// <param name="format"></param>
		/// <param name="centerPointType"></param>
		/// <param name="printReviewRect"></param>
		public static void DrawRotateString(this Graphics g, string text, float rotate, int left, int top, int width, int height,
		Font font, System.Drawing.Color fontColor, StringFormat format, RotateCenterPointType centerPointType = RotateCenterPointType.Center, Boolean printReviewRect = false)
		{
			// Nothing is drawn for a null Graphics or empty text.
			if (g == null)
			{
				return;
			}
			if (string.IsNullOrEmpty(text))
			{
				return;
			}

			Point centerPoint = GetPoint(centerPointType, left, top, width, height);

			// The getter returns a copy, so the saved matrix stays untouched by the rotation and
			// is disposed after being assigned back in finally, even if drawing throws.
			var srcMatrix = g.Transform;//保存矩阵原始状态
			try
			{
				Matrix dMatrix = new Matrix();//变换矩阵
				dMatrix.RotateAt(rotate, centerPoint, MatrixOrder.Append);//绕中心点旋转
				// The rotation replaces the current transform instead of being combined with it,
				// so any transform set on g before this call is not in effect while the text is
				// drawn.
				g.Transform = dMatrix;
				// The setter stores its own copy, so the local matrix can be disposed before
				// drawing.
				dMatrix.Dispose();
				// The red box is the unrotated layout rectangle, drawn under the same rotation so
				// it frames the text.
				if (printReviewRect)
				{
					using (Pen pen = new Pen(Color.Red))
					{
						g.DrawRectangle(pen, left, top, width, height);
					}
				}

				using (SolidBrush brush = new SolidBrush(fontColor))
				{
					// The text is laid out in the unrotated box and the whole box is then turned
					// about the pivot.
					g.DrawString(text, font, brush, new RectangleF(left, top, width, height), format);
				}
			}
			finally
			{
				g.Transform = srcMatrix;//还原矩阵
				srcMatrix.Dispose();
			}
		}

		#endregion

		#region 视图上旋转图形或文字

		/// <summary>
		/// 在视图上绘制矩形
		/// </summary>
		/// <param name="g"></param>
		/// <param name="rotate"></param>
		/// <param name="rect"></param>
		/// <param name="backColor"></param>
		/// <param name="borderColor"></param>
		/// <param name="centerPointType"></param>
		public static void DrawRotateRectangle(this Graphics g, float rotate, Rectangle rect, Color backColor, Color borderColor, RotateCenterPointType centerPointType = RotateCenterPointType.Center)
		{
			// Uses the same save, rotate, draw and restore sequence as DrawRotateString; the fill
			// comes first so the border is drawn over it.
			if (g == null)
			{
				return;
			}

			Point centerPoint = GetPoint(centerPointType, rect.Left, rect.Top, rect.Width, rect.Height);

			var srcMatrix = g.Transform;//保存矩阵原始状态
			try
			{
				Matrix dMatrix = new Matrix();//变换矩阵
				dMatrix.RotateAt(rotate, centerPoint, MatrixOrder.Append);//绕中心点旋转
				g.Transform = dMatrix;
				dMatrix.Dispose();
				using (SolidBrush brush = new SolidBrush(backColor))
				{
					g.FillRectangle(brush, rect);
				}
				using (Pen pen = new Pen(borderColor))
				{
					g.DrawRectangle(pen, rect);
				}
			}
			finally
			{
				g.Transform = srcMatrix;//还原矩阵
				srcMatrix.Dispose();
			}
		}

		/// <summary>
		/// 在视图上绘画矩形
		/// </summary>
		/// <param name="g"></param>
		/// <param name="rotate"></param>
		/// <param name="left"></param>
		/// <param name="top"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <param name="backColor"></param>
		/// <param name="borderColor"></param>
		/// <param name="centerPointType"></param>
		public static void DrawRotateRectangle(this Graphics g, float rotate, int left, int top, int width, int height, Color backColor, Color borderColor, RotateCenterPointType centerPointType = RotateCenterPointType.Center)
		{
			// Same as the Rectangle overload but takes the box as separate coordinates.
			if (g == null)
			{
				return;
			}

			Point centerPoint = GetPoint(centerPointType, left, top, width, height);

			var srcMatrix = g.Transform;//保存矩阵原始状态
			try
			{
				Matrix dMatrix = new Matrix();//变换矩阵
				dMatrix.RotateAt(rotate, centerPoint, MatrixOrder.Append);//绕中心点旋转
				g.Transform = dMatrix;
				dMatrix.Dispose();
				using (SolidBrush brush = new SolidBrush(backColor))
				{
					g.FillRectangle(brush, left, top, width, height);
				}
				using (Pen pen = new Pen(borderColor))
				{
					g.DrawRectangle(pen, left, top, width, height);
				}
			}
			finally
			{
				g.Transform = srcMatrix;//还原矩阵
				srcMatrix.Dispose();
			}
		}
		#endregion

		#region 绘制边框
		/// <summary>
		/// 绘制边框
		/// </summary>
		/// <param name="ctrl"></param>
		/// <param name="type"></param>
		/// <param name="lineColor"></param>
		/// <param name="lineWidth"></param>
		public static void DrawDefaultBorder(this Control ctrl, BorderType type, System.Drawing.Color lineColor, int lineWidth = 1, ButtonBorderStyle borderStyle = ButtonBorderStyle.Solid)
		{
			if (ctrl == null)
			{
				return;
			}

			// Skipped at design time so the designer surface is not painted over.
			if (ctrl.Site != null && ctrl.Site.DesignMode)
			{
				return;
			}

			// A width of zero or less draws nothing.
			if (lineWidth <= 0)
			{
				return;
			}

			// BorderType is tested as flags, so Left|Top draws two sides through two separate
			// calls, each with its own Graphics.
			if ((type & BorderType.Left) == BorderType.Left)
			{
				DrawLeftBorder(ctrl, lineColor, lineWidth, borderStyle);
			}

			if ((type & BorderType.Right) == BorderType.Right)
			{
				DrawRightBorder(ctrl, lineColor, lineWidth, borderStyle);
			}

			if ((type & BorderType.Top) == BorderType.Top)
			{
				DrawTopBorder(ctrl, lineColor, lineWidth, borderStyle);
			}

			if ((type & BorderType.Bottom) == BorderType.Bottom)
			{
				DrawBottomBorder(ctrl, lineColor, lineWidth, borderStyle);
			}


		}

		/// <summary>
		/// 指定颜色和宽度的边框方式
		/// </summary>
		/// <param name="ctrl"></param>
		/// <param name="splitLineColor"></param>
		/// <param name="splitLineWidth"></param>
		public static void DrawBorder(this Control ctrl, System.Drawing.Color splitLineColor, int splitLineWidth, ButtonBorderStyle borderStyle = ButtonBorderStyle.Solid)
		{
			// ControlPaint.DrawBorder takes the sides in the order left, top, right, bottom; here
			// all four share one colour, width and style.
			if (ctrl != null)
			{
				using (Graphics g = ctrl.CreateGraphics())
				ControlPaint.DrawBorder(
					   g,
					   ctrl.ClientRectangle,
						splitLineColor, splitLineWidth, borderStyle,
					  splitLineColor, splitLineWidth, borderStyle,
					  splitLineColor, splitLineWidth, borderStyle,
					  splitLineColor, splitLineWidth, borderStyle);
			}
		}

		/// <summary>
		/// 绘制左边框
		/// </summary>
		/// <param name="ctrl"></param>
		/// <param name="splitLineColor"></param>
		/// <param name="splitLineWidth"></param>
		public static void DrawLeftBorder(this Control ctrl, System.Drawing.Color splitLineColor, int splitLineWidth, ButtonBorderStyle borderStyle = ButtonBorderStyle.Solid)
		{
			// Only the left side gets borderStyle, and the other three are set to None so they are
			// not drawn.
			if (ctrl != null)
			{
				using (Graphics g = ctrl.CreateGraphics())
				ControlPaint.DrawBorder(
					   g,
					   ctrl.ClientRectangle,
						splitLineColor, splitLineWidth, borderStyle,
					  splitLineColor, splitLineWidth, ButtonBorderStyle.None,
					  splitLineColor, splitLineWidth, ButtonBorderStyle.None,
					  splitLineColor, splitLineWidth, ButtonBorderStyle.None);
			}
		}

		/// <summary>
		/// 绘制上边框
		/// </summary>
		/// <param name="ctrl"></param>
		/// <param name="splitLineColor"></param>
		/// <param name="splitLineWidth"></param>
		public static void DrawTopBorder(this Control ctrl, System.Drawing.Color splitLineColor, int splitLineWidth, ButtonBorderStyle borderStyle = ButtonBorderStyle.Solid)
		{
			// Only the second argument group, the top side, uses borderStyle.
			if (ctrl != null)
			{
				using (Graphics g = ctrl.CreateGraphics())
				ControlPaint.DrawBorder(
					   g,
					   ctrl.ClientRectangle,
					   splitLineColor, splitLineWidth, ButtonBorderStyle.None,
					  splitLineColor, splitLineWidth, borderStyle,
					  splitLineColor, splitLineWidth, ButtonBorderStyle.None,
					  splitLineColor, splitLineWidth, ButtonBorderStyle.None);
			}
		}

		/// <summary>
		/// 绘制右边框
		/// </summary>
		/// <param name="ctrl"></param>
		/// <param name="splitLineColor"></param>
		/// <param name="splitLineWidth"></param>
		public static void DrawRightBorder(this Control ctrl, System.Drawing.Color splitLineColor, int splitLineWidth, ButtonBorderStyle borderStyle = ButtonBorderStyle.Solid)
		{
			// Only the third argument group, the right side, uses borderStyle.
			if (ctrl != null)
			{
				using (Graphics g = ctrl.CreateGraphics())
				ControlPaint.DrawBorder(
					 g,
					 ctrl.ClientRectangle,
					 splitLineColor, splitLineWidth, ButtonBorderStyle.None,
					splitLineColor, splitLineWidth, ButtonBorderStyle.None,
					splitLineColor, splitLineWidth, borderStyle,
					splitLineColor, splitLineWidth, ButtonBorderStyle.None);
			}
		}

		/// <summary>
		/// 绘制下边框
		/// </summary>
		/// <param name="ctrl"></param>
		/// <param name="splitLineColor"></param>
		/// <param name="splitLineWidth"></param>
		public static void DrawBottomBorder(this Control ctrl, System.Drawing.Color splitLineColor, int splitLineWidth, ButtonBorderStyle borderStyle = ButtonBorderStyle.Solid)
		{
			// Only the fourth argument group, the bottom side, uses borderStyle.
			if (ctrl != null)
			{
				using (Graphics g = ctrl.CreateGraphics())
				ControlPaint.DrawBorder(
					   g,
					   ctrl.ClientRectangle,
					   splitLineColor, splitLineWidth, ButtonBorderStyle.None,
					  splitLineColor, splitLineWidth, ButtonBorderStyle.None,
					  splitLineColor, splitLineWidth, ButtonBorderStyle.None,
					  splitLineColor, splitLineWidth, borderStyle);
			}
		}

		/// <summary>
		/// The points are in the control's client pixels, and the line is drawn once, so it is lost
		/// at the next repaint.
		/// </summary>
		public static void DrawLine(this Control ctrl, System.Drawing.Color lineColor, int lineWidth, Point pointStart, Point pointEnd)
		{
			using (Graphics g = ctrl.CreateGraphics())
			{
				using (Pen pen = new Pen(lineColor, lineWidth))
				{
					g.DrawLine(pen, pointStart, pointEnd);
				}
			}
		}
		#endregion

		#region 设置行间距
		/// <summary>
		/// 设置行间距
		/// </summary>
		/// <param name="ctl"></param>
		/// <param name="dyLineSpacing"></param>
		public static void SetLineSpace(this Control ctl, int dyLineSpacing)
		{
			PARAFORMAT2 fmt = new PARAFORMAT2();
			// cbSize tells the control which structure version it has been given, here the full
			// PARAFORMAT2 size.
			fmt.cbSize = Marshal.SizeOf(fmt);
			fmt.bLineSpacingRule = 4; //20*dyLineSpacing是行距大小
			fmt.dyLineSpacing = dyLineSpacing;
			fmt.dwMask = PFM_LINESPACING;
			// Reading ctl.Handle creates the window handle if it does not exist yet. Only a rich
			// edit control acts on EM_SETPARAFORMAT, and any exception is swallowed, leaving the
			// control unchanged.
			try
			{
				// Set the line space of the control.
				SendMessage(new HandleRef(ctl, ctl.Handle), EM_SETPARAFORMAT, 0, ref fmt);
			}
			catch
			{ }
		}
		#endregion

		#region 长度单位大小转换(毫米-像素)
		/// <summary>
		/// 设备无关的获取分辨率
		/// </summary>
		/// <returns></returns>
		public static double GetLogPiex()
		{
			// Falls back to 96 when neither registry value is found or reading one fails; a value
			// that doesn't parse jumps to the catch before dpi is assigned.
			double dpi = 96.0;
			try
			{
				var rootKey = Microsoft.Win32.Registry.CurrentUser;
				var regKey = rootKey.OpenSubKey(@"Control Panel\Desktop");
				// LogPixels is tried first, and a missing key or value moves on to AppliedDPI.
				if (regKey != null)
				{
					using (regKey)
					{
						var val = regKey.GetValue("LogPixels");
						if (val != null)
						{
							dpi = double.Parse(val.ToString());
							return dpi;
						}
					}
				}
				//win10或win8里面取得的
				regKey = rootKey.OpenSubKey(@"Control Panel\Desktop\WindowMetrics");
				if (regKey != null)
				{
					using (regKey)
					{
						var val = regKey.GetValue("AppliedDPI");
						if (val != null)
						{
							dpi = double.Parse(val.ToString());
						}
					}
				}
			}
			catch (Exception)
			{

			}
			// The registry is read again on every call, since nothing is cached.
			return dpi;
		}

		/// <summary>
		/// 毫米数转像素
		/// </summary>
		/// <param name="mm"></param>
		/// <param name="dpi"></param>
		/// <returns></returns>
		public static int MillimetersToPixel(double mm, double dpi)
		{
			// Example: 10 mm at 96 dpi is 10*96/25.4 ≈ 37.8, rounded up to 38 pixels.
			var px = mm * dpi / 25.4f;
			return (int)Math.Ceiling(px);
		}
		/// <summary>
		/// 毫米数转像素
		/// </summary>
		/// <param name="mm"></param>
		/// <returns></returns>
		public static int MillimetersToPixel(double mm)
		{
			// The dpi comes from GetLogPiex, so it reflects the desktop setting and not any
			// particular device.
			var dpi = GetLogPiex();
			return MillimetersToPixel(mm, dpi);
		}

		/// <summary>
		/// 像素转毫米
		/// </summary>
		/// <param name="px"></param>
		/// <param name="dpi"></param>
		/// <returns></returns>
		public static double PixelToMillimeters(int px, double dpi)
		{
			// Example: 38 px at 96 dpi gives about 10.05 mm, so the ceiling in MillimetersToPixel
			// keeps a round trip from being exact.
			return px * 25.4 / dpi; //毫米数=像素*25.4/dpi
		}

		/// <summary>
		/// 像素转毫米
		/// </summary>
		/// <param name="px"></param>
		/// <returns></returns>
		public static double PixelToMillimeters(this int px)
		{
			var dpi = GetLogPiex();
			return PixelToMillimeters(px, dpi);
		}

		/// <summary>
		/// 毫米数转像素
		/// </summary>
		/// <param name="mmWidth"></param>
		/// <returns></returns>
		public static double MillimetersToPixelsWidth(Graphics g, double mmWidth)
		{
			// The HDC must be released before g is used again; the value for index 88 is treated
			// as dots per inch by dividing by 25.4 mm.
			var hdc = g.GetHdc();
			var pixelX = GetDeviceCaps(hdc, 88);
			g.ReleaseHdc(hdc);
			return mmWidth * pixelX / 25.4f;
		}

		/// <summary>
		/// 毫米数转像素
		/// </summary>
		/// <param name="mmHight"></param>
		/// <returns></returns>
		public static double MillimetersToPixelsHeight(Graphics g, double mmHight)
		{
			var hdc = g.GetHdc();
			// Same as the width version, using index 90 for the vertical resolution.
			var pixelY = GetDeviceCaps(hdc, 90);
			g.ReleaseHdc(hdc);
			return mmHight * pixelY / 25.4f;
		}
		#endregion

		/// <summary>
		/// 安全的显示文本（并带Tooltip）
		/// </summary>
		/// <param name="ctrl"></param>
		/// <param name="content"></param>
		/// <param name="maxWidth"></param>
		/// <param name="toolTip"></param>
		/// <param name="toolTipMessage"></param>
		public static void SafeShowText(this Control ctrl, string content, int maxWidth = 0, ToolTip toolTip = null, string toolTipMessage = "")
		{
			// A null or disposed control, or empty content, leaves the text unchanged.
			if (ctrl == null || ctrl.IsDisposed)
				return;
			if (string.IsNullOrEmpty(content))
				return;
			// A maxWidth of zero or below means the control's current width.
			maxWidth = maxWidth <= 0 ? ctrl.Width : maxWidth;
			if (maxWidth <= 0)
				return;

			using (Graphics g = ctrl.CreateGraphics())
			{
				var sb = new StringBuilder(content);
				var isShow = false;
				// Removes one trailing character at a time until the text fits. Example: if
				// "ABCDEFGH" fits only up to "ABCDE", the loop stops at "ABCDE" and isShow records
				// that something was cut.
				while (g.MeasureString(sb.ToString(), ctrl.Font).Width > maxWidth)
				{
					sb.Length--;
					isShow = true;
				}

				if (isShow)
				{
					//这个循环确保不光超的时候显示省略号，当再显示省略号超的话，就在多去一个
					while (g.MeasureString(sb + "...", ctrl.Font).Width > maxWidth && sb.Length > 0)
					{
						sb.Length--;
					}

					ctrl.Text = sb + "...";
				}
				else
				{
					ctrl.Text = content;//没有前面的判断，不会显示省略号
				}
				if (toolTip != null)
				{
					// The tooltip shows the full untrimmed content unless a separate message is
					// given.
					toolTip.SetToolTip(ctrl, string.IsNullOrEmpty(toolTipMessage) ? content : toolTipMessage);
				}
			}
		}

		/// <summary>
		/// 安全的获取显示文本
		/// </summary>
		/// <param name="content"></param>
		/// <param name="font"></param>
		/// <param name="maxWidth"></param>
		/// <returns></returns>
		public static string GetSafeShowText(string content, Font font, int maxWidth)
		{
			// Measures with TextRenderer (GDI), whose widths differ from the
			// Graphics.MeasureString (GDI+) widths in SafeShowText, so the two can cut the same
			// text at different points; null content comes back as null.
			var sb = new StringBuilder(content);
			var isShow = false;
			while (TextRenderer.MeasureText(sb.ToString(), font).Width > maxWidth)
			{
				sb.Length--;
				isShow = true;
			}

			if (isShow)
			{
				//这个循环确保不光超的时候显示省略号，当再显示省略号超的话，就在多去一个
				while (TextRenderer.MeasureText(sb + "...", font).Width > maxWidth && sb.Length > 0)
				{
					sb.Length--;
				}

				return sb + "...";
			}
			else
			{
				return content;
			}
		}

		/// <summary>
		/// 获取圆角path
		/// </summary>
		/// <param name="rect"></param>
		/// <param name="radius"></param>
		/// <returns></returns>
		public static GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
		{
			// The value is used as the width and height of each corner arc's box, so the corner
			// curve's actual radius is half of it. Example: rect (0,0,100,50) with 10 puts the arc
			// boxes at (0,0), (90,0), (90,40) and (0,40).
			int diameter = radius;
			Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
			GraphicsPath path = new GraphicsPath();

			// 左上角
			path.AddArc(arcRect, 180, 90);

			// 右上角
			arcRect.X = rect.Right - diameter;
			// Consecutive arcs in one figure are joined by straight lines, which form the top,
			// right and bottom edges.
			path.AddArc(arcRect, 270, 90);

			// 右下角
			arcRect.Y = rect.Bottom - diameter;
			path.AddArc(arcRect, 0, 90);

			// 左下角
			arcRect.X = rect.Left;
			path.AddArc(arcRect, 90, 90);

			// Closing the figure adds the left edge, from the bottom-left arc back to the start of
			// the top-left arc.
			path.CloseFigure();

			return path;
		}

		/// <summary>
		/// 获取 Label的宽度
		/// </summary>
		/// <param name="label"></param>
		/// <returns></returns>
		public static int GetLableWidth(Label label)
		{ 
			// Uses GDI+ MeasureString and truncates the width to an int, so the result can differ
			// slightly from the width the Label takes when it renders.
			using (Graphics g = label.CreateGraphics())
			{
				SizeF size = g.MeasureString(label.Text, label.Font);//获取控件上面的文字大小。 
				return (int)size.Width;//控件的实际大小
			}
		}

	}

}
