/*
 * Declares checkin point storage: a paged and an unpaged query filtered by type, status, search
 * and screen text, a lookup by keywords and point ids, and per-type counts for a bvent.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;

namespace Velraren.OnsiteClient.Repository.Interfaces
{
    public interface ICheckinPointRepository : IRepository<CheckinPoint>
    {
        Task<PaginatedItemsBody<CheckinPoint>> GetPaginatedCheckinPointsAsync(int pageNo, int pageSize,
            string bventId, string type, string status = "", string searchQuery = "", string screenQuery = "");

        /// <summary>
        /// Same filters as the paged query, but all matches are returned in one list.
        /// </summary>
        Task<List<CheckinPoint>> GetCheckinPointsAsync(string bventId, string type = "", string status = "",
            string searchQuery = "", string screenQuery = "");

        /// <summary>
        /// Overload that narrows by keywords and an explicit list of checkin point ids.
        /// </summary>
        Task<IEnumerable<CheckinPoint>> GetCheckinPointsAsync(string bventId, string keyWords, List<string> checkPointIds);

        Task<IEnumerable<CheckinPointTypeCountStatistics>> GetCheckinPointCountByTypeAsync(string bventId,
            string status = "");
    }
}
