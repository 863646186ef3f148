/*
 * Enumerates gender values as BaseEnumerationV2 instances: Empty, with all three parts empty, then
 * Unknown, Male, Female and Other. Only Male and Female carry resource keys. Other keeps the code
 * "Other" but shows the display name "Unknown".
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    public class Gender : BaseEnumerationV2
    {
        public static readonly Gender Empty = new Gender("", "", "");
        /// <summary>
        /// 未知
        /// </summary>
        public static readonly Gender Unknown = new Gender("Unknown", "Unknown","");
        /// <summary>
        /// 男性
        /// </summary>
        public static readonly Gender Male = new Gender("Male", "男", "System_Enum_Gender_Male");
        /// <summary>
        /// 女性
        /// </summary>
        public static readonly Gender Female = new Gender("Female", "女", "System_Enum_Gender_Female");
        /// <summary>
        /// 其他
        /// </summary>
        public static readonly Gender Other = new Gender("Other", "Unknown","");
        public Gender(string code, string name, string resouceKey) : base(code, name, resouceKey)
        {
        }
    }
}
