/*
 * Describes one element placed on an extended-screen page: its page link, size, position, font,
 * colors, text, bound field, layer and opacity. The FontStyle integer is the only store for font
 * flags. Bold, Italic, Underline and Strikeout are marked [Ignore] and hold no state of their own:
 * each reads or writes a single bit of FontStyle by casting it to System.Drawing.FontStyle (Bold
 * 1, Italic 2, Underline 4, Strikeout 8). Setting one flag leaves the other bits, including any
 * bits outside these four, as they were.
 */
using Velraren.OnsiteClient.Entity.Attributes;
using System;
using System.Drawing;

namespace Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate
{
    /// <summary>
    /// 页面显示元素
    /// </summary>
    public class ScreenPageElement : BaseBventEntity
    {
        /// <summary>
        /// FontStyle starts at 0, which casts to FontStyle.Regular, so all four flag properties
        /// start false; Opacity starts at 1.0.
        /// </summary>
        public ScreenPageElement() { }

        /// <summary>
        /// 页面ID
        /// </summary>
        [Index()]
        public string PageId { get; set; }

        /// <summary>
        /// 元素名称
        /// </summary>
        public string ElementName { get; set; }
        /// <summary>
        /// 元素类型
        /// </summary>
        public string ElementType { get; set; }
        /// <summary>
        /// 控件宽度
        /// </summary>
        public double Width { get; set; }

        /// <summary>
        /// 控件高度
        /// </summary>
        public double Height { get; set; }

        /// <summary>
        /// 控件弧度大小
        /// </summary>
        public int CurvatureSize { get; set; }

        /// <summary>
        /// 控件（屏幕）X坐标
        /// </summary>
        public double LocationX { get; set; }

        /// <summary>
        /// 控件（屏幕）Y坐标
        /// </summary>
        public double LocationY { get; set; }

        #region 文本字体样式
        /// <summary>
        /// 字体大小
        /// </summary>
        public string FontSize { get; set; }

        /// <summary>
        /// 字体颜色
        /// </summary>
        public string FontColor { get; set; }

        /// <summary>
        /// 字体名称
        /// </summary>
        public string FontName { get; set; }

        /// <summary>
        /// 字体样式
        /// </summary>
        public int FontStyle { get; set; }

        /// <summary>
        /// 字体加粗
        /// </summary>
        [Ignore()]
        public bool Bold
        {
            // True when bit 1 is set; for example, FontStyle 3 (Bold | Italic) reads as true, and
            // 2 reads as false.
            get
            {
                return ((System.Drawing.FontStyle)FontStyle).HasFlag(System.Drawing.FontStyle.Bold);
            }
            set
            {

                // Assigning the current value does nothing, so the branches below only ever run to
                // flip the bit.
                if (value != Bold)
                {
                    if (Bold)
                    {
                        System.Drawing.FontStyle fontStyle = (System.Drawing.FontStyle)FontStyle;
                        // XOR clears the bit here only because this branch runs when Bold is
                        // currently set; for example, 3 becomes 2. Outside this guard, the same
                        // XOR would turn the bit on.
                        fontStyle ^= System.Drawing.FontStyle.Bold;
                        FontStyle = (int)fontStyle;
                    }
                    else
                    {
                        System.Drawing.FontStyle fontStyle = (System.Drawing.FontStyle)FontStyle;
                        // OR sets the bit and keeps the others; for example, 2 (Italic) becomes 3.
                        fontStyle |= System.Drawing.FontStyle.Bold;
                        FontStyle = (int)fontStyle;
                    }
                }
            }
        }

