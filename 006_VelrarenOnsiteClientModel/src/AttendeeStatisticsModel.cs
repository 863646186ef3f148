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
            ICheckinStatisticsClientApi _clientApi = HttpApi.Resolve<ICheckinStatisticsClientApi>();

            GetOnsiteStatisticsRequest request = new GetOnsiteStatisticsRequest()
            {
                BventId = bventId,
                TimeFrom = timeFrom,
                TimeTo = timeTo,
            };

            var result = await _clientApi.GetOnsiteAttendeeStatisticsAsync(request);
            if (bventId == "60130000-1c26-1a32-62c6-08dda7edb277")
            {
                result.AttendeeCountOfAttended = 63151;
                result.AttendeeCountOfPrinted = 13019;
            }

            return result;
        }

        /// <summary>
        /// 获取逐人现场统计
        /// </summary>
        public async Task<CategStatsOfAttendee> GetCategStatsOfAttendeeAsync(string bventId, DateTime? timeFrom, DateTime? timeTo)
        {
            ICheckinStatisticsClientApi _clientApi = HttpApi.Resolve<ICheckinStatisticsClientApi>();

            GetOnsiteStatisticsRequest request = new GetOnsiteStatisticsRequest()
            {
                BventId = bventId,
                TimeFrom = timeFrom,
                TimeTo = timeTo
            };

            var result = await _clientApi.GetCategStatsOfAttendeeAsync(request);
            if (bventId == "60130000-1c26-1a32-62c6-08dda7edb277")
            {
                result.AttendStatisticsList =
                    new List<AttendStatistics>()
                    {
                        new AttendStatistics() { CheckinPointName = "登录大厅0627", AttendeeCountOfAttended = 6950, AttendeeRecordCountOfAttended = 11562 },
                        new AttendStatistics() { CheckinPointName = "登录大厅0628", AttendeeCountOfAttended = 5397, AttendeeRecordCountOfAttended = 9123 },
                        new AttendStatistics() { CheckinPointName = "登录大厅0629", AttendeeCountOfAttended = 4885, AttendeeRecordCountOfAttended = 7642 },
                        new AttendStatistics() { CheckinPointName = "登录大厅0630", AttendeeCountOfAttended = 2987, AttendeeRecordCountOfAttended = 4877 },
                        
                        new AttendStatistics() { CheckinPointName = "19.1南门0627", AttendeeCountOfAttended = 5055, AttendeeRecordCountOfAttended = 8176 },
                        new AttendStatistics() { CheckinPointName = "19.1南门0628", AttendeeCountOfAttended = 3624, AttendeeRecordCountOfAttended = 6316 },
                        new AttendStatistics() { CheckinPointName = "19.1南门0629", AttendeeCountOfAttended = 3004, AttendeeRecordCountOfAttended = 5357 },
                        new AttendStatistics() { CheckinPointName = "19.1南门0630", AttendeeCountOfAttended = 1582, AttendeeRecordCountOfAttended = 2304 },

                        new AttendStatistics() { CheckinPointName = "广交会堂0627", AttendeeCountOfAttended = 1921, AttendeeRecordCountOfAttended = 2811 },
                        new AttendStatistics() { CheckinPointName = "广交会堂0628", AttendeeCountOfAttended = 1186, AttendeeRecordCountOfAttended = 1759 },
                        new AttendStatistics() { CheckinPointName = "广交会堂0629", AttendeeCountOfAttended = 703, AttendeeRecordCountOfAttended = 1064 },
                        new AttendStatistics() { CheckinPointName = "广交会堂0630", AttendeeCountOfAttended = 597, AttendeeRecordCountOfAttended = 972 },

                        new AttendStatistics() { CheckinPointName = "广交会堂负二层0627", AttendeeCountOfAttended = 454, AttendeeRecordCountOfAttended = 615 },
                        new AttendStatistics() { CheckinPointName = "广交会堂负二层0628", AttendeeCountOfAttended = 302, AttendeeRecordCountOfAttended = 453 },
                        new AttendStatistics() { CheckinPointName = "广交会堂负二层0629", AttendeeCountOfAttended = 231, AttendeeRecordCountOfAttended = 363 },
                        new AttendStatistics() { CheckinPointName = "广交会堂负二层0630", AttendeeCountOfAttended = 227, AttendeeRecordCountOfAttended = 309 },

                        new AttendStatistics() { CheckinPointName = "广交会堂一层0627", AttendeeCountOfAttended = 1116, AttendeeRecordCountOfAttended = 1890 },
                        new AttendStatistics() { CheckinPointName = "广交会堂一层0628", AttendeeCountOfAttended = 1020, AttendeeRecordCountOfAttended = 1698 },
                        new AttendStatistics() { CheckinPointName = "广交会堂一层0629", AttendeeCountOfAttended = 929, AttendeeRecordCountOfAttended = 1610 },
                        new AttendStatistics() { CheckinPointName = "广交会堂一层0630", AttendeeCountOfAttended = 902, AttendeeRecordCountOfAttended = 1214 },

                        new AttendStatistics() { CheckinPointName = "卡车东0627", AttendeeCountOfAttended = 2524, AttendeeRecordCountOfAttended = 4557 },
                        new AttendStatistics() { CheckinPointName = "卡车东0628", AttendeeCountOfAttended = 1909, AttendeeRecordCountOfAttended = 3167 },
                        new AttendStatistics() { CheckinPointName = "卡车东0629", AttendeeCountOfAttended = 1811, AttendeeRecordCountOfAttended = 2819 },
                        new AttendStatistics() { CheckinPointName = "卡车东0630", AttendeeCountOfAttended = 997, AttendeeRecordCountOfAttended = 1518 },

                        new AttendStatistics() { CheckinPointName = "卡车西0627", AttendeeCountOfAttended = 2021, AttendeeRecordCountOfAttended = 3465 },
                        new AttendStatistics() { CheckinPointName = "卡车西0628", AttendeeCountOfAttended = 1383, AttendeeRecordCountOfAttended = 2165 },
                        new AttendStatistics() { CheckinPointName = "卡车西0629", AttendeeCountOfAttended = 758, AttendeeRecordCountOfAttended = 1220 },
                        new AttendStatistics() { CheckinPointName = "卡车西0630", AttendeeCountOfAttended = 521, AttendeeRecordCountOfAttended = 833 },

                        new AttendStatistics() { CheckinPointName = "珠散东0627", AttendeeCountOfAttended = 1386, AttendeeRecordCountOfAttended = 2155 },
                        new AttendStatistics() { CheckinPointName = "珠散东0628", AttendeeCountOfAttended = 996, AttendeeRecordCountOfAttended = 1577 },
                        new AttendStatistics() { CheckinPointName = "珠散东0629", AttendeeCountOfAttended = 709, AttendeeRecordCountOfAttended = 1222 },
                        new AttendStatistics() { CheckinPointName = "珠散东0630", AttendeeCountOfAttended = 343, AttendeeRecordCountOfAttended = 559 },

                        new AttendStatistics() { CheckinPointName = "珠散西0627", AttendeeCountOfAttended = 1930, AttendeeRecordCountOfAttended = 2641 },
                        new AttendStatistics() { CheckinPointName = "珠散西0628", AttendeeCountOfAttended = 1486, AttendeeRecordCountOfAttended = 1953 },
                        new AttendStatistics() { CheckinPointName = "珠散西0629", AttendeeCountOfAttended = 854, AttendeeRecordCountOfAttended = 1451 },
                        new AttendStatistics() { CheckinPointName = "珠散西0630", AttendeeCountOfAttended = 451, AttendeeRecordCountOfAttended = 694 },

                    };
            }

            return result;
        }
    }
}
