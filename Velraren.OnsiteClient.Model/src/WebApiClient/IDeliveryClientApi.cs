using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using WebApiClient;
using WebApiClient.Attributes;

using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates;

namespace Velraren.OnsiteClient.Model.WebApiClient
{
    /// <summary>
    /// 签到机Api
    /// </summary>
    [TraceFilter(OutputTarget = OutputTarget.Console)]
    public interface IDeliveryClientApi : ILocalClientApi
    {
        /// <summary>
        /// 离线新增凭证
        /// </summary>
        [HttpPost("/api/delivery/OffLineCheckIn")]
        ITask<SearchCheckinResult> OffLineCheckInAsync([JsonContent]OffLineScanRecord record);
        
        /// <summary>
        /// 搜索查询出勤情况
        /// </summary>
        /// <param name="scanRecord"></param>
        /// <returns></returns>
        [HttpPost("/api/delivery/SearchCheckin")]
        ITask<SearchCheckinResult> SearchCheckinAsync([JsonContent]ScanRecord scanRecord);
        
        /// <summary>
        /// 保存出勤信息
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        [HttpPost("/api/delivery/SingleCheckin")]
        ITask<CheckinResult> SingleCheckinAsync([JsonContent]SingleCheckinCommand command);
        
        /// <summary>
        /// 根据查询条件搜索出勤情况
        /// </summary>
        /// <param name="scanRecord"></param>
        /// <returns></returns>
        [HttpPost("/api/delivery/CheckinQuickSearch")]
        ITask<SearchCheckinResult> CheckinQuickSearchAsync([JsonContent]ScanRecord scanRecord);

        #region 离线数据处理业务

        /// <summary>
        /// 分页获取脱机签到记录组
        /// </summary>
        /// <param name="pageNo">页码</param>
        /// <param name="pageSize">分页大小</param>
        /// <param name="query">查询条件</param>
        /// <returns></returns>
        [HttpPost("/api/delivery/SearchOffLineScanRecordGroup")]
        ITask<PaginatedItemsBody<OffLineScanRecordGroup>> SearchOffLineScanRecordGroupAsync(int pageNo, int pageSize, [JsonContent]OffLineCheckinGroupQuery query);

        /// <summary>
        /// 分页获取扫描日志
        /// </summary>
        /// <param name="pageNo">页码</param>
        /// <param name="pageSize">分页大小</param>
        /// <param name="query">查询条件</param>
        /// <returns></returns>
        [HttpPost("/api/delivery/SearchScanLog")]
        ITask<PaginatedItemsBody<ScanLog>> SearchScanLogAsync(int pageNo, int pageSize, [JsonContent]ScanLogQuery query);

        /// <summary>
        /// 获取所有的脱机扫描日期(去重，倒序)
        /// </summary>
        /// <returns></returns>
        [HttpPost("/api/delivery/GetAllOfflineScanDate")]
        Task<List<string>> GetAllOfflineScanDateAsync();

        /// <summary>
        /// 按脱机签到记录组签到
        /// </summary>
        /// <param name="groupIds">记录组Id</param>
        /// <returns></returns>
        [HttpPost("/api/delivery/CheckInByOfflineGroup")]
        Task<bool> CheckInByOfflineGroupAsync([JsonContent] List<string> groupIds);

        #endregion


        /// <summary>
        /// 扫码签到时时检查参会人相关信息--查询在线数据
        /// </summary>
        /// <param name="scanRecord"></param>
        /// <returns></returns>
        [HttpPost("/api/delivery/CheckinQuickSearchOnline")]
        ITask<SearchCheckinResult> CheckinQuickSearchOnlineAsync([JsonContent]ScanRecord scanRecord);

        
        /// <summary>
        /// Get the attendee's delivery records]
        /// </summary>
        /// <param name="attendeeId">attendee ID</param>
        /// <returns></returns>
        [HttpGet("/api/delivery/DeliveryRecords/{attendeeId}")]
        ITask<List<DeliveryRecord>> GetDeliveryRecordsAsync(string attendeeId);

