/*
 * Paged list view of signed attendees with display fields, a search query, attendee types keyed by
 * string, the selected type ids, and a check-in view flag.
 */
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.Views
{
    public interface IUcSignedAttendeeListView : IPagedListOperationView
    {
        bool IsCheckinView { set; get; }
        string CheckInPointType { set; get; }//签到打印时的：checkin ,delivery,future
        List<BventField> ShowFields { set; get; }
        string SearchQuery { set; get; }
        Dictionary<string, string> AttendeeTypes { set; get; }
        List<string> SelectedAttendeeTypeIds { set; get; }


    }
}
