/*
 * Reports whether adding an attendee succeeded, with a message string.
 */
namespace OnsiteClient.Entity.AddAttendee
{
    public class AddAttendeeResultViewModel
    {
        public bool isSuccess { get; set; }
        public string msg { get; set; }
    }
}
