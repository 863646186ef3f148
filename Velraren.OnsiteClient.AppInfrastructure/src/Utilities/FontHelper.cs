/*
 * Static font utilities over System.Drawing: they load a font file into a private collection,
 * parse a font description string with a fallback, list the styles a family offers and read the
 * installed families. The methods are independent and keep no state.
 */
using System;
using Velraren.OnsiteClient.Infrastructure;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.AppInfrastructure.Utilities
{
  /// <summary>
  /// 字体帮助类
  /// </summary>
  public class FontHelper
  {
    /// <summary>
    /// 从字体文件获取字体集[110系统字体类型中英文区分bug]
    /// </summary>
    /// <param name="fontPath"></param>
    /// <returns></returns>
    public static PrivateFontCollection GetFontCollectionFromFontFile(string fontPath)
    {
      // A missing file yields null instead of an exception. The caller owns the returned
      // collection.
      if (File.Exists(fontPath))
      {
        var fontCollection = new PrivateFontCollection();
        fontCollection.AddFontFile(fontPath);
        return fontCollection;
      }
      return null;
    }

    /// <summary>
    /// 根据字体名称获取字体
    /// </summary>
    /// <param name="fontName"></param>
    /// <returns></returns>
    public static Font GetFontByName(string fontName)
    {
      FontConverter converter = new FontConverter();
      Font result = null;
      try
      {
        // Parses FontConverter's invariant text form: a family name followed by a size and
        // optional style.
        result = (Font)converter.ConvertFromInvariantString(fontName);
      }
      catch (Exception ex)
      {
        Logger.Error(ex);
      }
      // A parse that throws or yields null falls back to a fixed 13-pixel font.
      return result ?? new Font("微软雅黑", 13, GraphicsUnit.Pixel);
    }

    /// <summary>
    /// 从字体名获取支持格式
    /// </summary>
    /// <param name="fontName"></param>
    /// <returns></returns>
    public static List<FontStyle> GetSupportStyles(string fontName)
    {
      // new FontFamily throws ArgumentException when the name is not an installed family.
      return GetSupportStyles(new FontFamily(fontName));
    }
    /// <summary>
    /// 从字体获取支持格式
    /// </summary>
    /// <param name="ff"></param>
    /// <returns></returns>
    public static List<FontStyle> GetSupportStyles(FontFamily ff)
    {
      // Styles are probed in a fixed order (Bold, Italic, Regular, Strikeout, Underline), and a
      // family with none of them available gives an empty list.
      var result = new List<FontStyle>();
      if (ff.IsStyleAvailable(FontStyle.Bold))
      {
        result.Add(FontStyle.Bold);
      }
      if (ff.IsStyleAvailable(FontStyle.Italic))
      {
        result.Add(FontStyle.Italic);
      }
      if (ff.IsStyleAvailable(FontStyle.Regular))
      {
        result.Add(FontStyle.Regular);
      }
      if (ff.IsStyleAvailable(FontStyle.Strikeout))
      {
        result.Add(FontStyle.Strikeout);
      }
      if (ff.IsStyleAvailable(FontStyle.Underline))
      {
        result.Add(FontStyle.Underline);
      }
      return result;
    }
    /// <summary>
    /// 获取系统安装的字体列表
    /// </summary>
    /// <returns></returns>
    public static FontFamily[] GetSystemFontFamilies()
    {
      var fontcollection = new InstalledFontCollection();
      return fontcollection.Families;
    }

  }
}
