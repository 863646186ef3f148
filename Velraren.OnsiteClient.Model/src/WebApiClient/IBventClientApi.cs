using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Statistics;
using System.Collections.Generic;
using System.Threading.Tasks;
using WebApiClient;
using WebApiClient.Attributes;

namespace Velraren.OnsiteClient.Model.WebApiClient
{
    public interface IBventClientApi : ILocalClientApi
    {
        /// <summary>
        /// 获取首批活动列表（分页）
        /// </summary>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="isNewest"></param>
        /// <param name="keyWords"></param>
        /// <param name="bventType"></param>
        /// <returns></returns>
        [HttpGet("/api/bvent/GetMainBventList")]
        ITask<Entity.PaginatedItemsBody<Bvent>> GetMainBventListAsync([PathQuery] int pageNo, [PathQuery] int pageSize, [PathQuery] bool isNewest, [PathQuery] string keyWords, [PathQuery] string bventType = "");

        /// <summary>
        /// 获取指定主活动下的活动列表
        /// </summary>
        /// <returns></returns>
        [HttpGet("/api/bvent/{mainBventId}/GetMainBventList")]
        ITask<List<Bvent>> GetBventListByMainBventIdAsync(string mainBventId);

        /// <summary>
        /// 切换活动
        /// </summary>
        /// <param name="oldBventId"></param>
        /// <param name="bventId"></param>
        /// <returns></returns>
        [HttpGet("/api/bvent/SwitchBvent")]
        ITask<bool> SwitchBventAsync(string oldBventId, string bventId);


        /// <summary>
        /// 获取活动明细
        /// </summary>
        /// <returns></returns>
        [HttpGet("/api/bvent/GetDetail")]
        ITask<Bvent> GetDetailAsync(string id);


        /// <summary>
        /// 刷新活动所有数据
        /// </summary>
        /// <param name="bventId"></param>
        /// <returns></returns>
        [HttpGet("/api/bvent/Refresh")]
        ITask<bool> RefreshAsync(string bventId);

        /// <summary>
        /// 清理活动所有数据
        /// </summary>
        /// <returns></returns>
        [HttpGet("/api/bvent/Clear")]
        ITask<bool> ClearAsync();

        /// <summary>
        /// 获取参会类型列表
        /// </summary>
        /// <returns></returns>
        [HttpGet("/api/bvent/GetBventAttendeeTypesAsync")]
        ITask<IEnumerable<AttendeeType>> GetBventAttendeeTypesAsync();

        /// <summary>
        /// 获取活动定义的自定义字段
        /// </summary>
        /// <param name="bventId"></param>
        /// <returns></returns>
        [HttpGet("/api/bvent/GetBventFieldsAsync")]
        ITask<IEnumerable<BventField>> GetBventFieldsAsync(string bventId);

        /// <summary>
        /// 获取指定流程环节的自定义字段
        /// </summary>
        /// <returns></returns>
        [HttpGet("/api/bvent/GetBventFieldsByProceeType/{processType}")]
        ITask<IEnumerable<BventField>> GetBventFieldsByProceeTypeAsync(string processType);


        /// <summary>
        /// 执行数据同步
        /// </summary>
        /// <param name="bventId"></param>
        /// <returns></returns>
        [HttpGet("/api/bvent/ExecuteDataSync")]
        ITask<bool> ExecuteDataSyncAsync(string bventId);

        /// <summary>
        /// 执行与会者数据同步
        /// </summary>
        /// <param name="bventId"></param>
        /// <returns></returns>
        [HttpGet("/api/bvent/ExecuteAttendeeDataSync")]
        ITask<bool> ExecuteAttendeeDataSyncAsync(string bventId);

        /// <summary>
        /// 执行签到记录数据同步
        /// </summary>
        /// <param name="bventId"></param>
        /// <returns></returns>
        [HttpGet("/api/bvent/ExecuteCheckinRecordDataSync")]
        ITask<bool> ExecuteCheckinRecordDataSyncAsync(string bventId);

        /// <summary>
        /// 执行点位数据同步
        /// </summary>
        /// <param name="bventId"></param>
        /// <returns></returns>
        [HttpGet("/api/bvent/ExecutehCheckinPointDataSync")]
        ITask<bool> ExecutehCheckinPointDataSyncAsync(string bventId);

        /// <summary>
        /// 执行大屏数据同步
        /// </summary>
        /// <param name="bventId"></param>
        /// <returns></returns>
        [HttpGet("/api/bvent/ExecutehScreenDataSync")]
        ITask<bool> ExecutehScreenDataSyncAsync(string bventId);

        /// <summary>
        /// 执行胸牌数据同步
        /// </summary>
        /// <param name="bventId"></param>
        /// <returns></returns>
        [HttpGet("/api/bvent/ExecutehBadgeSync")]
        ITask<bool> ExecutehBadgeSyncAsync(string bventId);

        /// <summary>
        /// 获取进度状态列表
        /// </summary>
        /// <param name="bventId"></param>
        /// <returns></returns>
        [HttpGet("/api/bvent/GetDataTransferStatus")]
        ITask<List<DataTransferStatus>> GetDataTransferStatusAsync(string bventId);

        /// <summary>
        /// 重新同步与会者查询
        /// </summary>
        /// <param name="bventId"></param>
        /// <returns></returns>
        [HttpGet("/api/bvent/ReSyncESAttendee")]
        ITask<bool> ReSyncESAttendeeAsync(string bventId);

        /// <summary>
        /// 增量同步方法
        /// </summary>
        /// <returns></returns>
        [HttpPost("/api/bvent/IncBatchSaveAttes")]
        ITask<int> IncBatchSaveAttesAsync([JsonContent] List<AtteCenter> attes);

        /// <summary>
        /// 同步本场会议头像
        /// </summary>
        /// <returns></returns>
        [HttpGet("/api/bvent/SyncAvatar")]
        Task<SyncAvatarMessage> SyncAvatarAsync(string attendeeId);
    }
}
