/*
 * Declares how check-in records are stored and queried, on top of the upload tracking from
 * ISupportUploadRepository. The members fall into groups: clearing records, counting per attendee,
 * paged searches, batch saving, bvent-level totals, and counts per checkpoint. The counts per
 * checkpoint come in entry and exit forms, and the dashboard statistics take a fixed time window.
 * Direction, checkpoint and status filters are all passed as plain strings.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
using Velraren.OnsiteClient.Entity.Statistics;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Repository.Interfaces
{

    /// <summary>
    /// The ISupportUploadRepository base requires CheckinRecord to derive from
    /// BaseBventSupportUploadEntity, and every generic IRepository member is inherited too.
    /// </summary>
    public interface ICheckinRecordRepository : ISupportUploadRepository<CheckinRecord>
    {
        Task<bool> ClearAttendeeCheckinRecordsAsync(string attendeeId, string checkinPointId);
        Task<bool> ClearOrganizationCheckinRecordsAsync(string organizationId, string checkinPointId);
        /// <summary>
        /// Checkpoint and direction default to empty strings, so callers that omit them pass ""
        /// rather than null. What an empty value means for the count is up to the implementation.
        /// </summary>
        Task<int> GetAttendeeCheckinTimesAsync(string bventId, string attendeeId, string checkinPointId = "", string direction = "");
        Task<int> GetAttendeeRegisterCheckinTimesAsync(string bventId, string attendeeId);

        /// <summary>
        /// The results come back as CheckinRecordQueryResult rows wrapped with paging data, not as
        /// CheckinRecord entities.
        /// </summary>
        Task<PaginatedItemsBody<CheckinRecordQueryResult>> SearchCheckinRecordAsync(int pageNo, int pageSize, string mainBventId, CheckinRecordQuery query);

        /// <summary>
        /// The result is a paginated body, yet no page number or size is passed, so any paging
        /// comes from the implementation.
        /// </summary>
        Task<PaginatedItemsBody<string>> GetAttendeesByKeywordsAsync(string bventId, string keyWords);

        /// <summary>
        /// 获取已签到(最新一条)的所有签到记录
        /// </summary>
        Task<List<CheckinRecord>> GetSignedAttendeesAsync(string checkinPointId);

        /// <summary>
        /// 获取已签到(最新一条)的所有签到记录
        /// </summary>
        Task<List<CheckinRecord>> GetSignedAttendeesWithLatestCheckinTimeAsync(string checkinPointId);

        /// <summary>
        /// 获取签到点的所有签到人ID
        /// </summary>
        /// <param name="checkinPointId"></param>
        /// <returns></returns>
        Task<List<string>> GetAllSignedAttendeeIds(string checkinPointId);

        /// <summary>
        /// The parameter order here is attendee, direction, checkpoint, which differs from
        /// GetAttendeeCheckinTimesAsync (checkpoint before direction). Positional callers must
        /// match each method separately.
        /// </summary>
        Task<List<CheckinRecord>> GetCheckinRecordByAttendeeIdAsync(string attendeeId, string direction, string checkinPointId);

        /// <summary>
        /// The lookup is keyed only by attendee ids, with no bvent or checkpoint scope.
        /// </summary>
        Task<List<AttendeeCheckinTime>> GetAttendeeCheckinTimeAsync(List<string> attendeeIds);

        /// <summary>
        /// 批量保存入场记录
        /// </summary>
        /// <param name="aggregates"></param>
        /// <returns>保存成功的记录</returns>
        Task<List<CheckinRecord>> BatchSaveCheckinRecordsAsync(List<CheckinRecord> aggregates);


        /// <summary>
        /// These three bvent totals take no checkpoint or time filter, unlike the counters below.
        /// </summary>
        Task<int> GetBventAttendCountAsync(string bventId);
        Task<int> GetBventCheckinCountAsync(string bventId);
        Task<int> GetBventOrganizationCountAsync(string bventId);

        //-----------按照签到点
        Task<int> GetAllSignedCountAsync(string checkinPointId);
        Task<int> GetAllOrganizationSignedCountAsync(string checkinPointId);
        /// <summary>
        /// Each bound of the time window is nullable, so callers may pass one, both or neither. The
        /// checkpoint again defaults to an empty string.
        /// </summary>
        Task<int> GetTotalAttendeeCountOfCheckinAsync(string bventId, string checkinPointId = "", DateTime? timeFrom = null, DateTime? timeTo = null);
        Task<int> GetTotalAttendeeCountOfAttendedAsync(string bventId, string checkinPointId = "", DateTime? timeFrom = null, DateTime? timeTo = null);
        Task<int> GetTotalAttendeeRecordCountOfAttendedAsync(string bventId, string checkinPointId = "", DateTime? timeFrom = null, DateTime? timeTo = null);
        Task<int> GetTotalExhibitorMemberCountOfCheckinAsync(string bventId, string checkinPointId = "", DateTime? timeFrom = null, DateTime? timeTo = null);
        Task<int> GetTotalExhibitorMemberCountOfAttendedAsync(string bventId, string checkinPointId = "", DateTime? timeFrom = null, DateTime? timeTo = null);

        /// <summary>
        /// This method keeps the same parameter list and defaults as its neighbours, so a call can
        /// switch between these counters without changing its arguments.
        /// </summary>
        Task<int> GetTotalExhibitorMemberRecordCountOfAttendedAsync(string bventId, string checkinPointId = "", DateTime? timeFrom = null, DateTime? timeTo = null);
        Task<int> GetTotalOrganizationCountOfCheckinAsync(string bventId, string checkinPointId = "", DateTime? timeFrom = null, DateTime? timeTo = null);

        //-------- 出场
        Task<int> GetTotalExhibitorMemberRecordCountOfAttendedOutAsync(string bventId, string checkinPointId = "", DateTime? timeFrom = null, DateTime? timeTo = null);
        /// <summary>
        /// The exit counters mirror the entry counters' parameters exactly.
        /// </summary>
        Task<int> GetTotalExhibitorMemberCountOfAttendedOutAsync(string bventId, string checkinPointId = "", DateTime? timeFrom = null, DateTime? timeTo = null);
        Task<int> GetTotalAttendeeRecordCountOfAttendedOutAsync(string bventId, string checkinPointId = "", DateTime? timeFrom = null, DateTime? timeTo = null);
        Task<int> GetTotalAttendeeCountOfAttendedOutAsync(string bventId, string checkinPointId = "", DateTime? timeFrom = null, DateTime? timeTo = null);


        //-------------看板的统计
        Task<List<AttendeeTypeStatistics>> QueryStatisticsWithAttendeeTypeAsync(string bventId, DateTime timeFrom, DateTime timeTo);
        /// <summary>
        /// Unlike the counters above, the statistics methods take non-nullable DateTime bounds, so
        /// callers must always supply both ends of the window.
        /// </summary>
        Task<List<ExhibitorTypeStatistics>> QueryExhibitorTypeStatisticsOfCheckinAsync(string mainBventId, DateTime timeFrom, DateTime timeTo);
        Task<List<ExhibitorTypeStatistics>> QueryExhibitorTypeStatisticsOfAccessAsync(string mainBventId, DateTime timeFrom, DateTime timeTo);
        /// <summary>
        /// Tag statistics are scoped by bvent alone, with no time window.
        /// </summary>
        Task<List<CheckinTagStatistics>> QueryCheckinTagStatisticsOfCheckinAsync(string bventId);
    }
}
