/*
 * Packages the outcome of one incremental data pull for a single event: the event ID, the type of
 * the pulled items, the items as an untyped list, and the optional marker time the pull used. Only
 * the event ID and type are checked on construction.
 */
namespace Velraren.OnsiteClient.LocalServicesCore.DataSync.EventArgs
{
    using System;
    using System.Collections;

    /// <summary>
    /// 参会客户端拉取增量数据结束
    /// </summary>
    public class DiffDataPullCompletedEventArgs : System.EventArgs
    {
        /// <summary>
        /// 增量拉取的目标数据
        /// </summary>
        /// <param name="bventId">活动ID</param>
        /// <param name="dataType">数据类型</param>
        /// <param name="data">拉取到的数据</param>
        /// <param name="lastUpdateTime">增量拉取使用的增量标记时间</param>
        public DiffDataPullCompletedEventArgs(string bventId,
                                              Type dataType,
                                              IList data,
                                              DateTime? lastUpdateTime = null)
        {
            // A blank or whitespace-only ID such as "  " is rejected like null, with
            // ArgumentNullException.
            if (string.IsNullOrWhiteSpace(bventId))
            {
                throw new ArgumentNullException(nameof(bventId));
            }

            BventId = bventId;
            DataType = dataType ?? throw new ArgumentNullException(nameof(dataType));
            // Data is not checked and may be null. Because IList is untyped, readers rely on
            // DataType to interpret its elements.
            Data = data;
            LastUpdateTime = lastUpdateTime;
        }

        /// <summary>
        /// 得到活动ID
        /// </summary>
        public string BventId { get; }

        /// <summary>
        /// 得到本次拉取使用的增量标记时间
        /// </summary>
        public DateTime? LastUpdateTime { get; }

        /// <summary>
        /// 得到最近同步数据的具体类型
        /// </summary>
        public Type DataType { get; }

        /// <summary>
        /// 得到增量拉取的目标数据
        /// </summary>
        public IList Data { get; }
    }
}
