/*
 * Pairs an event id with an attendee id for a single attendee lookup.
 */
namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery
{
    public class GetAttendeeByIdRequest
    {
        public string BventId { get; set; }
        public string AttendeeId { get; set; }
    }
}
