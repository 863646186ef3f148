using System;
using Velraren.OnsiteClient.Entity.Aggregates;

namespace Velraren.OnsiteClient.Entity
{
    /// <summary>
    /// 上下传状态
    /// </summary>
    public class DataTransferStatus : BaseBventEntity
    {
        /// <summary>
        /// 数据类型
        /// </summary>
        public string DataType { get; set; }

        /// <summary>
        /// 已下载的数据表最新更新时间
        /// </summary>
        public DateTime? DownloadedDataMaxUpdateTime { get; set; }

        /// <summary>
        /// 最近一次下载的数据量
        /// </summary>
        public long LastDownloadDataCount { get; set; }
        
        /// <summary>
        /// 最近一次下载数据的时间
        /// </summary>
        public DateTime? LastDownloadTime { get; set; }
        
        /// <summary>
        /// 下载已经删除的数据
        /// </summary>
        public bool IsDownloadDeletedData { get; set; } = false;
        
        /// <summary>
        /// 每页数量
        /// </summary>
        public int DownloadPageSize { get; set; } = 100;

        /// <summary>
        /// 每页数量
        /// </summary>
        public int UploadPageSize { get; set; } = 100;

        /// <summary>
        /// 是否执行上传
        /// </summary>
        public bool IsExecuteUpload { get; set; } = true;

        /// <summary>
        /// 执行模式
        /// 一次示执行 还是 无限循环
        /// </summary>
        public ExecuteMode ExecuteMode { get; set; }
        
        /// <summary>
        /// 任务循环间隔（单位：秒）
        /// </summary>
        public double IntervalSeconds { get; set; }
    }
}
