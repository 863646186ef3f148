using Velraren.OnsiteClient.Entity.Attributes;
using System;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate
{
    /// <summary>
    /// 打印任务
    /// </summary>
    public class PrintTask : BaseBventSupportUploadEntity
    {
        /// <summary>
        /// 车次名称，格式为yyyyMMddhhmmss
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 任务状态(默认值400000)
        /// 400000表示准备打印
        /// 400100表示打印中
        /// 400200表示已打印
        /// 400300表示部分打印
        /// 400800表示已删除
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// 打印总数
        /// </summary>
        public int TotalAttendeeCount { get; set; }

        /// <summary>
        /// 已打印总数
        /// </summary>
        public int? PrintedAttendeeCount { get; set; }

        /// <summary>
        /// 已打印次数
        /// </summary>
        public int? PrintedCount { get; set; }

        /// <summary>
        /// 最后一次打印时间
        /// </summary>
        public DateTime? LastPrintTime { get; set; }

        /// <summary>
        /// 是否自动签到
        /// </summary>
        public bool IsAutoCheckin { get; set; }

        /// <summary>
        /// 是否自动领取奖券
        /// </summary>
        public bool IsAutoReciveCertificate { get; set; }

        /// <summary>
        /// 领取人姓名
        /// </summary>
        public string ReciveName { get; set; }

        /// <summary>
        /// 领取人手机号
        /// </summary>
        public string RecivePhone { get; set; }

        /// <summary>
        /// 打印徽章模板Id
        /// </summary>
        public string TemplateId { get; set; }

        /// <summary>
        /// 打印任务来源 默认202000.202000表示Client。202100表示Online
        /// </summary>
        public string PrintFromType { get; set; }

        //物理设备标示
        public string DeviceId { get; set; }

        public string Remark { get; set; }

        /// <summary>
        /// 打印任务详情
        /// </summary>
        [Ignore]
        [SubTable(typeof(PrintTaskItem), nameof(PrintTaskItem.TaskId))]
        public List<PrintTaskItem> Details { get; set; }
    }
}
