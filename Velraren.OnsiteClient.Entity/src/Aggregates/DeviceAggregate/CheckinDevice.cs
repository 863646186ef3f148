using System;


namespace Velraren.OnsiteClient.Entity.Aggregates.DeviceAggregate
{
    public class CheckinDevice : BaseEntity
    {
        /// <summary>
        /// 设备编码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 设备名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///  MAC地址 
        /// </summary>
        public string MacAddress { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// 设备状态
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// 最后活跃Bvent
        /// </summary>
        public string LastActiveBventId { get; set; }

        /// <summary>
        /// 最后活跃签到点
        /// </summary>
        public string LastActiveCheckinPointId { get; set; }

        /// <summary>
        /// 最后活跃时间
        /// </summary>
        public DateTime? LastActiveTime { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
    }

    /// <summary>
    /// 设备状态
    /// </summary>
    public class DeviceStatus : BaseEnumeration
    {
        public static readonly DeviceStatus Unkown = new DeviceStatus("Unkown", "未知");
        public static readonly DeviceStatus Online = new DeviceStatus("Online", "在线");
        public static readonly DeviceStatus Offline = new DeviceStatus("Offline", "离线");

        public DeviceStatus(string code, string name) : base(code, name)
        {
        }
    }

}
