/*
 * Creates an attendee for an event and ticket from a map of field names to values, and can
 * optionally send a notice.
 */
using System.Collections.Generic;

namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery
{
    public class LightEventQuickCreateAttendeeRequest
    {
        public string BventId { get; set; }

        public string TicketId { get; set; }

        public string TicketName { get; set; }

        public bool SendNotice { get; set; }

        public Dictionary<string, string> FieldValues { get; set; }
    }
}
