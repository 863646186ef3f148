/*
 * Defines three registration states, unregistered, cancelled and registered, as BaseEnumerationV2
 * instances. Each has a code matching its field name, a Chinese display name and a resource key.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
   public class RegStatus: BaseEnumerationV2
    {
        /// <summary>
        /// 未注册
        /// </summary>
        public static readonly RegStatus Unregistered = new RegStatus("Unregistered", "未注册", "System_Enum_RegStatus_UnRegistered");
        /// <summary>
        /// 已取消
        /// </summary>
        public static readonly RegStatus Cancelled = new RegStatus("Cancelled", "已取消","System_Enum_RegStatus_Cancelled");
        /// <summary>
        /// 报名成功
        /// </summary>
        public static readonly RegStatus Registered = new RegStatus("Registered", "报名成功","System_Enum_RegStatus_Registered");


        public RegStatus(string code, string name, string resourceKey) : base(code, name, resourceKey)
        {
        }
    }
}