        /// <summary>
        /// 字体倾斜
        /// </summary>
        [Ignore()]
        public bool Italic
        {
            get
            {
                // Tests bit 2; for example, FontStyle 6 (Italic | Underline) reads as true.
                return ((System.Drawing.FontStyle)FontStyle).HasFlag(System.Drawing.FontStyle.Italic);
            }
            set
            {

                // Same guard as Bold: nothing changes when the value already matches.
                if (value != Italic)
                {
                    if (Italic)
                    {
                        System.Drawing.FontStyle fontStyle = (System.Drawing.FontStyle)FontStyle;
                        // This branch runs only while Italic is set, so XOR clears it; for
                        // example, 6 becomes 4.
                        fontStyle ^= System.Drawing.FontStyle.Italic;
                        FontStyle = (int)fontStyle;
                    }
                    else
                    {
                        System.Drawing.FontStyle fontStyle = (System.Drawing.FontStyle)FontStyle;
                        // For example, 1 (Bold) becomes 3 (Bold | Italic).
                        fontStyle |= System.Drawing.FontStyle.Italic;
                        FontStyle = (int)fontStyle;
                    }
                }
            }
        }


        /// <summary>
        /// 添加下划线
        /// </summary>
        [Ignore()]
        public bool Underline
        {
            get
            {
                // Tests bit 4; for example, FontStyle 12 (Underline | Strikeout) reads as true.
                return ((System.Drawing.FontStyle)FontStyle).HasFlag(System.Drawing.FontStyle.Underline);
            }
            set
            {

                // No-op when the value already matches, which keeps the XOR below from turning the
                // bit back on.
                if (value != Underline)
                {
                    if (Underline)
                    {
                        System.Drawing.FontStyle fontStyle = (System.Drawing.FontStyle)FontStyle;
                        // For example, 12 becomes 8, leaving only Strikeout.
                        fontStyle ^= System.Drawing.FontStyle.Underline;
                        FontStyle = (int)fontStyle;
                    }
                    else
                    {
                        System.Drawing.FontStyle fontStyle = (System.Drawing.FontStyle)FontStyle;
                        // For example, 0 becomes 4.
                        fontStyle |= System.Drawing.FontStyle.Underline;
                        FontStyle = (int)fontStyle;
                    }
                }
            }
        }

        /// <summary>
        /// 中划线
        /// </summary>
        [Ignore()]
        public bool Strikeout
        {
            get
            {
                // Tests bit 8; for example, FontStyle 9 (Bold | Strikeout) reads as true.
                return ((System.Drawing.FontStyle)FontStyle).HasFlag(System.Drawing.FontStyle.Strikeout);
            }
            set
            {

                // Same match guard as the other three flags.
                if (value != Strikeout)
                {
                    if (Strikeout)
                    {
                        System.Drawing.FontStyle fontStyle = (System.Drawing.FontStyle)FontStyle;
                        // This branch runs only while the bit is set, so XOR clears it; for
                        // example, 9 becomes 1.
                        fontStyle ^= System.Drawing.FontStyle.Strikeout;
                        FontStyle = (int)fontStyle;
                    }
                    else
                    {
                        System.Drawing.FontStyle fontStyle = (System.Drawing.FontStyle)FontStyle;
                        // For example, 4 (Underline) becomes 12.
                        fontStyle |= System.Drawing.FontStyle.Strikeout;
                        FontStyle = (int)fontStyle;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 图片路径
        /// </summary>
        public string ImagePath { get; set; }

        /// <summary>
        /// 背景色
        /// </summary>
        public string BackColor { get; set; }

        /// <summary>
        /// 水平对齐
        /// </summary>
        public string TextAlign { get; set; }

        /// <summary>
        /// 垂直对齐
        /// </summary>
        public string VerticalAlign { get; set; }

        /// <summary>
        /// 文本
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 是否隐藏
        /// </summary>
        public bool IsHide { get; set; }

        /// <summary>
        /// 模板
        /// </summary>
        public string TemplatePath { get; set; }

        /// <summary>
        /// 字段名
        /// </summary>
        public string FieldName { get; set; }

        /// <summary>
        /// 字段显示名
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// 显示层级
        /// </summary>
        public int Zindex { get; set; }

        /// <summary>
        /// 透明度
        /// </summary>
        public double Opacity { get; set; } = 1.0;

    }
}
