/*
 * Lists attendees through Entites next to a ScanRecord. It raises ClickContinue or
 * SelectAttendeeCheckin, and the latter carries the picked attendee together with that scan.
 */
namespace Velraren.OnsiteClient.Views
{
    using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
    using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
    using Velraren.OnsiteClient.Views.EventArgs;
    using System;

    public interface ICheckinFoundMultipleView : IEntityListOperationView<Attendee>, IViewBase
    {
        ScanRecord ScanRecord { get; set; }

        event EventHandler ClickContinue;

        /// <summary>
        /// 点击了签到参会者
        /// </summary>
        event EventHandler<SelectAttendeeCheckinEventArgs> SelectAttendeeCheckin;

    }

    

}
