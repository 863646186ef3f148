using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Model.Interfaces
{
    public interface IDeliveryModel : ICheckinPointModel, IModelBase<CheckinPoint>
    {
        Task<SearchCheckinResult> OffLineCheckInAsync(OffLineScanRecord record);
        /// <summary>
        /// 检索并签到
        /// </summary>
        /// <param name="scanRecord"></param>
        /// <returns></returns>
        Task<SearchCheckinResult> SearchCheckinAsync(ScanRecord scanRecord);

        /// <summary>
        /// 一键签到，签到与会者所属组织（团体证件下）的所有与会者
        /// </summary>
        /// <returns></returns>
        Task<CheckinResult> SingleCheckinAsync(SingleCheckinCommand command);

        /// <summary>
        /// 非证件联合查询
        /// </summary>
        /// <returns></returns>
        Task<SearchCheckinResult> CheckinQuickSearchAsync(ScanRecord scanRecord, bool online =false);

        /// <summary>
        /// 检索界面显示字段
        /// </summary>
        /// <param name="bventId"></param>
        /// <returns></returns>
        Task<List<BventField>> GetQuickSearchShowFieldsAsync(string bventId, CheckinPoint checkinPoint);

        Task<PaginatedItemsBody<AttendeeWithCheckinTimeViewModel>> GetSignedAttendeesAsync(CheckinPointAttendeeQuery query);

        Task<PaginatedItemsBody<AttendeeWithCheckinTimeViewModel>> GetOnsiteAttendeesAsync(int pageNo, int pageSize, string checkinPointId, bool onsite, string keywords);

        /// <summary>
        /// 检索签到记录
        /// </summary>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="query"></param>
        /// <returns></returns>
        Task<PaginatedItemsBody<CheckinRecordQueryResult>> SearchCheckinRecordAsync(int pageNo, int pageSize, CheckinRecordQuery query);

        /// <summary>
        /// 前台需要上传的签到记录数
        /// </summary>
        /// <returns></returns>
        Task<int> GetNeedUploadCheckinRecordCountAsync();

        /// <summary>
        /// 与会者最近的签到和签离记录
        /// </summary>
        /// <param name="attendeeId"></param>
        /// <returns></returns>
        Task<List<CheckinRecord>> GetCheckinRecordByAttendeeIdAsync(string attendeeId, string direction, string checkinPointId);

        /// <summary>
        /// 检索体温枪读取的体温记录
        /// </summary>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="query"></param>
        /// <returns></returns>
        Task<PaginatedItemsBody<TemperatureRecordQueryResult>> SearchTemperatureRecordAsync(int pageNo, int pageSize, TemperatureRecordQuery query);

        /// <summary>
        /// 检索记录为离线记录分组的离线记录
        /// </summary>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="query"></param>
        /// <returns></returns>
        Task<PaginatedItemsBody<OffLineScanRecordGroup>> SearchOffLineScanRecordGroupAsync(int pageNo, int pageSize, OffLineCheckinGroupQuery query);

        Task<bool> CheckInByOfflineGroupAsync(List<string> groupIds);

        Task<List<string>> GetAllOfflineScanDateAsync();

        /// <summary>
        /// 检索签到日志
        /// </summary>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="query"></param>
        /// <returns></returns>
        Task<PaginatedItemsBody<ScanLog>> SearchScanLogAsync(int pageNo, int pageSize, ScanLogQuery query);
    }
}
