/*
 * Looks up an attendee within one event by its RFID code.
 */
namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery
{
    public class GetAttendeeByRfidCodeRequest
    {
        public string BventId { get; set; }
        public string RfidCode { get; set; }
    }
}
