/*
 * Declares the client's attendee store: batch saving of pulled or changed attendees, lookups by
 * id, keyword or SQL condition, paged search by condition group, and certificate statistics and
 * status changes. It also updates attend and checkin status. Most queries are scoped by a bvent
 * id, some also by a main bvent id.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Repository.Interfaces
{
    public interface IAttendeeRepository : IRepository<Attendee>
    {
        /// <summary>
        /// 保存拉取/变更的参会人，fullPull 为全量拉取
        /// </summary>
        Task<int> BatchSaveAttendeeAsync(string mainBventId, List<Attendee> attendees, bool fullPull);

        Task<List<Attendee>> GetAllAttendeesAsync(string bventId);

        Task<Attendee> GetAttendeeByIdAsync(string bventId, string attendeeId);

        /// <summary>
        /// Returns one page of attendees that match the condition group, selected by pageNo and
        /// pageSize.
        /// </summary>
        Task<PaginatedItemsBody<Attendee>> GetAttendeesByConditionAsync(int pageNo, int pageSize, string mainBventId, string bventId, AttendeeConditionGroup condition);

        Task<List<Attendee>> GetAttendeesByIdsAsync(string mainBventId, string bventId, List<string> attendeeIds);

        Task<List<string>> GetAttendeeIdsByKeywordsAsync(string bventId, string keyWords);

        /// <summary>
        /// Takes a raw SQL WHERE fragment from the caller instead of typed parameters and returns
        /// only the matching attendee ids.
        /// </summary>
        Task<List<string>> GetAttendeeIdsForSqlConditionAsync(string sqlWhere);

        Task<List<string>> GetCertificateAttendeeIdsByKeywordsAsync(string bventId, string keyWords);

        Task<bool> CheckinCodeIsExistAsync(string checkinCode);

        /// <summary>
        /// 证件状态统计
        /// </summary>
        Task<List<CertificateStatistics>> QueryCertificateStatisticsAsync(string organizationId);

        /// <summary>
        /// Overload of the statistics query that takes several organization ids instead of one.
        /// </summary>
        Task<List<CertificateStatistics>> QueryCertificateStatisticsAsync(List<string> organizationIds);

        Task<int> BatchChangeCertificateStatusAsync(List<string> certificateIds, string certificateStatus);

        Task<bool> ChangeAttendStatusAsync(string mainBventId, string bventId, string attendeeId, string attendStatus);

        Task<bool> ChangeAttendeeCheckinStatusAsync(string mainBventId, string bventId, string attendeeId, string checkinStatus);
    }
}
