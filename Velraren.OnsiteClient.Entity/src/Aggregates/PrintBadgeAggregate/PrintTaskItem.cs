using System;

namespace Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate
{
    /// <summary>
    /// 打印任务_条目
    /// </summary>
    public class PrintTaskItem : BaseBventEntity
    {
        public string TaskId { get; set; }
        /// <summary>
        /// 模板Id
        /// </summary>
        public string TemplateId { get; set; }
        public string AttendeeId { get; set; }
        public string AttendeeName { get; set; }
        public string AttendeeTypeId { get; set; }
        /// <summary>
        /// 获取参会人手机号
        /// </summary>
        public string AttendeeMobile { get; set; }
        /// <summary>
        /// 获取参会人邮箱
        /// </summary>
        public string AttendeeEmail { get; set; }

        /// <summary>
        /// 打印状态
        /// </summary>
        public string PrintStatus { get; set; }
        /// <summary>
        /// 打印次数
        /// 7.9新增，动态参会中打印多次时区分
        /// </summary>
        public int? PrintCount { get; set; }
        /// <summary>
        /// 最后一次打印时间
        /// 7.9新增，动态参会中打印多次时区分
        /// </summary>
        public DateTime? LastPrintTime { get; set; }

        public string FailedMessage { get; set; }
    }

    public static class PrintTaskStatus
    {
        /// <summary>
        /// 无打印任务
        /// </summary>
        public const string NoTask = ""; //无打印任务
        /// <summary>
        /// 等待打印
        /// </summary>
        public const string WaitPrint = "WaitPrint"; //等待打印

        /// <summary>
        /// 已经打印
        /// </summary>
        public const string Succeed = "Succeed"; //已经打印

        /// <summary>
        /// 正在打印
        /// </summary>
        public const string Printing = "Printing"; //正在打印


        /// <summary>
        /// 已暂停
        /// </summary>
        public const string Paused = "Paused"; //已暂停

        /// <summary>
        /// 已完成
        /// </summary>
        public const string Completed = "Completed"; //已完成

        /// <summary>
        /// 已取消
        /// </summary>
        public const string Cancelled = "Cancelled"; //已取消

        /// <summary>
        /// 部分失败
        /// </summary>
        public const string PartialFailed = "PartialFailed"; //部分失败

        /// <summary>
        ///  失败
        /// </summary>
        public const string Failed = "Failed"; //失败


        /// <summary>
        /// 打印超过当前印制数量
        /// </summary>
        public const string OverLimit = "OverLimit "; //打印超过当前印制数量

        public static string GetName(string status)
        {
            if (status == PrintTaskStatus.Cancelled)
            {
                return "已取消";
            }
            if (status == PrintTaskStatus.PartialFailed || status == PrintTaskStatus.Failed)
            {
                return "失败";
            }

            if (status == PrintTaskStatus.Paused)
            {
                return "已暂停";
            }
            if (status == PrintTaskStatus.Printing)
            {
                return "正在打印";
            }
            if (status == PrintTaskStatus.Completed || status == PrintTaskStatus.Succeed)
            {
                return "已打印";
            }

            return "等待打印";
        }
    }
}
