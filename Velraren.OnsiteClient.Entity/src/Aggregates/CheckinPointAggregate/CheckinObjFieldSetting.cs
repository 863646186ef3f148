/*
 * Field-value condition owned by a check-in point through CheckinPointId. Conditions with the same
 * GroupName form a group. GroupInAction joins the fields inside a group, and GroupAction joins
 * groups to each other.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate
{
    public class CheckinObjFieldSetting : BaseBventEntity
    {
        public string CheckinPointId { get; set; }

        public string FieldName { get; set; }

        /// <summary>
        /// 字段值，多个以逗号分隔
        /// </summary>
        public string FieldValue { get; set; }

        public string GroupName { get; set; }

        /// <summary>
        /// 组与组之间的关系(AND/OR)
        /// </summary>
        public string GroupAction { get; set; }

        /// <summary>
        /// 组内字段之间的关系(AND/OR)
        /// </summary>
        public string GroupInAction { get; set; }
    }
}
