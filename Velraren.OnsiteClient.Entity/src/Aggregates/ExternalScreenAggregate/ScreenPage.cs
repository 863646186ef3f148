using Velraren.OnsiteClient.Entity.Attributes;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate
{
    /// <summary>
    /// 扩展屏页面
    /// </summary>
    public class ScreenPage : BaseBventEntity
    {
        public ScreenPage() { }


        public string Title { get; set; }



        /// <summary>
        /// 页面类型
        /// </summary>
        public string PageType { get; set; }

        /// <summary>
        /// 模板ID
        /// </summary>
        [Index()]
        public string TemplateId { get; set; }
        /// <summary>
        /// 页面宽度
        /// </summary>
        public int Width { get; set; }
        /// <summary>
        /// 页面高度
        /// </summary>
        public int Height { get; set; }


        /// <summary>
        /// 背景图片路径
        /// </summary>
        public string BackgroundImagePath { get; set; }

        /// <summary>
        /// 背景色
        /// </summary>
        public string BackColor { get; set; }

        /// <summary>
        /// 页面序号
        /// </summary>
        public int PageIndex { get; set; }
        /// <summary>
        /// 缩略图路径
        /// </summary>
        public string CoverPath { get; set; }
        /// <summary>
        /// 包含元素集合
        /// </summary>
        [Ignore]
        public List<ScreenPageElement> Elements { get; set; }




    }
}
