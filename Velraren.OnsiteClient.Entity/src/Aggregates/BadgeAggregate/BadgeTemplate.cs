using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Velraren.OnsiteClient.Entity.Attributes;

namespace Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate
{
    /// <summary>
    /// 胸卡模板
    /// </summary>
    public class BadgeTemplate : BaseBventEntity
    {
        /// <summary>
        /// 模板名称
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 条件的逻辑关系(ConditionLogicType)
        /// </summary>
        public string ConditionLogicType { get; set; }

        /// <summary>
        /// 是否按适用条件匹配参会人
        /// </summary>
        public bool UseFilterCondition { get; set; }

        /// <summary>
        /// 一证一码
        /// </summary>
        public bool IsPersonCode { get; set; }

        /// <summary>
        /// 打印偏移量纠正(毫米)
        /// </summary>
        public double CorrectPrintOffsetX { get; set; }

        /// <summary>
        /// 是否启用双面打印
        /// </summary>
        public bool IsOpenDuplexPrint { get; set; }

        /// <summary>
        /// 来源模板(模板库)的Id与名称
        /// </summary>
        public string FromSystemDesignId { get; set; }

        public string FromSystemDesignTitle { get; set; }

        /// <summary>
        /// 封面图片
        /// </summary>
        public string CoverPath { get; set; }

        public string ConditionId { get; set; }

        public int? ApplyJoinPriority { get; set; }

        /// <summary>
        /// 纸张(正面、背面), 存于BadgePaper表
        /// </summary>
        [Ignore]
        public List<BadgePaper> Papers { get; set; }

        /// <summary>
        /// 适用条件, 存于BadgeTempCondition表
        /// </summary>
        [Ignore]
        public List<BadgeTempCondition> Conditions { get; set; }

        /// <summary>
        /// 正面
        /// </summary>
        [JsonIgnore, Ignore]
        public BadgePaper FrontStyle => Papers?.FirstOrDefault(p => p.Type == BadgePaperTypes.Front);

        /// <summary>
        /// 背面
        /// </summary>
        [JsonIgnore, Ignore]
        public BadgePaper SideStyle => Papers?.FirstOrDefault(p => p.Type == BadgePaperTypes.Side);

        /// <summary>
        /// 是否有背面
        /// </summary>
        [Ignore]
        public bool HasSide => SideStyle != null;

        /// <summary>
        /// 模板各图层用到的字段名
        /// </summary>
        [Ignore]
        public List<string> FieldNames => Papers?.Where(p => p.Layers != null).SelectMany(p => p.Layers)
            .Select(l => l.Name).Where(n => !string.IsNullOrEmpty(n)).Distinct().ToList();
    }
}
