/*
 * Key for a group of offline scans: check-in point, device name and scan day. OffLineScanRecord
 * carries the same three fields.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate
{
    /// <summary>
    /// 离线扫码记录分组(按签到点、设备、日期)
    /// </summary>
    public class OffLineScanRecordGroup : BaseBventEntity
    {
        public string CheckinPointId { get; set; }

        public string DeviceName { get; set; }

        /// <summary>
        /// 扫码日期(yyyy-MM-dd)
        /// </summary>
        public string ScanDate { get; set; }
    }
}
