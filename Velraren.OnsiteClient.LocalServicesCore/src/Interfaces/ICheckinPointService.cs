namespace Velraren.OnsiteClient.LocalServicesCore.Interfaces
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Entity;
    using Entity.Aggregates.CheckinPointAggregate;

    /// <summary>
    /// 签到点服务
    /// </summary>
    public interface ICheckinPointService : IBventBaseService<CheckinPoint>
    {
        /// <summary>
        /// 得到分页的签到点
        /// </summary>
        /// <param name="pageNo">页码</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="bventId">活动id</param>
        /// <param name="type">类型</param>
        /// <param name="status">状态</param>
        /// <param name="searchQuery">绑定的身份码关键字</param>
        /// <param name="screenQuery">互眼屏关键字</param>
        /// <returns>分页的签到点</returns>
        Task<PaginatedItemsBody<CheckinPoint>> GetPaginatedCheckinPointsAsync(int pageNo, int pageSize, string bventId,string type, string status, string searchQuery, string screenQuery);

        /// <summary>
        /// 得到指定活动的签到点的分类统计
        /// </summary>
        /// <param name="bventId">活动Id</param>
        /// <param name="status">状态</param>
        /// <returns>分类统计</returns>
        Task<IEnumerable<CheckinPointTypeCountStatistics>> GetCheckinPointCountByTypeAsync(string bventId, string status = "");

        /// <summary>
        /// 得到分页的工作人员签到点
        /// <para>说明：查询指定类型的签到点列表，应当先查询该签到点的下属签到点的所有列表，再查询本签到点列表，再将两列表拼合后进行分页。故封装此新方法。</para>
        /// </summary>
        /// <param name="pageNo">页码</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="bventId">活动ID</param>
        /// <param name="checkinPointId">当前工作人员的签到点ID</param>
        /// <param name="searchQuery">签到点关键字</param>
        /// <returns>分页的工作人员签到点集合</returns>
        Task<PaginatedItemsBody<CheckinPoint>> GetPaginatedClerkCheckinPointsAsync(int pageNo, int pageSize, string bventId, string checkinPointId, string searchQuery);

        /// <summary>
        /// 得到指定活动下载签到点集合
        /// </summary>
        /// <param name="bventId">活动ID</param>
        Task<List<CheckinPoint>> DownloadCheckinPointsAsync(string bventId);

        /// <summary>
        /// 批量删除签到点
        /// </summary>
        /// <param name="bventId">活动ID</param>
        /// <param name="ids">签到点ID集合</param>
        /// <returns>操作结果</returns>
        Task<bool> BatchDeleteAsync(string bventId, List<string> ids);

        /// <summary>
        /// 批量归档签到点
        /// </summary>
        /// <param name="bventId">活动ID</param>
        /// <param name="ids">签到点ID集合</param>
        /// <returns>操作结果</returns>
        Task<bool> BatchArchiveAsync(string bventId, List<string> ids);

        /// <summary>
        /// 批量恢复签到点
        /// </summary>
        /// <param name="bventId">活动ID</param>
        /// <param name="ids">签到点ID集合</param>
        /// <returns>操作结果</returns>
        Task<bool> BatchRestoreAsync(string bventId, List<string> ids);

        /// <summary>
        /// 获取签到点集合
        /// </summary>
        /// <param name="bventId">活动ID</param>
        /// <param name="keyWords">关键字</param>
        /// <param name="checkPointIds">当前工作人员的签到点id集合</param>
        /// <returns>签到点集合</returns>
        Task<IEnumerable<CheckinPoint>> GetCheckinPointsAsync(string bventId, string keyWords, List<string> checkPointIds);

        /// <summary>
        /// 得到活动绑定的增量签到点数据条数
        /// </summary>
        /// <param name="bventId">活动ID</param>
        /// <param name="lastUpdateTime">上次增量拉取的时间</param>
        /// <returns>参会人员增量数据条数</returns>
        Task<int> GetDiffCheckinPointCountAsync(string bventId, System.DateTime? lastUpdateTime);

        /// <summary>
        /// 查询工作人员是否拥有指定签到点权限
        /// </summary>
        /// <param name="bventId">活动ID</param>
        /// <param name="mainCheckinPointId">工作人员拥有签到点的主签到点ID</param>
        /// <param name="checkCheckinPointId">被检查权限的签到点ID</param>
        /// <returns>是否拥有</returns>
        Task<bool> ClerkHasCheckinPrevilegeAsync(string bventId, string mainCheckinPointId, string checkCheckinPointId);

        /// <summary>
        /// 增量更新同步签到点分组数据
        /// </summary>
        /// <param name="bventId">活动ID</param>
        /// <returns>是否成功</returns>
        Task<bool> DiffRefreshCheckinPointGroupAsync(string bventId);

        /// <summary>
        /// 设置签到点是否使用离线签到
        /// </summary>
        /// <param name="bventId">活动ID</param>
        /// <param name="checkInPointId">签到点ID</param>
        /// <param name="useOfflineCheckIn">是否使用离线签到</param>
        /// <returns>操作结果</returns>
        Task<bool> SetOfflineCheckinAsync(string bventId, string checkInPointId, bool useOfflineCheckIn);

        /// <summary>
        /// 获取签到点的授权二维码
        /// </summary>
        /// <param name="checkinPointId">签到点ID</param>
        /// <returns>授权二维码</returns>
        Task<string> GetAuthQrCodeAsync(string checkinPointId);
        /// <summary>
        /// 保存签到点（新增或更新）
        /// </summary>
        /// <param name="checkinPoint">签到点</param>
        /// <returns>操作结果</returns>
        Task<bool> AddOrUpdateAsync(CheckinPoint checkinPoint);

        /// <summary>
        /// 编辑单位签到点
        /// </summary>
        /// <param name="checkinPoint">签到点</param>
        /// <returns>操作结果</returns>
        Task<bool> EditOrganizationCheckinPointAsync(CheckinPoint checkinPoint);
    }
}
