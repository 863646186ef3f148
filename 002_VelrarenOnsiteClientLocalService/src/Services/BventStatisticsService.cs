using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using WebApiClient;

using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Requests;
using Velraren.OnsiteClient.Entity.Statistics;
using Velraren.OnsiteClient.LocalServicesCore.Interfaces;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery;

namespace Velraren.OnsiteClient.LocalServicesCore.Services
{
    public class BventStatisticsService : IBventStatisticsService
    {
        public async Task<BventCheckinStatistics> GeBventCheckinStatisticsAsync(string bventId)
        {
            return await HttpApi.Resolve<IBventStatisticsProxyApi>().GetBventCheckinProgressStatisticsAsync(new SearchCheckinPointRequest { BventId = bventId });
        }

        public async Task<List<CheckinPointCheckinStatistics>> GetCheckinPointCheckinProgressStatisticsAsync(string bventId, string checkinPointId)
        {
            var paginatedData = await HttpApi.Resolve<IBventStatisticsProxyApi>().GetCheckinPointCheckinProgressStatisticsAsync(bventId, new SearchCheckinPointRequest { BventId = bventId, CheckinPointIds = string.IsNullOrWhiteSpace(checkinPointId) ? null : new List<string> { checkinPointId } });
            return paginatedData?.List?.ToList();
        }

        public async Task<OnsiteAttendeeStatistics> GetOnsiteAttendeeStatisticsAsync(string bventId, DateTime? timeFrom, DateTime? timeTo)
        {
            var request = new OnsiteStatisticsRequest { BventId = bventId, TimeFrom = timeFrom, TimeTo = timeTo };
            return await HttpApi.Resolve<IBventStatisticsProxyApi>().GetOnsiteAttendeeStatisticsAsync(request);
        }

        public async Task<OnsiteExhibitorStatistics> GetOnsiteExhibitorStatisticsAsync(string bventId, DateTime? timeFrom, DateTime? timeTo)
        {
            var request = new OnsiteStatisticsRequest { BventId = bventId, TimeFrom = timeFrom, TimeTo = timeTo };
            return await HttpApi.Resolve<IBventStatisticsProxyApi>().GetOnsiteExhibitorStatisticsAsync(request);
        }
    }
}
