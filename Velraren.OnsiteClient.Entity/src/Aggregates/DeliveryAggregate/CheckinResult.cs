/*
 * Bundles a scan record, an attendee, an exhibitor and a check-in record into one result object.
 * It has only settable properties and no logic, so any of them may be left null.
 */
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;

namespace Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate
{
    public class CheckinResult
    {
        /// <summary>
        /// 扫描日志
        /// </summary>
        public ScanRecord ScanRecord { get; set; }

        /// <summary>
        /// 观众
        /// </summary>
        public Attendee Attendee { get; set; }

        /// <summary>
        /// 展商
        /// </summary>
        public Exhibitor Exhibitor { get; set; }

        /// <summary>
        /// 验证记录
        /// </summary>
        public CheckinRecord CheckinRecord { get; set; }
    }
}
