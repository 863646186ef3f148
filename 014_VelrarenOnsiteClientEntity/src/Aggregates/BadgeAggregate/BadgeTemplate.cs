using System.Collections.Generic;
using System.Linq;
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
        /// 一证一码
        /// </summary>
        public bool IsPersonCode { get; set; }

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
        [Ignore]
        public BadgePaper FrontStyle => Papers?.FirstOrDefault(p => p.Type == BadgePaperTypes.Front);

        /// <summary>
        /// 背面
        /// </summary>
        [Ignore]
        public BadgePaper SideStyle => Papers?.FirstOrDefault(p => p.Type == BadgePaperTypes.Side);
    }
}
