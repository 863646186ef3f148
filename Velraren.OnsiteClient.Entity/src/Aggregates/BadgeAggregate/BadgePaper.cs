using System;
using System.Collections.Generic;
using Velraren.OnsiteClient.Entity.Attributes;

namespace Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate
{
    /// <summary>
    /// 胸卡纸张
    /// </summary>
    public class BadgePaper : BaseBventEntity
    {
        public string TemplateId { get; set; }

        /// <summary>
        /// 正面/背面(BadgePaperTypes)
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// 宽(毫米)
        /// </summary>
        public decimal Width { get; set; }

        /// <summary>
        /// 高(毫米)
        /// </summary>
        public decimal Height { get; set; }

        public string BgImagePath { get; set; }

        public bool IsShowBgImage { get; set; }

        public string AiFilePath { get; set; }

        public string Version { get; set; }

        public DateTime CreateTime { get; set; }

        public DateTime UpdateTime { get; set; }

        /// <summary>
        /// 图层, 存于BadgePaperDetail表
        /// </summary>
        [Ignore]
        public List<BadgePaperDetail> Layers { get; set; }
    }
}
