/*
 * Enumerates identity document types as static readonly instances whose field names are built from
 * their codes, IdType1 through IdType128. The codes are the powers of two from 1 to 128, one bit
 * each. They cover the ID card, passport, various residence and travel permits, and the military
 * officer card.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
   public class IdType:BaseEnumerationV2
    {
        /// <summary>
        /// 身份证
        /// </summary>
        public static readonly IdType IdType1 = new IdType("1", "身份证", "System_Enum_IdType_IdCard");
        /// <summary>
        /// 护照
        /// </summary>
        public static readonly IdType IdType2 = new IdType("2", "护照", "System_Enum_IdType_Passport");
        /// <summary>
        /// 港澳台居住证
        /// </summary>
        public static readonly IdType IdType4 = new IdType("4", "港澳台居住证", "System_Enum_IdType_HMT");
        /// <summary>
        /// 台胞证
        /// </summary>
        public static readonly IdType IdType8 = new IdType("8", "台胞证", "System_Enum_IdType_Taiwan");
        /// <summary>
        /// 港澳通行证
        /// </summary>
        public static readonly IdType IdType16 = new IdType("16", "港澳通行证", "System_Enum_IdType_HKT");
        /// <summary>
        /// 居住证
        /// </summary>
        public static readonly IdType IdType32 = new IdType("32", "居住证", "System_Enum_IdType_Residence");
        /// <summary>
        /// 台湾居民来往大陆通行证
        /// </summary>
        public static readonly IdType IdType64 = new IdType("64", "台湾居民来往大陆通行证", "System_Enum_IdType_MTP");
        /// <summary>
        /// 军官证
        /// </summary>
        public static readonly IdType IdType128 = new IdType("128", "军官证", "System_Enum_IdType_Military");

        /// <summary>
        /// Codes are strings, so a numeric type such as 16 matches IdType16 only when written as
        /// "16".
        /// </summary>
        public IdType(string code, string name, string resourceKey) : base(code, name, resourceKey)
        {
        }
    }
}
