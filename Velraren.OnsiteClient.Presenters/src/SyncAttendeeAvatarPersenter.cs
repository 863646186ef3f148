/*
 * Offers avatar syncing for one attendee. SyncAvatarAsync passes the attendee's id to the event
 * model and returns its SyncAvatarMessage; init does nothing.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;
using System;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Presenters
{
    public class SyncAttendeeAvatarPersenter : AbstractPresenterBase<Attendee>
    {
        private ISyncAttendeeAvatarView View;
        private IBventModel beventModel;
        private IAttendeeModel Model;
        public SyncAttendeeAvatarPersenter(IViewBase view) : base(view, ModelContainer.GetComponent<IAttendeeModel>())
        {
            // The view passed in must implement ISyncAttendeeAvatarView, or this cast throws.
            View = (ISyncAttendeeAvatarView)CurrentView;
            this.Model = (IAttendeeModel)CurrentModel;
            beventModel = ModelContainer.GetComponent<IBventModel>();
        }
        protected override void DoInitView(params string[] args)
        {
        }
        public async Task<SyncAvatarMessage> SyncAvatarAsync(Attendee attendee)
        {
            // Only AttendeeId is sent; a null attendee throws before any call is made.
            return await beventModel.SyncAvatarAsync(attendee.AttendeeId);
        }

    }
}
