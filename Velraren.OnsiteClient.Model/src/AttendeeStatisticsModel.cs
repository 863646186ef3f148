/*
 * Fetches on-site attendee statistics for an event from a remote check-in statistics API. Each
 * method resolves an API proxy through HttpApi, copies the event id and optional time window into
 * a GetOnsiteStatisticsRequest, and awaits the matching remote call. No state is shared between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using WebApiClient;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Statistics;
using Velraren.OnsiteClient.Entity.Aggregates.StatisticsAggregate;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Model.WebApiClient;

namespace Velraren.OnsiteClient.Model
{
    /// <summary>
    /// The shown methods use no inherited members, so instances carry no per-call state.
    /// </summary>
    public class AttendeeStatisticsModel : AbstractModelBase<AttendeeStatistics>, IAttendeeStatisticsModel
    {
        /// <summary>
        /// 获取现场总体统计
        /// </summary>
        public async Task<OnsiteAttendeeStatistics> GetOnsiteAttendeeStatisticsAsync(
            string bventId,
            DateTime? timeFrom,
            DateTime? timeTo)
        {
            // The proxy is resolved on every call rather than stored, so
            // ICheckinStatisticsClientApi must be resolvable whenever the method runs.
            ICheckinStatisticsClientApi clientApi = HttpApi.Resolve<ICheckinStatisticsClientApi>();

            // Null timeFrom or timeTo are passed through unchanged; no default range is applied
            // here.
            GetOnsiteStatisticsRequest request = new GetOnsiteStatisticsRequest()
            {
                BventId = bventId,
                TimeFrom = timeFrom,
                TimeTo = timeTo,
            };

            // The remote result is returned as-is, and any failure propagates to the caller.
            return await clientApi.GetOnsiteAttendeeStatisticsAsync(request);
        }

        /// <summary>
        /// 获取逐人现场统计
        /// </summary>
        public async Task<CategStatsOfAttendee> GetCategStatsOfAttendeeAsync(string bventId, DateTime? timeFrom, DateTime? timeTo)
        {
            ICheckinStatisticsClientApi clientApi = HttpApi.Resolve<ICheckinStatisticsClientApi>();

            // This uses the same request shape as the overall query, so both accept identical
            // arguments.
            GetOnsiteStatisticsRequest request = new GetOnsiteStatisticsRequest()
            {
                BventId = bventId,
                TimeFrom = timeFrom,
                TimeTo = timeTo
            };

            // The per-attendee category statistics are returned without local transformation.
            return await clientApi.GetCategStatsOfAttendeeAsync(request);
        }
    }
}
