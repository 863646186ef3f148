using System;

namespace Velraren.OnsiteClient.Entity.Statistics
{
    /// <summary>
    /// 一场会议的全部签到情况
    /// </summary>
    public class OnsiteAttendeeStatistics
    {
        /// <summary>
        /// 最后更新时间
        /// </summary>
        public DateTime LatestUpdateTime { get; set; }

        /// <summary>
        /// 参会总共人数（已签到+未签到人数）
        /// </summary>
        public long AttendeeCount { get; set; }

        /// <summary>
        /// 截至目前参会人员签到记录
        /// </summary>
        public long AttendeeCountOfSignedIn { get; set; }

        /// <summary>
        /// 当前已经检录的参会人员（去重）
        /// </summary>
        public long AttendeeCountOfAttended { get; set; }

        /// <summary>
        /// 当前已经打印胸卡的人员（去重）
        /// </summary>
        public long AttendeeCountOfPrinted { get; set; }

        /// <summary>
        /// 本次会议证书总数
        /// </summary>
        public long AttendeeCountOfCertificate { get; set; }

        /// <summary>
        /// 当前已领取证书的人数
        /// </summary>
        public long AttendeeCountOfReceivedCertificate { get; set; }
    }

    /// <summary>
    /// 一场会议的全部签到情况
    /// </summary>
    public class OnsiteExhibitorStatistics
    {
        /// <summary>
        /// 最后更新时间
        /// </summary>
        public DateTime LatestUpdateTime { get; set; }

        /// <summary>
        /// 参展组织数
        /// </summary>
        public long ExhibitorCount { get; set; }

        /// <summary>
        /// 参会总共人数（已签到+未签到人数）
        /// </summary>
        public long ExhibitorMemberCount { get; set; }

        public long ExhibitorCountOfSignedIn { get; set; }

        /// <summary>
        /// 当前已经检录的参展人员（去重）
        /// </summary>
        public long ExhibitorMemberCountOfAttended { get; set; }

        /// <summary>
        /// 本次会议证书总数
        /// </summary>
        public long ExhibitorMemberCountOfCertificate { get; set; }

        /// <summary>
        /// 当前已领取证书的人数
        /// </summary>
        public long ExhibitorMemberCountOfReceivedCertificate { get; set; }
    }
}
