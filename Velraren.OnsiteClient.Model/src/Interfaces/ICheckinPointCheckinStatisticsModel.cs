/*
 * Declares statistics queries for one event over a time window whose ends may be null. It returns
 * an all-in-one BventStatistics result plus separate category and onsite breakdowns for attendees
 * and for exhibitors, and every method takes the same three arguments.
 */
using Velraren.OnsiteClient.Entity.Statistics;

using System;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Model.Interfaces
{
    public interface ICheckinPointCheckinStatisticsModel : IModelBase<BventStatistics>
    {
        Task<BventStatistics> GetAllStatisticsAsync(string bventId, DateTime? timeFrom, DateTime? timeTo);

        Task<CategStatsOfAttendee> GetCategStatsOfAttendeeAsync(string bventId, DateTime? timeFrom, DateTime? timeTo);
        Task<CategStatsOfExhibitor> GetCategStatsOfExhibitorAsync(string bventId, DateTime? timeFrom, DateTime? timeTo);

        Task<OnsiteAttendeeStatistics> GetOnsiteAttendeeStatisticsAsync(string bventId, DateTime? timeFrom, DateTime? timeTo);
        Task<OnsiteExhibitorStatistics> GetOnsiteExhibitorStatisticsAsync(string bventId, DateTime? timeFrom, DateTime? timeTo);

    }
}
