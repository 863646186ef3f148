namespace Velraren.OnsiteClient.LocalServicesCore.DataSync
{
    using System.Threading.Tasks;

    /// <summary>
    /// 活动数据同步管理器
    /// </summary>
    public interface IBventDiffDataSyncManager
    {
        /// <summary>
        /// 获取或初始化活动数据同步
        /// </summary>
        /// <param name="bventId">活动id</param>
        /// <param name="executeNow">是否立即执行</param>
        /// <returns>返回活动数据同步</returns>
        Task<BventDiffDataSync> GetOrInitializeDataSyncAsync(string bventId, bool executeNow = false);

        /// <summary>
        /// 换出活动
        /// </summary>
        /// <param name="bventId">活动id</param>
        Task SwitchOutBventAsync(string bventId);

        /// <summary>
        /// 使用指定的活动ID，检查其是否处于当前状态
        /// </summary>
        /// <param name="bventId">活动ID</param>
        /// <returns>是否处于当前状态</returns>
        bool IsActiveBvent(string bventId);
    }
}
