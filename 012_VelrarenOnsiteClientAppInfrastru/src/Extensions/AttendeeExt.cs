using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using System.Collections.Generic;
using System.Linq;

namespace Velraren.OnsiteClient.AppInfrastructure.Extensions
{
    /// <summary>
    /// 参会人扩展
    /// </summary>
    public static class AttendeeExt
    {
        /// <summary>
        /// 转换查询条件：每个字段一个条件，组内以 groupOperatorType 连接
        /// </summary>
        /// <param name="bventFields"></param>
        /// <param name="fieldValue"></param>
        /// <param name="groupOperatorType"></param>
        /// <param name="operatorType"></param>
        /// <returns></returns>
        public static AttendeeConditionGroup TransfCondition(this List<BventField> bventFields, string fieldValue, string groupOperatorType = "OR", string operatorType = "EQ")
        {
            if (bventFields == null || !bventFields.Any())
            {
                return null;
            }

            var conditions = bventFields.Select(field => new AttendeeFieldCondition
            {
                FieldName = field.FieldName,
                FieldType = field.FieldType,
                //RFID与邮箱按大写存储
                FieldValue = field.FieldName == "RfidCode" || field.FieldName == "Email" ? fieldValue.ToUpper() : fieldValue,
                Operator = operatorType
            }).ToList();
            return new AttendeeConditionGroup
            {
                GroupOperator = "AND",
                Conditions = new List<AttendeeCondition>
                {
                    new AttendeeCondition { GroupOperator = groupOperatorType, FieldConditions = conditions }
                }
            };
        }
    }
}
