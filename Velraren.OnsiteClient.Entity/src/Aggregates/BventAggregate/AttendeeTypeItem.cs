/*
 * Carries one ticket or goods item for an attendee type as three plain strings: its Id, its name
 * and its ticket code.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.BventAggregate
{
    public class AttendeeTypeItem
    {
        /// <summary>
        /// 门票/商品Id
        /// </summary>
        public string ItemId { get; set; }

        /// <summary>
        /// 名称、门票Code
        /// </summary>
        public string Name { get; set; }

        public string TicketCode { get; set; }
    }
}
