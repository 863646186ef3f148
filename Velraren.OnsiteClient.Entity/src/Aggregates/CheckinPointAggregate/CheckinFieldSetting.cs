/*
 * Field configured for a check-in point, linked through CheckinPointId, with what the field is
 * used for and a Sort value that orders it among that point's fields.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate
{
    public class CheckinFieldSetting : BaseBventEntity
    {
        public string CheckinPointId { get; set; }

        public string FieldName { get; set; }

        /// <summary>
        /// 字段用途(FieldUseType)
        /// </summary>
        public string UseType { get; set; }

        public int Sort { get; set; }
    }
}
