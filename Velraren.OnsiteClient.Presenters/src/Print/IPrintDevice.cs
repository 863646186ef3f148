using System.Drawing.Printing;
using System.Printing;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;

namespace Velraren.OnsiteClient.Presenters.Print
{
    public interface IPrintDevice
    {
        /// <summary>
        /// 设备名称
        /// </summary>
        string PrintFullName { get; }

        /// <summary>
        /// 打印机状态
        /// </summary>
        PrintQueueStatus PrintQueueStatus { get; }

        /// <summary>
        /// 任务队列数量
        /// </summary>
        int JobCount { get; }

        /// <summary>
        /// 打印机是否可用
        /// </summary>
        bool CanPrint { get; }

        /// <summary>
        /// 是否默认打印机
        /// </summary>
        bool IsDefault { get; set; }


        /// <summary>
        /// 暂停打印机
        /// </summary>
        void Pause();

        /// <summary>
        /// 恢复打印机
        /// </summary>
        void Resume();


        void Refresh();

        PrintDocument GetPrintDocument();
    }
}
