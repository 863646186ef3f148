using System;
using System.Collections.Generic;
using Velraren.OnsiteClient.Entity.Aggregates;

namespace Velraren.OnsiteClient.Entity.Statistics
{
    /// <summary>
    /// 参会统计（重复签到的人数会按照每次签到的记录单独统计）
    /// </summary>
    public class BventStatistics : BaseBventEntity
    {
        /// <summary>
        /// 数据最后更新时间
        /// </summary>
        public DateTime LatestUpdateTime { get; set; }

        /// <summary>
        /// 参会总共人数
        /// </summary>
        public long TotalAttendeeCount { get; set; }

        /// <summary>
        /// 截至目前参会人员签到记录
        /// </summary>
        public long TotalAttendeeCountOfCheckin { get; set; }

        /// <summary>
        /// 截至目前参会人检录记录
        /// </summary>
        public long TotalAttendeeCountOfAttended { get; set; }

        /// <summary>
        /// 截至目前胸卡打印人数记录
        /// </summary>
        public long TotalAttendeeCountOfPrinted { get; set; }

        /// <summary>
        /// 当前已领取证书人数记录
        /// </summary>
        public long TotalAttendeeCountOfReceivedCertificate { get; set; }

        /// <summary>
        /// 参展组织数
        /// </summary>
        public long TotalExhibitorCount { get; set; }

        /// <summary>
        /// 参会总共人数
        /// </summary>
        public long TotalExhibitorMemberCount { get; set; }

        public int TotalExhibitorMemberCountOfCheckin { get; set; }

        /// <summary>
        /// 当前已经检录的参展人员（去重）
        /// </summary>
        public long TotalExhibitorMemberCountOfAttended { get; set; }

        public long TotalExhibitorCountOfCheckin { get; set; }

        /// <summary>
        /// 本次会议证书总数
        /// </summary>
        public long TotalCertificateCount { get; set; }

        /// <summary>
        /// 本次会议打印证书数
        /// </summary>
        public long TotalCertificateCountOfPrint { get; set; }

        /// <summary>
        /// 本次会议已领取证书数量
        /// </summary>
        public long TotalCertificateCountOfRecived { get; set; }

        /// <summary>
        /// 本次会议未领取证书总数
        /// </summary>
        public long TotalCertificateCountOfNotRecived { get; set; }

        /// <summary>
        /// 参会所有按签到点分组的签到统计
        /// </summary>
        public List<CheckinStatistics> CheckinStatisticsList { get; set; }

        /// <summary>
        /// 参会所有按签到点分组的签到统计
        /// </summary>
        public List<AttendStatistics> AttendStatisticsList { get; set; }

        /// <summary>
        /// 参会所有签到点按机构统计的签到统计
        /// </summary>
        public List<OrganizationCheckinStatistics> OrganizationCheckinStatisticsList { get; set; }
    }

    public class CheckinStatistics : CheckinStatisticsBase
    {
        /// <summary>
        /// 签到人数记录
        /// </summary>
        public int AttendeeCountOfCheckin { get; set; }

        /// <summary>
        /// 当前已经打印胸卡的人次
        /// </summary>
        public int AttendeeCountOfPrinted { get; set; }

        /// <summary>
        /// 当前已经打印胸卡的人员（去重）
        /// </summary>
        public int ExhibitorMemberCountOfPrinted { get; set; }
    }

    public class AttendStatistics : CheckinStatisticsBase
    {
        /// <summary>
        /// 当前已经检录的参会人次（进门数量）
        /// </summary>
        public int AttendeeCountOfAttended { get; set; }

        /// <summary>
        /// 当前已经检录的参会人员（去重）
        /// </summary>
        public int AttendeeRecordCountOfAttended { get; set; }

        /// <summary>
        /// 当前已经检录退场的参会人次（进门数量）
        /// </summary>
        public int AttendeeCountOfAttendedOut { get; set; }

        /// <summary>
        /// 当前已经检录退场的参会人览次数
        /// </summary>
        public int AttendeeRecordCountOfAttendedOut { get; set; }

        /// <summary>
        /// 当前已经检录的参会人次（进门数量）
        /// </summary>
        public int ExhibitorMemberCountOfAttended { get; set; }

        /// <summary>
        /// 当前已经检录的参会人员记录数量（去重）
        /// </summary>
        public int ExhibitorMemberRecordCountOfAttended { get; set; }

        /// <summary>
        /// 当前已经检录退场的参会人次（进门数量）
        /// </summary>
        public int ExhibitorMemberCountOfAttendedOut { get; set; }

        /// <summary>
        /// 当前已经检录退场的参会人览次数
        /// </summary>
        public int ExhibitorMemberRecordCountOfAttendedOut { get; set; }
    }

    /// <summary>
    /// 机构签到统计
    /// </summary>
    public class OrganizationCheckinStatistics : CheckinStatisticsBase
    {
        /// <summary>
        /// 签到机构
        /// </summary>
        public int CheckinOrganizationCount { get; set; }
    }

    public class CheckinStatisticsBase
    {
        /// <summary>
        /// 签到点Id
        /// </summary>
        public string CheckinPointId { get; set; }

        /// <summary>
        /// 签到点名称
        /// </summary>
        public string CheckinPointName { get; set; }

        /// <summary>
        /// 签到点类型
        /// </summary>
        public string CheckinPointType { get; set; }

        /// <summary>
        /// 绑定会议
        /// </summary>
        public string BindBventId { get; set; }

        /// <summary>
        /// 签到/检录检测方向
        /// 值为true时表示退出会场
        /// 值为false时表示进入会场
        /// </summary>
        public bool CheckDirection { get; set; }

        /// <summary>
        /// 签到时间
        /// </summary>
        public DateTime CreatedDate { get; set; }
    }

    /// <summary>
    /// 参会类型统计
    /// </summary>
    public class AttendeeTypeStatistics : BaseAttendeeTypeStatistics
    {
        public int AttendeeCount { get; set; }
        public int SignedInCount { get; set; }
        public int PrintedCount { get; set; }

        public int CertificateReceivedCount { get; set; }

        public int AttendedCount { get; set; }
    }

    /// <summary>
    /// 基础类目统计
    /// </summary>
    public class BaseAttendeeTypeStatistics
    {
        public string TypeId { get; set; }
        public string TypeName { get; set; }
    }

    /// <summary>
    /// 参展商类型统计
    /// </summary>
    public class ExhibitorTypeStatistics
    {
        public string TypeId { get; set; }
        public string TypeName { get; set; }

        public int ExhibitorCount { get; set; }

        /// <summary>
        /// 参展商数量
        /// </summary>
        public int ExhibitorMemberCount { get; set; }

        public int SignedInCount { get; set; }
        public int PrintedCount { get; set; }

        public int CertificateReceivedCount { get; set; }

        public int AttendedCount { get; set; }
    }

    /// <summary>
    /// 参会人员标签统计
    /// </summary>
    public class CheckinTagStatistics
    {
        /// <summary>
        /// 签到点标签
        /// </summary>
        public string Tag { get; set; }

        /// <summary>
        /// 签到点名称
        /// </summary>
        public string CheckinPointName { get; set; }

        public string CheckinPointId { get; set; }

        /// <summary>
        /// 已经签到的人员
        /// </summary>
        public int SignedInCount { get; set; }
    }
}
