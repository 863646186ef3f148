/*
 * Models grouped attendee search filters: a group joins conditions under an operator with a sort
 * setting, and each condition carries field conditions plus two read-only helpers over them.
 */
using System.Linq;
using Velraren.OnsiteClient.Entity.Attributes;
using Newtonsoft.Json;

namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    /// <summary>
    /// 过滤搜索条件组
    /// </summary>
    public class AttendeeConditionGroup
    {
        /// <summary>
        /// 条件组内条件之前的关系
        /// </summary>
        public string GroupOperator { get; set; }

        public  System.Collections.Generic.List<AttendeeCondition> Conditions { get; set; }

        public EntitySortSetting SortSetting { get; set; }
    }

    /// <summary>
    /// 过滤寻参会人条件
    /// </summary>
    public class AttendeeCondition : BaseBventEntity
    {
        /// <summary>
        /// 是否模板数据
        /// </summary>
        public bool IsTemplate { get; set; }

        /// <summary>
        /// Computed only, so it carries both Ignore and JsonIgnore, unlike FieldConditions, which
        /// still goes to JSON.
        /// </summary>
        [Ignore]
        [JsonIgnore]
        public bool HasConditions
        {
            get
            {
                // False for both a null and an empty list, so callers need no null check first.
                return FieldConditions != null && FieldConditions.Any();
            }
        }

        /// <summary>
        /// 分组操作
        /// </summary>
        public string GroupOperator { get; set; }

        /// <summary>
        /// 查询字段条件
        /// </summary>
        [Ignore]
        public System.Collections.Generic.List<AttendeeFieldCondition> FieldConditions { get; set; }
        
        [Ignore]
        [JsonIgnore]
        public AttendeeFieldCondition AttendeeTypeCondition
        {
            get
            {
                if (FieldConditions != null && FieldConditions.Any())
                {
                    // Matches FieldType exactly and case-sensitively; with several AttendeeType
                    // entries only the first is returned, and with none the result is null.
                    return FieldConditions.FirstOrDefault(x => x.FieldType == "AttendeeType");
                }
                return null;
            }
        }
    }
}
