/*
 * Holds the serializable style and position settings of one badge card element. Its only behavior
 * maps the integer alignment code in Center to a WinForms ContentAlignment.
 */
using System;
using System.Drawing;

namespace Velraren.OnsiteClient.BadgeDesigner.Layers
{
    [Serializable]
    public class CardStyleField
    {
        /// <summary>
        /// Alignment codes stored in Center are 1 for center, 0 for left and -1 for right. The
        /// rotation codes below use the opposite signs, with -1 for left and 1 for right.
        /// </summary>
        public const int AlignmentMiddleCenter = 1;
        public const int AlignmentMiddleLeft = 0;
        public const int AlignmentMiddleRight = -1;
        public const int RotateMiddleLeft = -1;
        public const int RotateMiddleCenter = 0;
        public const int RotateMiddleRight = 1;

        #region "属性" //控件上的可用属性

        // <summary>
        // 旋转角度
        // </summary>
        public float Rotate { get; set; }

        // <summary>
        // 旋转中心
        // </summary>
        public int RotateCenter { get; set; }

        // <summary>
        // 控件名称
        // </summary>
        public string Name { get; set; }

        // <summary>
        // 文本
        // </summary>
        public string Text { get; set; }

        // <summary>
        // 左坐标
        // </summary>
        public int Left { get; set; }

        // <summary>
        // 上坐标
        // </summary>
        public int Top { get; set; }

        // <summary>
        // 宽
        // </summary>
        public int Width { get; set; }

        // <summary>
        // 高
        // </summary>
        public int Height { get; set; }

        // <summary>
        // 字体
        // </summary>
        public string Font { get; set; }

        // <summary>
        // 对齐方式
        // </summary>
        public int Center { get; set; }

        // <summary>
        // 前色
        // </summary>
        public int ForeColorArgb { get; set; }

        // <summary>
        // 图片路径
        // </summary>
        public string ImagePath { get; set; }

        /// <summary>
        /// Marked NonSerialized, so binary serialization skips this field and a deserialized
        /// instance has it null.
        /// </summary>
        [NonSerialized] public object Tag;
        #endregion //控件上的可用属性

        #region "方法"

        // <summary>
        // 呈现文本对齐方式
        // </summary>
        public ContentAlignment GetContentAlignment()
        {
            // MiddleLeft is the fallback, so 0 and any code other than 1 or -1 (for example 5)
            // yields MiddleLeft.
            ContentAlignment align = ContentAlignment.MiddleLeft;
            switch (Center)
            {
                case AlignmentMiddleCenter:
                    align = ContentAlignment.MiddleCenter;
                    break;
                case AlignmentMiddleRight:
                    align = ContentAlignment.MiddleRight;
                    break;
            }
            return align;
        }
        #endregion //方法
    }
}
