/*
 * Attendee list view for avatar sync that tracks success and failure counts, the current index and
 * attendee, and the total count.
 */
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;

namespace Velraren.OnsiteClient.Views
{
    public interface ISyncAttendeeAvatarView : IEntityListOperationView<Attendee>
    {
        int SyncSuccessCount { set; get; }
        int SyncFailedCount { set; get; }
        int CurrentIndex { set; get; }
        int TotalCount { set; get; }

        Attendee CurrentAttendee { set; get; }
    }
}
