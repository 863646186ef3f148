/*
 * Two presenters for attendee delivery screens. AttendeeDeliveryRecordPersenter fills its view
 * with the delivery records of the view's owner attendee. DeliveryAttendeeItemsPersenter loads an
 * attendee's items into its view and sends the items the user selects to the delivery-record
 * model. Both take their model from ModelContainer as IDeliveryRecordModel and cast CurrentView
 * and CurrentModel to their typed interfaces.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.AppInfrastructure;

namespace Velraren.OnsiteClient.Presenters
{
    public class AttendeeDeliveryRecordPersenter : AbstractPresenterBase<DeliveryRecord>
    {
        //Controller
        public AttendeeDeliveryRecordPersenter(IAttendeeDeliveryRecordDetailView view) : base(view, ModelContainer.GetComponent<IDeliveryRecordModel>())
        {

        }

        protected override async void DoInitView(params string[] args)
        {
            var view = (IAttendeeDeliveryRecordDetailView)CurrentView;
            var deliveryRecordModel = (IDeliveryRecordModel)CurrentModel;
            var attendee = view.OwnerAttendee;
            // OwnerAttendee must be set on the view before initialisation, because its AttendeeId
            // keys the lookup.
            view.Entites = await deliveryRecordModel.GetDeliveryRecordsAsync(attendee.AttendeeId);
        }
    }

    public class DeliveryAttendeeItemsPersenter : AbstractPresenterBase<DeliveryRecord>
    {
        protected IDeliveryAttendeeItemsView deliveryAttendeeItemsView { get; }
        protected IDeliveryRecordModel deliveryRecordModel { get; }

        //Controller
        public DeliveryAttendeeItemsPersenter(IDeliveryAttendeeItemsView view) : base(view, ModelContainer.GetComponent<IDeliveryRecordModel>())
        {
            this.deliveryAttendeeItemsView = (IDeliveryAttendeeItemsView)CurrentView;
            this.deliveryRecordModel = (IDeliveryRecordModel)CurrentModel;
        }
        /// <summary>
        /// Does the same load as DoInitView but returns a Task, so callers can await it. args[0]
        /// must be the attendee id.
        /// </summary>
        public virtual async Task InitViewAsync(params string[] args)
        {
            string attendeeId = args[0];
            var attendeeItems = await ((IDeliveryRecordModel)CurrentModel).GetAttendeeSkuItemsAsync(attendeeId);
            deliveryAttendeeItemsView.ShowAttendeeUndeliveredItems(attendeeItems);
        }

        protected override async void DoInitView(params string[] args)
        {
            string attendeeId = args[0];
            var attendeeItems = await deliveryRecordModel.GetAttendeeSkuItemsAsync(attendeeId);
            deliveryAttendeeItemsView.ShowAttendeeUndeliveredItems(attendeeItems);
        }

        public async Task<bool> DeliverAttendeeItemsAsync(string deliveryMode)
        {
            // A null selection is treated as empty. With nothing selected, the model is not called
            // and the result is false.
            var selectedItems = this.deliveryAttendeeItemsView.SelectedItems ?? new List<DeliveryAttendeeItem>();
            if (selectedItems.Any())
            {
                var command = new DeliveryAttendeeItemsCommand
                {
                    AttendeeId = this.deliveryAttendeeItemsView.Attendee.AttendeeId,
                    BventId = this.deliveryAttendeeItemsView.Attendee.MainBventId,
                    CheckinCode = this.deliveryAttendeeItemsView.Attendee.CheckinCode,
                    DeviceId = WorkStationInfo.Current.MacAddress,
                    DeliveryMode = deliveryMode,
                    CheckinPointId = this.deliveryAttendeeItemsView.CheckinRecord.CheckinPointId,
                    CheckinRecordId = this.deliveryAttendeeItemsView.CheckinRecord.Id,
                    AttendeeItems = new List<DeliveryAttendeeItem>()
                };
                foreach (var selectedItem in selectedItems)
                {
                    // Only ItemId, ItemName, Quantity and Remark are copied into new objects. Any
                    // other state on the selected view items is not sent.
                    command.AttendeeItems.Add(new DeliveryAttendeeItem
                    {
                        ItemId = selectedItem.ItemId,
                        ItemName = selectedItem.ItemName,
                        Quantity = selectedItem.Quantity,
                        Remark = selectedItem.Remark
                    });
                }

                var delivery = await deliveryRecordModel.DeliverAttendeeItemsAsync(command);
                // Success means only that the model returned a non-null delivery. The delivery's
                // content is not checked.
                if (delivery != null)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
