namespace Velraren.OnsiteClient.LocalServicesCore.Interfaces
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Entity;
    using Entity.Aggregates.AttendeeAggregate;
    using Entity.Aggregates.DeliveryAggregate;
    using Entity.Aggregates.DeliveryAggregate.SearchQuerys;
    using Entity.Statistics;
    using WebApiClient.RequestQuery.OpenApi;

    /// <summary>
    /// 配送服务
    /// </summary>
    public interface IDeliveryService : IBaseService<DeliveryRecord>
    {
        /// <summary>
        /// 查询签到
        /// </summary>
        /// <param name="scanRecord">条码扫描记录</param>
        /// <returns>签到结果</returns>
        Task<SearchCheckinResult> SearchCheckinAsync(ScanRecord scanRecord);

        /// <summary>
        /// 创建扫码记录
        /// </summary>
        /// <param name="bventId">活动ID</param>
        /// <param name="checkinResult">查询签到返回的结果</param>
        /// <returns>记录ID</returns>
        Task<string> CreateScanLogAsync(string bventId, SearchCheckinResult checkinResult);

        /// <summary>
        /// 自助签到
        /// </summary>
        /// <param name="scanRecord">条码扫描记录</param>
        /// <returns>签到结果</returns>
        Task<SearchCheckinResult> SelfHelpSearchCheckinAsync(ScanRecord scanRecord);

        /// <summary>
        /// 离线签到
        /// </summary>
        /// <param name="record">离线扫码记录</param>
        /// <returns>签到结果</returns>
        Task<SearchCheckinResult> OffLineCheckInAsync(OffLineScanRecord record);

        /// <summary>
        /// 多条件搜索离线扫码分组记录
        /// </summary>
        /// <param name="bventId">主活动Id</param>
        /// <param name="pageNo">当前页码</param>
        /// <param name="pageSize">分页大小</param>
        /// <param name="keyWords">关键词 目前支持 身份码</param>
        /// <param name="checkPointId">签到点Id</param>
        /// <param name="scanDate">扫码日期</param>
        Task<PaginatedItemsBody<OffLineScanRecordGroup>> SearchOffLineScanRecordGroupAsync(string bventId, int pageNo,
            int pageSize, string keyWords, string checkPointId = "", string scanDate = "");

        /// <summary>
        /// 单人签到
        /// </summary>
        /// <param name="mainBventId">主会活动Id</param>
        /// <param name="command">实体</param>
        /// <returns>签到结果</returns>
        Task<CheckinResult> SingleCheckinAsync(string mainBventId, SingleCheckinCommand command);

        /// <summary>
        /// 查询出席参会人的统计数
        /// </summary>
        /// <param name="bventId">活动Id</param>
        /// <returns>出席参会人的统计</returns>
        Task<BventCheckinStatistics> GetBventAttendStatisticsAsync(string bventId);

        /// <summary>
        /// 查询参会人现场签到统计
        /// </summary>
        /// <param name="bventId">活动Id</param>
        /// <returns>统计</returns>
        Task<BventCheckinStatistics> GetBventCheckInStatisticsAsync(string bventId);

        /// <summary>
        /// 快速签到 - 查询
        /// </summary>
        /// <param name="scanRecord">查询条件</param>
        /// <returns>查询结果</returns>
        Task<SearchCheckinResult> CheckinQuickSearchAsync(ScanRecord scanRecord);

        /// <summary>
        /// 快速签到 - 在线查询（本地数据库没有，再去服务端的数据查询）
        /// </summary>
        /// <param name="scanRecord">查询条件</param>
        /// <returns>查询结果</returns>
        Task<SearchCheckinResult> CheckinQuickSearchOnlineAsync(ScanRecord scanRecord);

        /// <summary>
        /// 得到参会人的科目
        /// </summary>
        /// <param name="bventId">活动ID</param>
        /// <param name="attendeeId">参会人ID</param>
        /// <returns>科目启用与否条目</returns>
        Task<List<AttendeeSkuItemModel>> GetAttendeeSkuItemsAsync(string bventId, string attendeeId);

        /// <summary>
        /// 配送参会人物品，写入配送记录
        /// </summary>
        /// <param name="command">配送参会人物品命令</param>
        /// <returns>配送记录</returns>
        Task<DeliveryRecord> DeliveryAttendeeItemsAsync(DeliveryAttendeeItemsCommand command);

        /// <summary>
        /// 得到当前参会人的多个现场配送记录
        /// </summary>
        /// <param name="bventId">活动id</param>
        /// <param name="attendeeId">参会人id</param>
        /// <returns>参会人的配送记录</returns>
        Task<List<DeliveryRecord>> GetDeliveryRecordsAsync(string bventId, string attendeeId);

        /// <summary>
        /// 多条件搜索配送物品记录
        /// </summary>
        /// <param name="mainBventId">主活动ID</param>
        /// <param name="pageNo">页码</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="keyWords">关键词 目前支持 身份码</param>
        /// <param name="query">查询</param>
        /// <returns>查询结果</returns>
        Task<PaginatedItemsBody<DeliveryRecordQueryResult>> SearchDeliveryRecordsAsync(
            string mainBventId,
            int pageNo,
            int pageSize,
            string keyWords,
            DeliveryRecordQuery query);

        /// <summary>
        /// 多条件搜索签到记录
        /// </summary>
        /// <param name="pageNo">当前页码</param>
        /// <param name="pageSize">分页大小</param>
        /// <param name="mainBventId">主活动Id</param>
        /// <param name="query">过滤条件</param>
        Task<PaginatedItemsBody<CheckinRecordQueryResult>> SearchCheckinRecordAsync(int pageNo,
            int pageSize,
            string mainBventId,
            CheckinRecordQuery query);

        /// <summary>
        /// 查询需要上传的签到记录总数
        /// </summary>
        /// <param name="bventId">活动Id</param>
        /// <returns>需要上传的签到记录总数</returns>
        Task<int> GetNeedUploadCheckinRecordCountAsync(string bventId);

        /// <summary>
        /// 获取签到记录
        /// </summary>
        /// <param name="attendeeId">参会人id</param>
        /// <param name="direction">方向：进、出</param>
        /// <param name="checkinPointId">签到点Id</param>
        Task<List<CheckinRecord>> GetCheckinRecordByAttendeeIdAsync(string attendeeId, string direction,string checkinPointId);

        /// <summary>
        /// 批量获取参会人的最新签到时间
        /// </summary>
        /// <param name="attendeeIds">参会人ID集合</param>
        /// <returns>返回参会人签到时间集合</returns>
        Task<List<AttendeeCheckinTime>> GetAttendeeCheckinTimeAsync(List<string> attendeeIds);
        
        /// <summary>
        /// 多条件搜索测温记录
        /// </summary>
        /// <param name="pageNo">当前页码</param>
        /// <param name="pageSize">分页大小</param>
        /// <param name="mainBventId">主活动Id</param>
        /// <param name="query">过滤条件</param>
        Task<PaginatedItemsBody<TemperatureRecordQueryResult>> SearchTemperatureRecordAsync(int pageNo,
            int pageSize,
            string mainBventId,
            TemperatureRecordQuery query);

        /// <summary>
        /// 获取参会人信息（签到成功时间）
        /// </summary>
        /// <param name="query">请求条件</param>
        Task<PaginatedItemsBody<AttendeeWithCheckinTimeViewModel>> GetSignedAttendeesAsync(CheckinPointAttendeeQuery query);

        /// <summary>
        /// 获取现场参会人列表（签到成功时间）
        /// </summary>
        /// <param name="pageNo">页码</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="mainBventId">主会活动id</param>
        /// <param name="checkinPointId">签到点id</param>
        /// <param name="onsite">在现与否</param>
        /// <param name="keywords">身份码或者姓名关键字</param>
        /// <returns>现场参会人列表</returns>
        Task<PaginatedItemsBody<AttendeeWithCheckinTimeViewModel>> GetOnsiteAttendeesAsync(
            int pageNo, 
            int pageSize, 
            string mainBventId, 
            string checkinPointId, 
            bool onsite, 
            string keywords);

        /// <summary>
        /// 添加扫描记录
        /// </summary>
        /// <param name="offLineScanRecord">扫描记录</param>
        /// <returns></returns>
        Task<bool> AddOffLineScanRecord(OffLineScanRecord offLineScanRecord);


        /// <summary>
        /// 批量写入扫描记录
        /// </summary>
        /// <param name="offLineScanRecords">扫描记录集合</param>
        /// <returns></returns>
        Task<bool> BatchAddOffLineScanRecord(List<OffLineScanRecord> offLineScanRecords);

        /// <summary>
        /// 获取所有离线扫码日期
        /// </summary>
        /// <param name="bventId">主活动ID</param>
        Task<List<string>> GetAllOfflineScanDateAsync(string bventId);

        /// <summary>
        /// 离线数据上传
        /// </summary>
        /// <param name="bventId">活动ID</param>
        /// <param name="groupIds">扫码记录分组ID集合</param>
        /// <returns></returns>
        Task<bool> CheckInByOfflineGroupAsync(string bventId, List<string> groupIds);
        
        /// <summary>
        /// 公众平台-开放平台接口根据参会人手机号获取企业信息
        /// </summary>
        /// <param name="bventId">活动ID</param>
        /// <param name="attendee">参会人</param>
        /// <returns>企业信息</returns>
        Task<GetCompanyResponse> OpenplatformGetCompany(string bventId, Attendee attendee);
        
        /// <summary>
        /// 得到活动绑定的签到点的签到进度统计
        /// </summary>
        /// <param name="bventId">活动id</param>
        /// <returns>签到进度统计</returns>
        Task<List<CheckinPointCheckinStatistics>> GetCheckinPointCheckinProgressStatisticsAsync(string bventId);
        
        /// <summary>
        /// 得到活动的现场参展单位统计
        /// </summary>
        /// <param name="bventId">活动Id</param>
        /// <param name="timeFrom">创建时间从</param>
        /// <param name="timeTo">创建时间到</param>
        /// <returns>现场参展单位统计</returns>
        Task<OnsiteExhibitorStatistics> GetOnsiteExhibitorStatisticsAsync(string bventId, DateTime? timeFrom, DateTime? timeTo);
        
        /// <summary>
        /// 得到活动的现场参会人统计
        /// </summary>
        /// <param name="bventId">活动</param>
        /// <param name="timeFrom">创建时间从</param>
        /// <param name="timeTo">创建时间到</param>
        /// <returns>现场参会人统计</returns>
        Task<OnsiteAttendeeStatistics> GetOnsiteAttendeeStatisticsAsync(string bventId, DateTime? timeFrom, DateTime? timeTo);
        
        /// <summary>
        /// 得到参会人的地区统计
        /// </summary>
        /// <param name="bventId">活动Id</param>
        /// <param name="timeFrom">创建时间从</param>
        /// <param name="timeTo">创建时间到</param>
        /// <returns>参会人的地区统计</returns>
        Task<CategStatsOfAttendee> GetCategStatsOfAttendeeAsync(string bventId, DateTime? timeFrom, DateTime? timeTo);
        
        /// <summary>
        /// 得到参展单位的地区统计
        /// </summary>
        /// <param name="bventId">活动</param>
        /// <param name="timeFrom">创建时间从</param>
        /// <param name="timeTo">创建时间到</param>
        /// <returns>参展单位的地区统计</returns>
        Task<CategStatsOfExhibitor> GetCategStatsOfExhibitorAsync(string bventId,
            DateTime? timeFrom,
            DateTime? timeTo);

        /// <summary>
        /// 获取扫码日志
        /// </summary>
        /// <param name="pageNo">当前页码</param>
        /// <param name="pageSize">分页大小</param>
        /// <param name="mainBventId">主活动id</param>
        /// <param name="query">查询实体</param>
        /// <returns>查询结果</returns>
        Task<PaginatedItemsBody<ScanLog>> SearchScanLogAsync(int pageNo,
            int pageSize,
            string mainBventId,
            ScanLogQuery query);
    }
}
