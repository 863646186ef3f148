/*
 * One scan captured offline at a check-in point on a named device, derived from
 * BaseBventSupportUploadEntity. ScanDate holds the day as text beside the full ScanTime. The
 * point, device name and day are the same fields OffLineScanRecordGroup uses.
 */
using System;

namespace Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate
{
    /// <summary>
    /// 离线扫码记录
    /// </summary>
    public class OffLineScanRecord : BaseBventSupportUploadEntity
    {
        public string CheckinPointId { get; set; }

        public string DeviceCode { get; set; }

        public string DeviceName { get; set; }

        /// <summary>
        /// 扫码日期(yyyy-MM-dd)
        /// </summary>
        public string ScanDate { get; set; }

        public string ScanCode { get; set; }

        public DateTime ScanTime { get; set; }

        public string Direction { get; set; }

        public string FromType { get; set; }
    }
}
