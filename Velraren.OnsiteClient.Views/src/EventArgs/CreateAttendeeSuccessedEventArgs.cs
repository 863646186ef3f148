/*
 * Event data for ICreateAttendeeView.CreateAttendeeSuccessed, carrying the new attendee's id and
 * check-in code; both are set once in the constructor and neither is null-checked.
 */
namespace Velraren.OnsiteClient.Views.EventArgs
{
    using System;
    
    public class CreateAttendeeSuccessedEventArgs : EventArgs
    {
        public CreateAttendeeSuccessedEventArgs(string attendeeId, string checkinCode)
        {
            AttendeeId = attendeeId;
            CheckinCode = checkinCode;
        }

        public string AttendeeId
        {
            get;
            private set;
        }

        public string CheckinCode
        {
            get;
            private set;
        }
    }
}
