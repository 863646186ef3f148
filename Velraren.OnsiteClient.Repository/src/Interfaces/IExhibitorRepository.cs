/*
 * Declares exhibitor storage beyond the generic repository. It covers batch saving per bvent,
 * keyword and condition searches with paging, check-in status changes, field-selective updates,
 * lookups by id, scan-code check-in, and type statistics with or without a time window. Statuses
 * and check-in states are passed as plain strings.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Entity.Statistics;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Repository.Interfaces
{
    public interface IExhibitorRepository : IRepository<Exhibitor>
    {
        /// <summary>
        /// addOnly defaults to false, so callers must opt in to it explicitly.
        /// </summary>
        Task<bool> BatchSaveExhibitorsAsync(string bventId, List<Exhibitor> entities, bool addOnly = false);

        /// <summary>
        /// A call that omits the last two arguments passes the status string "Registered" and asks
        /// for certificate statistics.
        /// </summary>
        Task<PaginatedItemsBody<Exhibitor>> SearchExhibitorByKeywordsAsync(int pageNo, int pageSize, string bventId, string keyWords, string status = "Registered", bool withCertificateStatistics = true);

        Task<bool> ChangExhibitorCheckinStatusAsync(string bventId, string exhibitorId, string checkinStatus, DateTime? scanTime, string checkInName = "", string checkInPhone = "");

        /// <summary>
        /// The names of the fields to write are passed alongside the entity.
        /// </summary>
        Task<bool> UpdateExhibitorAsync(Exhibitor exhibitor, List<string> updateFields);

        Task<PaginatedItemsBody<Exhibitor>> GetExhibitorsByConditionAsync(int pageNo, int pageSize, string bventId, AttendeeConditionGroup condition);

        Task<List<Exhibitor>> GetExhibitorssByIdsAsync(string mainBventId, List<string> orgIds);

        Task<Exhibitor> GetDetailByIdAsync(string organizationId);

        /// <summary>
        /// The time bounds here are nullable, whereas the statistics overload below requires both.
        /// </summary>
        Task<int> GetCanCheckinCount(string bventId, DateTime? timeFrom = null, DateTime? timeTo = null);

        Task<List<Exhibitor>> ScanCheckinAsync(string bventId, string scanCode);

        Task<List<string>> GetExhibitorIdsByKeywordsAsync(string mainBventId, string keyWords);

        Task<List<ExhibitorTypeStatistics>> QueryExhibitorTypeStatisticsAsync(string mainBventId);

        /// <summary>
        /// This overload differs from the one above only by its required DateTime window.
        /// </summary>
        Task<List<ExhibitorTypeStatistics>> QueryExhibitorTypeStatisticsAsync(string mainBventId, DateTime timeFrom, DateTime timeTo);
    }

}
