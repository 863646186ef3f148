using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Statistics;

using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Model.Interfaces
{
    public interface ICheckinPointModel : IModelBase<CheckinPoint>
    {
        /// <summary>
        /// 分页获取所有签到点
        /// </summary>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="bventId"></param>
        /// <param name="type"></param>
        /// <param name="status"></param>
        /// <param name="searchQuery"></param>
        /// <param name="screenQuery"></param>
        /// <returns></returns>
        Task<PaginatedItemsBody<CheckinPoint>> GetPaginatedCheckinPointsAsync(int pageNo, int pageSize, string bventId, string type = "", string status = "", string searchQuery = "", string screenQuery = "");

        Task<PaginatedItemsBody<CheckinPoint>> GetPaginatedClerkCheckinPointsAsync(int pageNo, int pageSize, string bventId, string checkinPointId, string searchQuery = "");

        Task<List<CheckinPointTypeCountStatistics>> GetCheckinPointCountByTypeAsync(string bventId, string status = "");

        /// <summary>
        /// 获取签到点详情
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        Task<CheckinPoint> GetDetailAsync(string id);

        /// <summary>
        /// 获取签到点列表
        /// </summary>
        /// <param name="bventId">展会ID</param>
        /// <param name="keyWords">关键词</param>
        /// <param name="checkPointIds">指定签到点范围</param>
        /// <returns></returns>
        Task<IEnumerable<CheckinPoint>> GetCheckinPointsAsync(string bventId, string keyWords, List<string> checkPointIds);

        /// <summary>
        /// 批量删除签到点 
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        Task<bool> BatchDeleteAsync(string bventId, List<string> ids);

        Task<bool> BatchArchiveAsync(string bventId, List<string> ids);
        Task<bool> BatchRestoreAsync(string bventId, List<string> ids);

        /// <summary>
        /// 完全刷新签到点数据
        /// </summary>
        /// <param name="bventId"></param>
        /// <returns></returns>
        Task<bool> FullRefreshAsync(string bventId);

        /// <summary>
        /// 获取指定时间后的差异数据
        /// </summary>
        /// <param name="bventId"></param>
        /// <returns></returns>
        Task<bool> DiffRefreshAsync(string bventId);
        Task<bool> AddOrUpdate(CheckinPoint checkinPoint);
        /// <summary>
        /// 获取指定展会指定时间后的签到点数量
        /// </summary>
        /// <param name="bventId">展会id</param>
        /// <param name="lastUpdateTime">最后更新时间</param>
        /// <returns></returns>
        Task<int> GetDiffCheckinPointCountAsync(string bventId, System.DateTime? lastUpdateTime);

        /// <summary>
        /// 是否具有操作权限
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="mainCheckinPointId"></param>
        /// <param name="checkCheckinPointId"></param>
        /// <returns></returns>
        Task<bool> ClerkHasCheckinPrevilegeAsync(string bventId, string mainCheckinPointId, string checkCheckinPointId);

        Task<bool> DiffRefreshCheckinPointGroupAsync(string bventId);

        Task<bool> SetOfflineCheckinAsync(string checkInPointId, bool useOfflineCheckIn);

        Task<string> GetAuthQrCodeAsync(string checkInPointId);

        Task<bool> EditOrganizationCheckinPointAsync(CheckinPoint checkinPoint);
    }
}
