using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Velraren.OnsiteClient.LocalServicesCore.DataSync
{
    /// <summary>
    /// 数据同步结果
    /// </summary>
    public class DataSyncResult
    {
        /// <summary>
        /// 拉取结果
        /// </summary>
        public Dictionary<Type, IList> PullResults { get; set; }

        /// <summary>
        /// 是否有拉取数据
        /// </summary>
        public bool HasPullData => PullResults?.Any(t => t.Value.Count > 0)??false;

        /// <summary>
        /// 推送结果
        /// </summary>
        public Dictionary<Type, IList> PushResults { get; set; }
    }
}
