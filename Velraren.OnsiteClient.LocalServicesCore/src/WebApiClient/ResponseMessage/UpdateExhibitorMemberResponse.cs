/*
 * Per-attendee outcome of an exhibitor member update, with a success flag and error text.
 */
namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.ResponseMessage
{
    public class UpdateExhibitorMemberResponse
    {
        public string AttendeeId { get; set; }
        public bool IsSuccess { get; set; }
        public string ErrorMessage { get; set; }
    }
}
