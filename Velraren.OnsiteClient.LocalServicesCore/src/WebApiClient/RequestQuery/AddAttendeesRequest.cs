/*
 * Body for adding attendees in bulk, with the list starting empty, and a result type carrying an
 * attendee id, success flag and error message.
 */
using System.Collections.Generic;

using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;

namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery
{
    public class AddAttendeesRequest
    {
        public List<Attendee> Attendees { get; set; } = new List<Attendee>();
    }

    public class AddAttendeesResponse
    {
        public bool IsSuccess;
        public string AttendeeId { get; set; }
        public string ErrorMsg { get; set; }
    }
}
