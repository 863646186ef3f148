/*
 * Extends BventField with the pulled verification tags as int lists and with a process path type.
 * All three sit beside the JSON string and ProcessType members that they map onto.
 */
using System.Collections.Generic;
using Velraren.OnsiteClient.Entity.Attributes;

namespace Velraren.OnsiteClient.Entity.Aggregates.BventAggregate
{
    public class RegPathField : BventField
    {
        /// <summary>
        /// 功能校验标签、组合校验标签(拉取后存为JSON)
        /// </summary>
        [Ignore]
        public List<int> OpenFunctionalVerificationTags { get; set; }

        [Ignore]
        public List<int> VerifyCombinatorialTags { get; set; }

        /// <summary>
        /// 报名流程类型(存为ProcessType)
        /// </summary>
        [Ignore]
        public string ProcessPathType { get; set; }
    }
}
