namespace Velraren.OnsiteClient.LocalServicesCore.DataSync.EventArgs
{
    using System;

    /// <summary>
    /// 手工数据同步完成的回调事件参数
    /// </summary>
    public class ManualDataSyncCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// 手工数据同步完成的回调事件参数
        /// </summary>
        /// <param name="syncResult">同步执行的结果</param>
        public ManualDataSyncCompletedEventArgs(DataSyncResult syncResult)
        {
            Result = syncResult;
        }

        /// <summary>
        /// 得到同步执行的结果
        /// </summary>
        public DataSyncResult Result { get; }
    }
}
