namespace Velraren.OnsiteClient.LocalServicesCore.Interfaces
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Entity;
    using Entity.Aggregates.AttendeeAggregate;
    using Entity.Aggregates.BventAggregate;
    using WebApiClient.RequestQuery;
    using RegPathField = Entity.Aggregates.BventAggregate.RegPathField;

    /// <summary>
    /// 活动服务
    /// </summary>
    public interface IBventService : IBaseService<Bvent>
    {
        /// <summary>
        /// 得到指定顶级组织的主活动的分页列表
        /// </summary>
        /// <param name="topOrgId">组织ID</param>
        /// <param name="pageNo">页码</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="isNewest">是否最新</param>
        /// <param name="keyWords">关键字</param>
        /// <param name="bventType">主会场的活动类型，buffer、author</param>
        /// <returns>指定顶级组织的主活动的分页列表</returns>
        Task<PaginatedItemsBody<Bvent>> GetMainBventListAsync(
            string topOrgId,
            int pageNo,
            int pageSize,
            bool isNewest,
            string keyWords,
            string bventType = "");

        /// <summary>
        /// 得到指定主会活动的列表
        /// </summary>
        /// <param name="mainBventId">主会活动id</param>
        /// <returns>活动列表</returns>
        Task<List<Bvent>> GetBventListByMainBventIdAsync(string mainBventId);

        /// <summary>
        /// 清除活动记录
        /// </summary>
        /// <returns>清理结果</returns>
        Task<bool> ClearAsync();

        /// <summary>
        /// 刷新主活动、子活动列表
        /// </summary>
        /// <param name="topOrgId">顶级组织</param>
        /// <param name="bventId">活动ID</param>
        /// <returns>刷新的结果</returns>
        Task<bool> RefreshAsync(string topOrgId, string bventId = "");

        /// <summary>
        /// 下载活动字段
        /// </summary>
        /// <param name="bventId">活动ID</param>
        /// <param name="lastUpdateTime">上次增量更新的时间</param>
        /// <returns>活动字段</returns>
        Task<List<BventField>> DownloadBventFieldsAsync(string bventId, System.DateTime? lastUpdateTime = null);

        /// <summary>
        /// 下载报名基础信息表单
        /// </summary>
        /// <param name="bventId">活动ID</param>
        /// <param name="lastUpdateTime">上次增量更新的时间</param>
        /// <returns>活动字段</returns>
        Task<List<RegPathField>> DownloadRegistrationPathFieldsAsync(string bventId,
            System.DateTime? lastUpdateTime = null);

        /// <summary>
        /// 切换活动
        /// </summary>
        /// <param name="oldBventId">原活动ID</param>
        /// <param name="bventId">新活动ID</param>
        /// <returns>执行状态</returns>
        Task<bool> SwitchBventAsync(string oldBventId, string bventId);

        /// <summary>
        /// 执行数据同步
        /// </summary>
        /// <param name="bventId">活动ID</param>
        /// <returns>执行结果</returns>
        Task<bool> ExecuteDataSyncAsync(string bventId);

        /// <summary>
        /// 执行参会人数据同步
        /// </summary>
        /// <param name="bventId">活动ID</param>
        /// <returns>执行结果</returns>
        Task<bool> ExecuteAttendeeDataSyncAsync(string bventId);

        /// <summary>
        /// 执行签到记录数据同步
        /// </summary>
        /// <param name="bventId">活动ID</param>
        /// <returns>执行结果</returns>
        Task<bool> ExecuteCheckinRecordDataSyncAsync(string bventId);

        /// <summary>
        /// 执行签到点数据同步
        /// </summary>
        /// <param name="bventId">活动ID</param>
        /// <returns>执行结果</returns>
        Task<bool> ExecutehCheckinPointDataSyncAsync(string bventId);

        /// <summary>
        /// 执行互眼桌数据同步
        /// </summary>
        /// <param name="bventId">活动ID</param>
        /// <returns>执行结果</returns>
        Task<bool> ExecutehScreenDataSyncAsync(string bventId);

        /// <summary>
        /// 执行徽章数据同步
        /// </summary>
        /// <param name="bventId">活动ID</param>
        /// <returns>执行结果</returns>
        Task<bool> ExecutehBadgeSyncAsync(string bventId);

        /// <summary>
        /// 获取活动的参会人类型
        /// </summary>
        /// <param name="mainBventId">主会ID</param>
        /// <returns>参会人类型列表</returns>
        Task<IEnumerable<AttendeeType>> GetBventAttendeeTypesAsync(string mainBventId);

        /// <summary>
        /// 得到指定报名路径的活动的基础信息字段
        /// </summary>
        /// <param name="bventId">活动ID</param>
        /// <param name="regPathId">报名路径ID</param>
        /// <returns>指定报名路径的活动的基础信息字段</returns>
        Task<IEnumerable<BventField>> GetBventFieldsAsync(string bventId, string regPathId = "");

        /// <summary>
        /// 得到指定活动的基础信息字段列表
        /// </summary>
        /// <param name="bventId">活动ID</param>
        /// <returns>指定活动的基础信息字段</returns>
        Task<IEnumerable<BventField>> GetBventFieldsAsync(string bventId);

        /// <summary>
        /// 得到活动准备数据的下载状态
        /// </summary>
        /// <param name="bventId">活动ID</param>
        /// <returns>活动准备数据下载状态集合</returns>
        Task<List<DataTransferStatus>> GetDataTransferStatusAsync(string bventId);

        /// <summary>
        /// 重置ES参会人员搜索数据
        /// </summary>
        /// <param name="bventId">活动ID</param>
        /// <returns>重置结果</returns>
        Task<ReSyncESAttendeeResponse> ReSyncESAttendeeAsync(string bventId);

        /// <summary>
        /// 同步活动参会人自定义头像
        /// </summary>
        /// <param name="request">同步请求</param>
        /// <returns>同步结果</returns>
        Task<SyncAvatarMessage> SyncAvatarAsync(SyncAvatarRequest request);

        /// <summary>
        /// 根据操作类型获取活动的基础信息字段
        /// </summary>
        /// <param name="bventId">活动ID</param>
        /// <param name="processType">操作类型：为空是全部、information基本信息、reception接待人员</param>
        /// <returns>活动基础信息字段列表</returns>
        Task<IEnumerable<BventField>> GetBventFieldsByProceeTypeAsync(string bventId, string processType);
    }
}
