/*
 * Declares two attendee statistics queries for one event, each bounded by a time window where
 * either end may be null.
 */
using Velraren.OnsiteClient.Entity.Statistics;

using System;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Model.Interfaces
{
    public interface IAttendeeStatisticsModel: IModelBase<AttendeeStatistics>
    {
        Task<CategStatsOfAttendee> GetCategStatsOfAttendeeAsync(string bventId, DateTime? timeFrom, DateTime? timeTo);
        Task<OnsiteAttendeeStatistics> GetOnsiteAttendeeStatisticsAsync(string bventId, DateTime? timeFrom, DateTime? timeTo);
    }
}
