/*
 * Group of check-in points whose member Ids are held twice, as a list and as one comma-joined
 * string. Neither property derives the other, so code that writes the group sets both.
 */
using System.Collections.Generic;
using Velraren.OnsiteClient.Entity.Attributes;

namespace Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate
{
    /// <summary>
    /// 签到点分组
    /// </summary>
    public class CheckinPointGroup : BaseBventEntity
    {
        [Ignore]
        public List<string> CheckinPointIds { get; set; }

        /// <summary>
        /// CheckinPointIds以逗号连接
        /// </summary>
        public string CheckinPointIdsStr { get; set; }
    }
}
