/*
 * Holds, for one attendee in one event, the list of items bought next to the list of delivery
 * records.
 */
using System.Collections.Generic;

namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    public class AttendeeBoughtAndDeliveredItems
    {
        public string BventId { get; set; }

        public string AttendeeId { get; set; }

        public List<AttendeeItemViewModel> BoughtItems { get; set; }

        /// <summary>
        /// Delivery records use a type from the DeliveryAggregate namespace, not this one.
        /// </summary>
        public List<DeliveryAggregate.DeliveryRecordDetail> DeliveredItems { get; set; }
    }
}
