using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using System.Collections.Generic;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity;
using WebApiClient;
using WebApiClient.Attributes;

namespace Velraren.OnsiteClient.Model.WebApiClient
{
    /// <summary>
    /// 点位本地接口
    /// </summary>
    public interface ICheckinPointClientApi : ILocalClientApi
    {
        /// <summary>
        /// 根据条件查询点位（分页）
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="searchQuery"></param>
        /// <param name="screenQuery"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        [HttpGet("/api/CheckinPoints/GetPaginatedCheckinPoints")]
        Task<PaginatedItemsBody<CheckinPoint>> GetPaginatedCheckinPointsAsync([PathQuery] int pageNo, [PathQuery] int pageSize, [PathQuery] string bventId, [PathQuery] string type = "", [PathQuery] string status = "", [PathQuery] string searchQuery = "", [PathQuery] string screenQuery = "");

        /// <summary>
        /// 根据条件查询点位（分页）
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="checkinPointId"></param>
        /// <param name="searchQuery"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        [HttpGet("/api/CheckinPoints/GetPaginatedClerkCheckinPoints")]
        Task<PaginatedItemsBody<CheckinPoint>> GetPaginatedClerkCheckinPointsAsync([PathQuery] int pageNo, [PathQuery] int pageSize, [PathQuery] string bventId, [PathQuery] string checkinPointId, [PathQuery] string searchQuery = "");

        /// <summary>
        /// 按类型统计点位数量
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        [HttpGet("/api/CheckinPoints/GetCheckinPointCountByType")]
        Task<List<CheckinPointTypeCountStatistics>> GetCheckinPointCountByTypeAsync([PathQuery] string bventId, [PathQuery] string status = "");

        /// <summary>
        /// 获取当前点位的父点位的详细信息
        /// </summary>
        /// <returns></returns>
        [HttpGet("/api/CheckinPoints/GetDetail")]
        Task<CheckinPoint> GetDetailAsync(string id);

        /// <summary>
        /// 根据Id获取点位集合
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="keyWords"></param>
        /// <param name="checkPointIds"></param>
        /// <returns></returns>
        [HttpGet("/api/CheckinPoints/GetCheckinPoints")]
        Task<IEnumerable<CheckinPoint>> GetCheckinPointsAsync(string bventId, string keyWords, List<string> checkPointIds);

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        [HttpPost("/api/CheckinPoints/BatchDelete")]
        Task<bool> BatchDeleteAsync(string bventId, [JsonContent] List<string> ids);

        /// <summary>
        /// 批量归档
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        [HttpPost("/api/CheckinPoints/BatchArchive")]
        Task<bool> BatchArchiveAsync(string bventId, [JsonContent] List<string> ids);

        /// <summary>
        /// 批量恢复
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        [HttpPost("/api/CheckinPoints/BatchRestore")]
        Task<bool> BatchRestoreAsync(string bventId, [JsonContent] List<string> ids);

        /// <summary>
        /// 下载全部最新的点位
        /// </summary>
        /// <param name="bventId"></param>
        /// <returns></returns>
        [HttpGet("/api/CheckinPoints/{bventId}/FullRefresh")]
        Task<bool> FullRefreshAsync(string bventId);

        /// <summary>
        /// 添加、编辑点位
        /// </summary>
        /// <param name="checkinPoint"></param>
        /// <returns></returns>
        [HttpPost("/api/CheckinPoints/AddOrUpdateAsync")]
        Task<bool> AddOrUpdateAsync([JsonContent] CheckinPoint checkinPoint);

        /// <summary>
        /// 自动化拉取增量点位
        /// </summary>
        /// <returns></returns>
        [HttpGet("/api/CheckinPoints/{bventId}/DiffRefresh")]
        Task<bool> DiffRefreshAysnc(string bventId);

        /// <summary>
        /// 获取需要更新的点位数量
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="lastUpdateTime"></param>
        /// <returns></returns>
        [HttpGet("/api/CheckinPoints/GetDiffCheckinPointCount")]
        Task<int> GetDiffCheckinPointCountAsync(string bventId, System.DateTime? lastUpdateTime);

        /// <summary>
        /// 工作人员是否拥有点位签到权限
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="mainCheckinPointId"></param>
        /// <param name="checkCheckinPointId"></param>
        /// <returns></returns>
        [HttpPost("/api/CheckinPoints/ClerkHasCheckinPrevilege")]
        Task<bool> ClerkHasCheckinPrevilegeAsync(string bventId, string mainCheckinPointId, string checkCheckinPointId);

        /// <summary>
        /// 拉取增量点位分组
        /// </summary>
        /// <param name="bventId"></param>
        /// <returns></returns>
        [HttpGet("/api/CheckinPoints/{bventId}/DiffRefreshCheckinPointGroup")]
        Task<bool> DiffRefreshCheckinPointGroupAsync(string bventId);

        /// <summary>
        /// 是否开启脱机
        /// </summary>
        /// <param name="checkinPointId"></param>
        /// <param name="useOfflineCheckIn"></param>
        /// <returns></returns>
        [HttpPost("/api/CheckinPoints/SetOfflineCheckin")]
        Task<bool> SetOfflineCheckinAsync(string checkinPointId, [JsonContent] bool useOfflineCheckIn);        

        /// <summary>
        /// 获取点位授权二维码
        /// </summary>
        /// <param name="checkinPointId"></param>
        /// <returns></returns>
        [HttpPost("/api/CheckinPoints/GetAuthQrCode")]
        Task<string> GetAuthQrCodeAsync(string checkinPointId);

        /// <summary>
        /// 编辑组织点位
        /// </summary>
        /// <param name="checkinPoint"></param>
        /// <returns></returns>
        [HttpPost("/api/CheckinPoints/EditOrganizationCheckinPoint")]
        Task<bool> EditOrganizationCheckinPointAsync([JsonContent] CheckinPoint checkinPoint);
    }
}
