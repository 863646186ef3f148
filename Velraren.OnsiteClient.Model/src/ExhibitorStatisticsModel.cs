/*
 * Fetches onsite exhibitor statistics and per-category exhibitor statistics for one event from the
 * remote check-in statistics API. Both methods build the same GetOnsiteStatisticsRequest from the
 * event id and optional time bounds. They resolve the client on every call and return the API
 * result directly.
 */
using System;
using System.Threading.Tasks;
using WebApiClient;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate.OnsiteAttendee;
using Velraren.OnsiteClient.Entity.Statistics;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Model.WebApiClient;
using Velraren.OnsiteClient.Entity.Aggregates.StatisticsAggregate;

namespace Velraren.OnsiteClient.Model
{
    public class ExhibitorStatisticsModel : AbstractModelBase<ExhibitorStatistics>, IExhibitorStatisticsModel
    {
        public async Task<OnsiteExhibitorStatistics> GetOnsiteExhibitorStatisticsAsync(string bventId, DateTime? timeFrom, DateTime? timeTo)
        {
            var api = HttpApi.Resolve<ICheckinStatisticsClientApi>();
            // A null timeFrom or timeTo goes into the request as null, because no default range is
            // applied here.
            var request = new GetOnsiteStatisticsRequest
            {
                BventId = bventId,
                TimeFrom = timeFrom,
                TimeTo = timeTo
            };
            // This await has no ConfigureAwait(false), so it resumes on the captured context,
            // unlike the attendee-condition calls.
            return await api.GetOnsiteExhibitorStatisticsAsync(request);
        }

        public async Task<CategStatsOfExhibitor> GetCategStatsOfExhibitorAsync(string bventId, DateTime? timeFrom, DateTime? timeTo)
        {
            var api = HttpApi.Resolve<ICheckinStatisticsClientApi>();
            var request = new GetOnsiteStatisticsRequest
            {
                BventId = bventId,
                TimeFrom = timeFrom,
                TimeTo = timeTo
            };
            return await api.GetCategStatsOfExhibitorAsync(request);
        }
    }
}
