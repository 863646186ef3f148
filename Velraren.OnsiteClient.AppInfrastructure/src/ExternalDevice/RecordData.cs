using System;

namespace Velraren.OnsiteClient.AppInfrastructure.ExternalDevice
{
    /// <summary>
    /// 记录数据
    /// </summary>
    public class RecordData
    {
        /// <summary>
        /// 源数据
        /// </summary>
        public string Source { get; set; }
        /// <summary>
        /// 记录的时间
        /// </summary>
        public DateTime RecordDateTime { get; set; }
        /// <summary>
        /// 记录的ID
        /// </summary>
        public string RecordId { get;set; }
    }

    public class DirectionRecordData : RecordData
    {
        /// <summary>
        /// 方向
        /// </summary>
        public string Direction { get; set; }
    }
}
