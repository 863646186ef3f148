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

        [Ignore]
        public List<CheckinFieldSetting> FieldSettings { get; set; }

        [Ignore]
        public List<CheckinRangeSetting> RangeSettings { get; set; }

        [Ignore]
        public List<CheckinObjFieldSetting> ObjFieldSetting { get; set; }

        [Ignore]
        public List<CheckinDeliverySetting> DeliverySettings { get; set; }
    }
}
