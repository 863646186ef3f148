/*
 * Lists DeliveryRecord entities through Entites alongside a read-only OwnerAttendee.
 */
namespace Velraren.OnsiteClient.Views
{
    using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
    using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
    
    
    public interface IAttendeeDeliveryRecordDetailView : IEntityListOperationView<DeliveryRecord>, IViewBase
    {
        Attendee OwnerAttendee { get; }
    }
    
}
