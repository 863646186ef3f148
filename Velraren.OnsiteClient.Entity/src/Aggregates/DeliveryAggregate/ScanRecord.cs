/*
 * One scan or typed input at a check-in point. It holds the match outcome, direction, input and
 * source kinds, device, the person checking in and the clerk, and flags for search-only, online
 * and self-service screen use.
 */
using System;

namespace Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate
{
    /// <summary>
    /// 扫码(签到输入)记录
    /// </summary>
    public class ScanRecord : BaseBventSupportUploadEntity
    {
        public string CheckinPointId { get; set; }

        /// <summary>
        /// 匹配状态(MatchStatus)
        /// </summary>
        public string MatchStatus { get; set; }

        /// <summary>
        /// Raw code as scanned or typed. MatchStatus records what it matched.
        /// </summary>
        public string ScanCode { get; set; }

        public DateTime ScanTime { get; set; }

        public string Direction { get; set; }

        /// <summary>
        /// InputType and FromType are free strings, and this class does not limit their values.
        /// </summary>
        public string InputType { get; set; }

        public string FromType { get; set; }

        public string DeviceId { get; set; }

        public string DeviceName { get; set; }

        public string CheckinName { get; set; }

        public string CheckinPhone { get; set; }

        public string ClerkName { get; set; }

        public string ClerkMobile { get; set; }

        public string ClerkCompany { get; set; }

        /// <summary>
        /// 仅搜索, 不签到
        /// </summary>
        public bool SearchOnly { get; set; }

        public bool IsOnline { get; set; }

        public bool IsSelfHelpCheckinScreen { get; set; }

        public string CheckinPointIdForExhibitor { get; set; }
    }
}
