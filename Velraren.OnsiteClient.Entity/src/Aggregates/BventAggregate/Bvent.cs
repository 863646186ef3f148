/*
 * Holds one event record by extending BaseEntity with its title, main-event Id, relation and
 * industry codes, master flag, e-ticket settings, last visit time and background audit switch. The
 * two BventField lists are marked Ignore, which the BventField comments describe as query and
 * display data that is not stored.
 */
using System;
using System.Collections.Generic;
using Velraren.OnsiteClient.Entity.Attributes;

namespace Velraren.OnsiteClient.Entity.Aggregates.BventAggregate
{
    /// <summary>
    /// 活动
    /// </summary>
    public class Bvent : BaseEntity
    {
        public string Title { get; set; }

        public string MainBventId { get; set; }

        /// <summary>
        /// 活动关系(RelationType)
        /// </summary>
        public string RelationType { get; set; }

        /// <summary>
        /// 行业类型(IndustryType)
        /// </summary>
        public string IndustryType { get; set; }

        public bool IsMaster { get; set; }

        /// <summary>
        /// 电子票类型(Dynamic为动态票)
        /// </summary>
        public string EtticketType { get; set; }

        public string EtticketSecretKey { get; set; }

        /// <summary>
        /// The algorithm is a nullable int, so an event can carry no algorithm value at all, which
        /// is different from 0.
        /// </summary>
        public int? EtticketAlgorithm { get; set; }

        /// <summary>
        /// 最后访问时间
        /// </summary>
        public DateTime? LastVisitTime { get; set; }

        /// <summary>
        /// 是否开启背景审核
        /// </summary>
        public bool IsOpenBackgroundAudit { get; set; }

        /// <summary>
        /// These are event fields and exhibitor fields, both typed as BventField; each list stays
        /// null until something assigns it.
        /// </summary>
        [Ignore]
        public List<BventField> BventFields { get; set; }

        [Ignore]
        public List<BventField> ExhibitorFields { get; set; }
    }
}
