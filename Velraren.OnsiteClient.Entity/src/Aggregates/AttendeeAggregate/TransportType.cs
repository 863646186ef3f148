/*
 * Enumerates transport types, plane, train, ship, car and self-driving, with codes 1, 2, 4, 8 and
 * 16. Each code uses one bit, and the field names are built from those codes.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    /// <summary>
    /// 交通工具类型
    /// </summary>
    public class TransportType : BaseEnumerationV2
    {
        public static readonly TransportType TransportType1 = new TransportType("1", "飞机", "System_Enum_TransportType_Airplane");
        public static readonly TransportType TransportType2 = new TransportType("2", "火车", "System_Enum_TransportType_Train");
        public static readonly TransportType TransportType4 = new TransportType("4", "轮船", "System_Enum_TransportType_Ship");
        public static readonly TransportType TransportType8 = new TransportType("8", "汽车", "System_Enum_TransportType_Car");
        public static readonly TransportType TransportType16 = new TransportType("16", "自驾", "System_Enum_TransportType_Self-driving");
        /// <summary>
        /// Codes are strings, so a numeric value such as 4 matches TransportType4 only when written
        /// as "4".
        /// </summary>
        public TransportType(string code, string name, string resourceKey) : base(code, name, resourceKey)
        {
        }
    }
}
