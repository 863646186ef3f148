/*
 * Enumerates the stages of an attendee's reception, declared in the order of a stay. The stages
 * are: not yet picked up, picked up, on the way, arrived at the hotel or venue, room card issued,
 * checked in, checked out, on the way back, and dropped off. Each stage is a BaseEnumerationV2
 * instance with a code matching its field name, a display name and a resource key.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    public class ReceptionStatus : BaseEnumerationV2
    {
        public static readonly ReceptionStatus NoPickedUp = new ReceptionStatus("NoPickedUp", "未接机/站", "System_Enum_ReceptionStatus_NoPickedUp");
        public static readonly ReceptionStatus PickedUp = new ReceptionStatus("PickedUp", "已接机/站", "System_Enum_ReceptionStatus_PickedUp");

        public static readonly ReceptionStatus OnTheWay = new ReceptionStatus("OnTheWay", "接机在途（已上车）","System_Enum_ReceptionStatus_OnTheWay");

        public static readonly ReceptionStatus Arrived = new ReceptionStatus("Arrived", "已抵达酒店/会场", "System_Enum_ReceptionStatus_Arrived");

        public static readonly ReceptionStatus RoomCardProcessed = new ReceptionStatus("RoomCardProcessed","已办理房卡", "System_Enum_ReceptionStatus_RoomCardProcessed");

        public static readonly ReceptionStatus CheckedIn = new ReceptionStatus("CheckedIn", "已入住", "System_Enum_ReceptionStatus_CheckedIn");
        public static readonly ReceptionStatus CheckedOut = new ReceptionStatus("CheckedOut", "已退房", "System_Enum_ReceptionStatus_CheckedOut");

        public static readonly ReceptionStatus OnTheWayBack = new ReceptionStatus("OnTheWayBack", "送机在途（已上车)", "System_Enum_ReceptionStatus_OnTheWayBack");
        public static readonly ReceptionStatus AirportTransfered = new ReceptionStatus("AirportTransfered", "已送机", "System_Enum_ReceptionStatus_AirportTransfered");
        /// <summary>
        /// Declaration order is the only ordering shown; no rank or sequence number is stored with
        /// each stage.
        /// </summary>
        public ReceptionStatus(string code, string name, string resourceKey) : base(code, name, resourceKey)
        {
        }
    }
}
