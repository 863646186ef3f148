/*
 * Converts images between base64 strings, files, streams and GDI+ objects, and makes crops and
 * thumbnails from them. CutImage chains Base64StringToImage, Cut and a PNG encode, so a base64
 * image goes in and a cropped base64 PNG comes out. Cut and Cut2 shorten the requested rectangle
 * to fit the source and copy it at one source pixel per output pixel, while GetThumbnailImage
 * scales according to ImageZoomMode. The load and decode helpers return false or null instead of
 * throwing, and the caller owns every Image or Bitmap returned.
 */
using log4net;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.AppInfrastructure.Utilities
{
	public static class ImageHelper
	{
		/// <summary>
		/// Auto becomes FixHeight or FixWidth depending on aspect ratio, and FixHeightWidth reaches
		/// the switch's default branch, which stretches the whole source to exactly width×height.
		/// </summary>
		public enum ImageZoomMode
		{
			/// <summary>
			/// 自动
			/// </summary>
			Auto = 0,
			/// <summary>
			/// 固定高度
			/// </summary>
			FixHeight = 1,
			/// <summary>
			/// 固定宽度
			/// </summary>
			FixWidth = 2,

			/// <summary>
			/// 高宽都固定
			/// </summary>
			FixHeightWidth = 3,

			/// <summary>
			/// 截取
			/// </summary>
			Cut = 4
		}

		/// <summary>
		/// Returns null for a null source or a start point outside it, and shortens w and h so the
		/// region ends at the image edge. Example: for a 100×80 image with x=70, y=10, w=50 and
		/// h=50, x+w=120 exceeds 100, so w becomes 30 and the result is 30×50.
		/// </summary>
		public static Image Cut(this Image scrImage, int x, int y, int w, int h)
		{

			if (scrImage == null)
				return null;

			int maxWidth = scrImage.Width;
			int maxHeight = scrImage.Height;

			if (x >= maxWidth || y >= maxHeight)
				return null;

			if (x + w > maxWidth)
				w = maxWidth - x;

			if (y + h > maxHeight)
				h = maxHeight - y;

			//新建一个画板
			Bitmap bitmap = new Bitmap(w, h, scrImage.PixelFormat);

			// Matching the source DPI keeps the drawn region at one source pixel per destination
			// pixel.
			bitmap.SetResolution(scrImage.HorizontalResolution, scrImage.VerticalResolution);

			using (Graphics g = Graphics.FromImage(bitmap))
			{
				// The copy is 1:1, so nearest-neighbour sampling avoids blending the edge pixels.
				g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
				g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
				g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

				g.Clear(System.Drawing.Color.White);
				//将原图的指定区域绘制到新画板上

				GraphicsUnit gUnit = GraphicsUnit.Display;

				// GetBounds gives the whole new bitmap, (0,0,w,h), as the destination rectangle.
				RectangleF rect = bitmap.GetBounds(ref gUnit);

				Rectangle cropRect = new Rectangle(x, y, w, h);

				g.DrawImage(scrImage, rect, cropRect, gUnit);

				// Only the Graphics is disposed here; the bitmap goes to the caller.
				return bitmap;
			}
		}

		/// <summary>
		/// The decoded source, the crop and the stream are all disposed before the base64 string is
		/// returned.
		/// </summary>
		public static string CutImage(string base64Image, int x, int y, int width, int height)
		{
			using (var source = Base64StringToImage(base64Image))
			using (var image = Cut(source, x, y, width, height))
			using (MemoryStream ms = new MemoryStream())
			{
				image.Save(ms, ImageFormat.Png);
				return Convert.ToBase64String(ms.ToArray());
			}
		}

		/// <summary>
		/// 生成缩略图
		/// </summary>
		/// <param name="sourceImage">原图Image</param>
		/// <param name="width">缩略图宽度</param>
		/// <param name="height">缩略图高度</param>
		/// <param name="mode">生成缩略图的方式,如果原图比指定长宽小时不做处理:直接输出</param>
		/// <returns></returns>
		public static Image GetThumbnailImage(Image sourceImage, int width, int height, ImageZoomMode mode)
		{
			// ow and oh start as the full source size and later become the source region to draw,
			// with x and y as that region's origin.
			int resizeWidth = width, resizeHeight = height, x = 0, y = 0, ow = sourceImage.Width, oh = sourceImage.Height;

			/**
			 *原图小于缩略图*
			 **/
			if (ow < resizeWidth && oh < resizeHeight)
			{
				// A source smaller in both dimensions is drawn at its own size and mode is
				// ignored, so 80×60 asked for 200×150 stays 80×60.
				resizeWidth = ow;
				resizeHeight = oh;
			}
			else
			{
				// Example: a 400×300 source (ratio 1.33) with a 200×200 target (ratio 1.0) fails
				// the test and becomes FixWidth, giving a height of 300*200/400 = 150 and a
				// 200×150 output.
				if (mode.Equals(ImageZoomMode.Auto))
				{
					//原图比生成图片大
					if (((double)ow / oh) < ((double)resizeWidth / resizeHeight))
					{
						mode = ImageZoomMode.FixHeight;
					}
					else
					{
						mode = ImageZoomMode.FixWidth;
					}
				}
				switch (mode)
				{
					case ImageZoomMode.FixWidth://固定宽度
						// Integer arithmetic truncates, so 301*200/400 gives 150.
						resizeHeight = sourceImage.Height * width / sourceImage.Width;
						break;
					case ImageZoomMode.FixHeight://固定高度
						resizeWidth = sourceImage.Width * height / sourceImage.Height; ;
						break;

					case ImageZoomMode.Cut://截取
						// A source wider than the target ratio keeps its full height and takes a
						// centred slice of the width. Example: 400×200 into 100×100 gives oh=200,
						// ow=200 and x=100, so the middle 200×200 is scaled down to 100×100.
						if ((double)sourceImage.Width / (double)sourceImage.Height > (double)resizeWidth / (double)resizeHeight)
						{
							oh = sourceImage.Height;
							ow = sourceImage.Height * resizeWidth / resizeHeight;
							y = 0;
							x = (sourceImage.Width - ow) / 2;
						}
						else
						{
							ow = sourceImage.Width;
							oh = sourceImage.Width * height / resizeWidth;
							x = 0;
							y = (sourceImage.Height - oh) / 2;
						}
						break;
					default:
						//不缩放
						break;
				}
			}


			//生成新图
			Bitmap newImage = new Bitmap(resizeWidth, resizeHeight);
			using (Graphics g = Graphics.FromImage(newImage))
			{
			g.InterpolationMode = InterpolationMode.HighQualityBicubic;
			g.SmoothingMode = SmoothingMode.HighQuality;
			g.CompositingQuality = CompositingQuality.HighQuality;

			//清空画布并以透明背景色填充
			g.Clear(Color.Transparent);

			//在指定位置并且按指定大小绘制原图片的指定部分
			g.DrawImage(sourceImage, new Rectangle(0, 0, resizeWidth, resizeHeight), new Rectangle(x, y, ow, oh), GraphicsUnit.Pixel);
			}

			return newImage;
		}

		internal static Image LoadImageFromFileByReadOnly(this string fileName)
		{
			using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
			{
				// The file is copied into memory and the stream is left open, because GDI+ needs
				// the stream for the image's lifetime; the file handle closes when the using block
				// ends, so the file is not held locked.
				MemoryStream ms = new MemoryStream();
				fs.CopyTo(ms);
				return System.Drawing.Image.FromStream(ms);
			}
		}

		/// <summary>
		/// 读取文件，采用只读方式
		/// </summary>
		/// <param name="fileName"></param>
		/// <returns></returns>
		public static bool SafeLoadImage(this string fileName, out Image photo)
		{
			// Returns false with photo null for an empty name, a missing file or any load error.
			photo = null;
			if (string.IsNullOrEmpty(fileName))
			{
				return false;
			}
			if (File.Exists(fileName))
			{
				try
				{
					photo = LoadImageFromFileByReadOnly(fileName);
					return true;
				}
				catch (Exception)
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Works like Cut but keeps the bitmap's default resolution and returns null instead of
		/// throwing when creation or drawing fails, for instance when clamping leaves w or h at
		/// zero or below.
		/// </summary>
		public static Image Cut2(this Image scrImage, int x, int y, int w, int h)
		{

			if (scrImage == null)
				return null;

			int maxWidth = scrImage.Width;
			int maxHeight = scrImage.Height;

			if (x >= maxWidth || y >= maxHeight)
				return null;

			if (x + w > maxWidth)
				w = maxWidth - x;

			if (y + h > maxHeight)
				h = maxHeight - y;
			try
			{
				//新建一个画板
				Bitmap bitmap = new Bitmap(w, h, scrImage.PixelFormat);

				using (Graphics g = Graphics.FromImage(bitmap))
				{
					g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
					g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
					g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
					g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

					g.Clear(System.Drawing.Color.White);
					//将原图的指定区域绘制到新画板上

					GraphicsUnit gUnit = GraphicsUnit.Display;

					RectangleF rect = bitmap.GetBounds(ref gUnit);

					Rectangle cropRect = new Rectangle(x, y, w, h);

					g.DrawImage(scrImage, rect, cropRect, gUnit);
				}

				return bitmap;
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Returns null for blank input, text that isn't valid base64, or bytes that aren't an
		/// image.
		/// </summary>
		public static Bitmap Base64StringToBitmap(string base64Str)
		{
			Bitmap result = null;
			if (string.IsNullOrWhiteSpace(base64Str))
			{
				return result;
			}
			try
			{
				var bitmapBytes = System.Convert.FromBase64String(base64Str);//将base64字符串转换为byte数组
				// The stream is not disposed because the Bitmap reads from it for as long as the
				// Bitmap is in use.
				MemoryStream memStream = new MemoryStream(bitmapBytes);//将byte数组转换为内存流
				result = new Bitmap(memStream);//将内存流转换为Bitmap图象
			}
			catch (Exception)
			{
			}
			return result;
		}

		public static Image Base64StringToImage(string base64Str)
		{
			Image result = null;
			if (string.IsNullOrWhiteSpace(base64Str))
			{
				return result;
			}
			try
			{
				var bitmapBytes = System.Convert.FromBase64String(base64Str);//将base64字符串转换为byte数组
				MemoryStream memStream = new MemoryStream(bitmapBytes);//将byte数组转换为内存流
				result = Image.FromStream(memStream);//将内存流转换为Bitmap图象
			}
			catch (Exception)
			{
			}
			return result;
		}

		/// <summary>
		/// Always encodes as PNG, whatever the bitmap's original format.
		/// </summary>
		public static byte[] BitMapToBytes(Bitmap bitmap)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Rewinds to the start and reads the whole length; the passed stream is closed in finally
		/// even on success, and any failure gives an empty string.
		/// </summary>
		public static string FileToBase64String(FileStream fsForRead)
		{
			string filestr = "";
			try
			{
				fsForRead.Seek(0, SeekOrigin.Begin);
				byte[] bs = new byte[fsForRead.Length];
				int length = Convert.ToInt32(fsForRead.Length);
				fsForRead.Read(bs, 0, length);
				filestr = Convert.ToBase64String(bs);
				return filestr;
			}
			catch (Exception)
			{
				return filestr;
			}
			finally
			{
				fsForRead.Close();
			}
		}
	}
}