        /// <summary>
        /// Get the attendee's delivery status
        /// </summary>
        /// <param name="attendeeId">attendee ID</param>
        /// <returns></returns>
        [HttpGet("/api/delivery/GetAttendeeSkuItems/{attendeeId}")]
        ITask<List<AttendeeSkuItemModel>> GetAttendeeSkuItemsAsync(string attendeeId);  

        /// <summary>
        /// Search  delivery records
        /// </summary>
        /// <param name="pageNo">page number</param>
        /// <param name="pageSize">every page item size</param> 
        /// <param name="keyWords">keywords for search</param> 
        /// <returns></returns>
        [HttpPost("/api/delivery/SearchDeliveryRecords")]
        ITask<PaginatedItemsBody<DeliveryRecordQueryResult>> SearchDeliveryRecordsAsync(int pageNo, int pageSize,string keyWords,[JsonContent]DeliveryRecordQuery query);

        /// <summary>
        /// 交付物品
        /// </summary>
        /// <param name="command">交付物品命令</param>
        /// <returns></returns>
        [HttpPost("/api/delivery/DeliveryAttendeeItems")]
        ITask<DeliveryRecord> DeliverAttendeeItemsAsync([JsonContent] DeliveryAttendeeItemsCommand command);


        /// <summary>
        /// 获取已签到参会人员
        /// </summary>
        /// <param name="query">查询条件</param>
        /// <returns></returns>
        [HttpPost("/api/delivery/GetSignedAttendees")]
        ITask<PaginatedItemsBody<AttendeeWithCheckinTimeViewModel>> GetSignedAttendeesAsync([JsonContent]CheckinPointAttendeeQuery query);

        /// <summary>
        /// 根据会议获取已经签到的参会人--更换为安检获取安检以前签到的参会人2023-03-30
        /// </summary>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="checkinPointId"></param>
        /// <param name="onsite"></param>
        /// <param name="keywords"></param>
        /// <returns></returns>
        [HttpPost("/api/delivery/GetOnsiteAttendees")]
        ITask<PaginatedItemsBody<AttendeeWithCheckinTimeViewModel>> GetOnsiteAttendeesAsync(int pageNo, int pageSize,string checkinPointId,bool onsite,string keywords);

        /// <summary>
        /// 搜索签到记录
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        [HttpPost("/api/delivery/SearchCheckinRecord")]
        ITask<PaginatedItemsBody<CheckinRecordQueryResult>> SearchCheckinRecordAsync(int pageNo,int pageSize,[JsonContent] CheckinRecordQuery query);

        /// <summary>
        /// 统计签到点需要上传到服务器的数量
        /// </summary>
        /// <returns></returns>
        [HttpGet("/api/delivery/GetNeedUploadCheckinRecordCount")]
        ITask<int> GetNeedUploadCheckinRecordCountAsync();

        /// <summary>
        /// 获取指定参会人的出入记录
        /// </summary>
        /// <param name="attendeeId"></param>
        /// <param name="direction"></param>
        /// <param name="checkinPointId"></param>
        /// <returns></returns>
        [HttpGet("/api/delivery/GetCheckinRecordByAttendeeId")]
        ITask<List<CheckinRecord>> GetCheckinRecordByAttendeeIdAsync(string attendeeId,string direction,string checkinPointId);


        /// <summary>
        /// 搜索安检体温记录
        /// </summary>
        /// <param name="pageNo">分页页码</param>
        /// <param name="pageSize">分页大小</param>
        /// <param name="query">查询条件</param>
        /// <returns></returns>
        [HttpPost("/api/delivery/SearchTemperatureRecord")]
        ITask<PaginatedItemsBody<TemperatureRecordQueryResult>> SearchTemperatureRecordAsync(int pageNo, int pageSize, [JsonContent] TemperatureRecordQuery query);
    }
}
