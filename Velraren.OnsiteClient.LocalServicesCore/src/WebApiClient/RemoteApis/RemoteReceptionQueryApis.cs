/*
 * Request shapes for reception work: one sets a perform step's completion flag for a single
 * attendee, the other filters resources by bvent, listed attendee ids, excluded ids and owning
 * org.
 */
using System.Collections.Generic;

namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis
{   
    public class PerformReceptionCommand
    {
        public string BventId { get; set; }
        public string AttendeeId { get; set; }
        public string PerformType { get; set; }
        public bool IsCompleted { get; set; }
    }

    public class QueryReceptionResourcesRequest
    {
        public string BventId { get; set; }
        public List<string> ExceptIds { get; set; }

        public List<string> AttendeeIds { get; set; }

        public string BelongAttendeeOrgId { get; set; }
    }
}
