/*
 * Settings for a single check-in point: its identity and type, the check-in machine login, the
 * bound event and who may check in, printing, item delivery, the details staff must collect, the
 * direction and count limits, offline mode, and the steps that follow a check-in. The four lists
 * marked Ignore hold the point's child settings. Each child type carries a CheckinPointId that
 * refers back to this point, so a point and its children are read together.
 */
using System.Collections.Generic;
using Velraren.OnsiteClient.Entity.Attributes;

namespace Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate
{
    /// <summary>
    /// 签到点
    /// </summary>
    public class CheckinPoint : BaseBventEntity
    {
        public string Name { get; set; }

        /// <summary>
        /// 签到点类型(CheckinPointTypes)
        /// </summary>
        public string Type { get; set; }

        public string Status { get; set; }

        /// <summary>
        /// 签到机登录账号
        /// </summary>
        public string Account { get; set; }

        /// <summary>
        /// Paired with Account as the login for the check-in machine bound to this point.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 绑定的活动Id
        /// </summary>
        public string BindBventId { get; set; }

        /// <summary>
        /// 签到范围(All/Self/...)
        /// </summary>
        public string CheckinRangeType { get; set; }

        /// <summary>
        /// 签到后是否打印
        /// </summary>
        public bool IsPrint { get; set; }

        /// <summary>
        /// 打印方式(Auto/...)
        /// </summary>
        public string PrintMode { get; set; }

        /// <summary>
        /// 打印模板Id、模板方式(Fixed、Attendees...)
        /// </summary>
        public string PrintTemplateId { get; set; }

        public string PrintTemplateType { get; set; }

        /// <summary>
        /// 位置
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// Per-point switches for whether staff must take personal details, and whether they may
        /// view or add attendees here.
        /// </summary>
        public bool RequirePersonalInfo { get; set; }

        public bool CanViewAttendeeInfo { get; set; }

        public bool CanAddAttendee { get; set; }

        /// <summary>
        /// 批量签到(只查询)
        /// </summary>
        public bool UseBatchCheckin { get; set; }

        /// <summary>
        /// 物品发放方式(DeliveryType)
        /// </summary>
        public string DeliveryMode { get; set; }

        /// <summary>
        /// 展商签到/领证时需填写的信息
        /// </summary>
        public bool IsNeededCheckinInfo { get; set; }

        /// <summary>
        /// Name and phone flags for the check-in side. They sit beside the IsNeededCheckinInfo
        /// switch described above.
        /// </summary>
        public bool IsNeededCheckinName { get; set; }

        public bool IsNeededCheckinPhone { get; set; }

        /// <summary>
        /// Receive-side counterparts of the check-in flags, covering the receiver's mobile and
        /// name.
        /// </summary>
        public bool IsNeededReceiveInfo { get; set; }

        public bool IsNeededReceiveMobile { get; set; }

        public bool IsNeededReceiveName { get; set; }

        public string LeftCheckinDisplay { get; set; }

        public string RightCheckinDisplay { get; set; }

        /// <summary>
        /// 是否检查进出方向（签入后需签出方可再签入）
        /// </summary>
        public bool CheckDirection { get; set; }

        /// <summary>
        /// 是否限制签到次数
        /// </summary>
        public bool UseCheckinTimes { get; set; }

        /// <summary>
        /// 限制的签到次数
        /// </summary>
        public int CheckinTimes { get; set; }

        /// <summary>
        /// 是否开启离线签到
        /// </summary>
        public bool UseOffLineCheckIn { get; set; }

        /// <summary>
        /// 签到后采集照片
        /// </summary>
        public bool IsCollectPhoto { get; set; }

        /// <summary>
        /// 签到后匹配RFID
        /// </summary>
        public bool IsMatchRfid { get; set; }

        /// <summary>
        /// 签到后自动匹配RFID(参会人还没有RFID时)
        /// </summary>
        public bool AutoMatchRfid { get; set; }

        /// <summary>
        /// 是否开启领证
        /// </summary>
        public bool UseReceiveCertificate { get; set; }

        /// <summary>
        /// 是否可下载参会人清单
        /// </summary>
        public bool CanDownloadAttendeeInfo { get; set; }

        /// <summary>
        /// Fields shown or collected at this point. Each one carries this point's Id and a Sort
        /// value that orders it.
        /// </summary>
        [Ignore]
        public List<CheckinFieldSetting> FieldSettings { get; set; }

        /// <summary>
        /// Entries of this point's check-in range, one value per CheckinRangeSetting.
        /// </summary>
        [Ignore]
        public List<CheckinRangeSetting> RangeSettings { get; set; }

        /// <summary>
        /// Field-value conditions. They are combined by group name and by their AND/OR actions
        /// within and between groups.
        /// </summary>
        [Ignore]
        public List<CheckinObjFieldSetting> ObjFieldSetting { get; set; }

        /// <summary>
        /// Items handed out at this point, one CheckinDeliverySetting per item, read together with
        /// DeliveryMode.
        /// </summary>
        [Ignore]
        public List<CheckinDeliverySetting> DeliverySettings { get; set; }
    }
}
