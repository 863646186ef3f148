/*
 * Entity for one benefit function's usage under a business record. It links a business id and type
 * to a package relation, a benefit and a function. It also holds the quota limit, the used amount,
 * the deduction per use and an optional begin and end time.
 */
using Velraren.OnsiteClient.Entity.Attributes;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;

using System;

namespace Velraren.OnsiteClient.Entity.Aggregates.BventAggregate
{
    /// <summary>
    /// 权益使用明细
    /// </summary>
    public class BenefitUserDetail : BaseBventEntity
    {
        public string BusinessId { get; set; }

        public string BusinessType { get; set; }

        public string BenefitPackageRelationId { get; set; }

        public string BenefitId { get; set; }

        public string BenefitFunctionId { get; set; }

        public string GroupName { get; set; }

        public string FunctionKey { get; set; }

        public string FunctionName { get; set; }

        /// <summary>
        /// Enable is a separate flag, and this class does not combine it with the quota or date
        /// fields.
        /// </summary>
        public bool Enable { get; set; }

        /// <summary>
        /// 配额，-1表示不限次
        /// </summary>
        public int InitialQuota { get; set; }

        /// <summary>
        /// 已使用配额
        /// </summary>
        public long CurrentQuota { get; set; }

        /// <summary>
        /// 单次扣减额度
        /// </summary>
        public int SingleDeduction { get; set; }

        /// <summary>
        /// 功能开始使用日期
        /// </summary>
        public DateTime? BeginDurationTime { get; set; }

        /// <summary>
        /// 功能结束使用日期
        /// </summary>
        public DateTime? EndDurationTime { get; set; }
    }
}
