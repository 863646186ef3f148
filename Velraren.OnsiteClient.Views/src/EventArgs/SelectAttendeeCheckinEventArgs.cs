/*
 * Carries the data of ICheckinFoundMultipleView.SelectAttendeeCheckin: the picked Attendee
 * together with a ScanRecord, both fixed once the object is built.
 */
namespace Velraren.OnsiteClient.Views.EventArgs
{
    using System;
    using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
    using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;

    /// <summary>
    /// 服务管理，选中要现场签到的参会者
    /// </summary>
    public class SelectAttendeeCheckinEventArgs : EventArgs
    {
        /// <summary>
        /// The parameters take the scan record first and the attendee second, the reverse of the
        /// property order; neither argument is null-checked.
        /// </summary>
        public SelectAttendeeCheckinEventArgs(ScanRecord scanRecord,Attendee attendee)
        {
            SelectedAttendee = attendee;
            ScanRecord = scanRecord;
        }

        /// <summary>
        /// 当前选择的参会者
        /// </summary>
        public Attendee SelectedAttendee { get; private set; }

        /// <summary>
        /// 扫码记录
        /// </summary>
        public ScanRecord ScanRecord { get; private set; }
    }
}
