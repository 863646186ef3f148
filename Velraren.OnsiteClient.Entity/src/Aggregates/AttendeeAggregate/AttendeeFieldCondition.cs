/*
 * Stores one attendee-field filter condition as plain strings. It holds the field's name, display
 * name, type and source table, an operator and a comparison value, all keyed by ConditionId.
 */
using Velraren.OnsiteClient.Entity;

namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    /// <summary>
    /// 参会人字段条件表
    /// </summary>
   public class AttendeeFieldCondition : BaseEntity
    {
        public string ConditionId { get; set; }
        public string FieldDisplayName { get; set; }
        public string FieldType { get; set; }
        public string FromTable { get; set; }
        public string FieldName { get; set; }
        public string Operator { get; set; }
        public string FieldValue { get; set; }

    }
}
