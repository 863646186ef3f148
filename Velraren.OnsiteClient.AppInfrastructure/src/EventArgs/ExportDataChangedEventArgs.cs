/*
 * Base event data for export progress, holding a free-form message and a status code string, both
 * settable.
 */
using System;

namespace Velraren.OnsiteClient.AppInfrastructure.EventArgs
{
    public class ExportDataChangedEventArgs:System.EventArgs
    {
        /// <summary>
        /// 导出消息
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// 导出状态
        /// </summary>
        public string ExportDataStatus { get; set; }
    }
}
