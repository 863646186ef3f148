/*
 * Fetches onsite check-in statistics from ICheckinStatisticsClientApi. Each of the five methods
 * wraps bventId and an optional time window in a GetOnsiteStatisticsRequest and returns the typed
 * result of one request. None of them uses ConfigureAwait(false), so when a synchronization
 * context is present the continuation resumes on it.
 */
namespace Velraren.OnsiteClient.Model
{
    using Velraren.OnsiteClient.Entity.Aggregates.StatisticsAggregate;
    using Velraren.OnsiteClient.Entity.Statistics;
    using Velraren.OnsiteClient.Model.Interfaces;
    using Velraren.OnsiteClient.Model.WebApiClient;
    using System;
    using System.Threading.Tasks;
    using global::WebApiClient;

    public class CheckinPointCheckinStatisticsModel : AbstractModelBase<CheckinPointCheckinStatistics>, ICheckinPointCheckinStatisticsModel
    {
        /// <summary>
        /// Returns whole-bvent statistics for the window given by timeFrom and timeTo.
        /// </summary>
        public async Task<BventStatistics> GetAllStatisticsAsync(string bventId, DateTime? timeFrom, DateTime? timeTo)
        {
            var api = HttpApi.Resolve<ICheckinStatisticsClientApi>();
            // Null bounds are placed in the request as they are; nothing here checks that timeFrom
            // comes before timeTo.
            var request = new GetOnsiteStatisticsRequest { BventId = bventId, TimeFrom = timeFrom, TimeTo = timeTo };
            return await api.GetAllStatisticsAsync(request);
        }

        /// <summary>
        /// Uses the same request shape as the other methods and differs only in the client call it
        /// makes.
        /// </summary>
        public async Task<OnsiteExhibitorStatistics> GetOnsiteExhibitorStatisticsAsync(string bventId, DateTime? timeFrom, DateTime? timeTo)
        {
            var api = HttpApi.Resolve<ICheckinStatisticsClientApi>();
            var request = new GetOnsiteStatisticsRequest { BventId = bventId, TimeFrom = timeFrom, TimeTo = timeTo };
            return await api.GetOnsiteExhibitorStatisticsAsync(request);
        }


        /// <summary>
        /// Attendee figures for the same request fields that the exhibitor query uses.
        /// </summary>
        public async Task<OnsiteAttendeeStatistics> GetOnsiteAttendeeStatisticsAsync(string bventId, DateTime? timeFrom, DateTime? timeTo)
        {
            var api = HttpApi.Resolve<ICheckinStatisticsClientApi>();
            var request = new GetOnsiteStatisticsRequest { BventId = bventId, TimeFrom = timeFrom, TimeTo = timeTo };
            return await api.GetOnsiteAttendeeStatisticsAsync(request);
        }

        /// <summary>
        /// Per-category attendee breakdown built from the same request fields.
        /// </summary>
        public async Task<CategStatsOfAttendee> GetCategStatsOfAttendeeAsync(string bventId, DateTime? timeFrom, DateTime? timeTo)
        {
            var api = HttpApi.Resolve<ICheckinStatisticsClientApi>();
            var request = new GetOnsiteStatisticsRequest { BventId = bventId, TimeFrom = timeFrom, TimeTo = timeTo };
            return await api.GetCategStatsOfAttendeeAsync(request);
        }

        /// <summary>
        /// Per-category exhibitor breakdown, the counterpart of GetCategStatsOfAttendeeAsync.
        /// </summary>
        public async Task<CategStatsOfExhibitor> GetCategStatsOfExhibitorAsync(string bventId, DateTime? timeFrom, DateTime? timeTo)
        {
            var api = HttpApi.Resolve<ICheckinStatisticsClientApi>();
            var request = new GetOnsiteStatisticsRequest { BventId = bventId, TimeFrom = timeFrom, TimeTo = timeTo };
            return await api.GetCategStatsOfExhibitorAsync(request);
        }

    }
}
