/*
 * Item delivery view over a DeliveryRecord entity for one Attendee and CheckinRecord. It shows the
 * undelivered AttendeeSkuItemModel list and reads back the chosen DeliveryAttendeeItem list.
 */
namespace Velraren.OnsiteClient.Views
{
    using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
    using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
    using System.Collections.Generic;

    public interface IDeliveryAttendeeItemsView : ISingleEntityOperationView<DeliveryRecord>,IViewBase
    {
        Attendee Attendee { get; }
        CheckinRecord CheckinRecord { get; }

        void ShowAttendeeUndeliveredItems(List<AttendeeSkuItemModel> skuItems);

        List<DeliveryAttendeeItem> SelectedItems { get; }
    }

}
