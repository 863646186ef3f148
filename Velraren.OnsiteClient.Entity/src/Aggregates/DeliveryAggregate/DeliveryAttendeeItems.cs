/*
 * Carries a request to hand items to one attendee at an event. The command holds the attendee, the
 * place, the delivery mode and the device. Its AttendeeItems list holds one entry per item with a
 * quantity.
 */
using System.Collections.Generic;

namespace Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate
{
    public class DeliveryAttendeeItemsCommand
    {
        public string BventId { get; set; }

        public string AttendeeId { get; set; }
        /// <summary>
        /// 发放方式
        /// MSSP_DeliveryMode
        /// 手机发放/二维码发放/RFID卡发放/代领发放/系统自动发放
        /// </summary>
        public string DeliveryMode { get; set; }
        public string DeviceId { get; set; }
        /// <summary>
        /// 领取地点
        /// </summary>
        public string CheckinPointId { get; set; }
        /// <summary>
        /// 签到记录Id
        /// </summary>
        public string CheckinRecordId { get; set; }
        /// <summary>
        /// 领取人签到码
        /// </summary>
        public string CheckinCode { get; set; }
        public string Remark { get; set; }

        /// <summary>
        /// Nothing here initialises the list, so it is null until a caller sets it.
        /// </summary>
        public List<DeliveryAttendeeItem> AttendeeItems { get; set; }
    }

    public class DeliveryAttendeeItem
    {
        public string ItemId { get; set; }
        public string ItemName { get; set; }
        /// <summary>
        /// Decimal, so fractional quantities can be stored. Nothing here rejects zero or negative
        /// values.
        /// </summary>
        public decimal Quantity { get; set; }
        public string Remark { get; set; }
    }
}
