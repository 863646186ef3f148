/*
 * Builds statistics for one event (bvent). Four methods simply forward the event id and time
 * window to a remote statistics proxy resolved through HttpApi. The two categorized methods
 * instead compute their figures from local repositories: they load every check-in point of the
 * event, split the points by type, and issue per-point count queries, then per-type queries.
 * GetAllStatisticsAsync runs both categorized methods, merges their per-access-point figures into
 * one list, and adds event-wide totals. Of<T> seeds each per-point item with the point's
 * identifying fields, so every list entry carries the same point metadata.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using WebApiClient;

using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Requests;
using Velraren.OnsiteClient.Entity.Statistics;
using Velraren.OnsiteClient.LocalServicesCore.Interfaces;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery;
using Velraren.OnsiteClient.Repository.Interfaces;

namespace Velraren.OnsiteClient.LocalServicesCore.Services
{
    public class BventStatisticsService : IBventStatisticsService
    {
        /// <summary>
        /// Local data sources for the categorized statistics; the remote-backed methods use none of
        /// them.
        /// </summary>
        private readonly ICheckinRecordRepository _checkinRecordRepository;
        private readonly ICheckinPointRepository _checkinPointRepository;
        private readonly IBventRepository _bventRepository;
        private readonly IExhibitorRepository _exhibitorRepository;
        private readonly IPrintRecordDetailRepository _printRecordDetailRepository;

        public BventStatisticsService(ICheckinRecordRepository checkinRecordRepository, ICheckinPointRepository checkinPointRepository,
            IBventRepository bventRepository, IExhibitorRepository exhibitorRepository, IPrintRecordDetailRepository printRecordDetailRepository)
        {
            _checkinRecordRepository = checkinRecordRepository;
            _checkinPointRepository = checkinPointRepository;
            _bventRepository = bventRepository;
            _exhibitorRepository = exhibitorRepository;
            _printRecordDetailRepository = printRecordDetailRepository;
        }

        public async Task<BventCheckinStatistics> GeBventCheckinStatisticsAsync(string bventId)
        {
            return await HttpApi.Resolve<IBventStatisticsProxyApi>().GetBventCheckinProgressStatisticsAsync(new SearchCheckinPointRequest { BventId = bventId });
        }

        public async Task<List<CheckinPointCheckinStatistics>> GetCheckinPointCheckinProgressStatisticsAsync(string bventId, string checkinPointId)
        {
            // A blank or whitespace point id sends a null id list rather than a one-element list
            // holding the blank id.
            var paginatedData = await HttpApi.Resolve<IBventStatisticsProxyApi>().GetCheckinPointCheckinProgressStatisticsAsync(bventId, new SearchCheckinPointRequest { BventId = bventId, CheckinPointIds = string.IsNullOrWhiteSpace(checkinPointId) ? null : new List<string> { checkinPointId } });
            // Returns null when the response or its List is null, and a materialized list
            // otherwise.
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

        /// <summary>
        /// 参会人的分类统计：各签到点签到人数、各安检点进出人数与人次、参会人类型、签到标签（本地签到记录）
        /// </summary>
        public async Task<CategStatsOfAttendee> GetCategStatsOfAttendeeAsync(string bventId, DateTime? timeFrom, DateTime? timeTo)
        {
            // A null result becomes an empty list, so every loop below runs zero times and the
            // result holds only empty point lists.
            var points = await _checkinPointRepository.GetCheckinPointsAsync(bventId, "All") ?? new List<CheckinPoint>();
            var result = new CategStatsOfAttendee
            {
                CheckinStatisticsList = new List<CheckinStatistics>(),
                AttendStatisticsList = new List<AttendStatistics>()
            };
            // Points that are neither Access nor Organization count as check-in points here;
            // Organization points are handled only by GetCategStatsOfExhibitorAsync.
            foreach (var point in points.Where(p => p.Type != CheckinPointTypes.Access && p.Type != CheckinPointTypes.Organization))
            {
                var item = Of<CheckinStatistics>(point);
                // Points are queried one after another, one awaited repository call per check-in
                // point and four per access point below.
                item.AttendeeCountOfCheckin = await _checkinRecordRepository.GetTotalAttendeeCountOfCheckinAsync(bventId, point.Id, timeFrom, timeTo);
                result.CheckinStatisticsList.Add(item);
            }
            foreach (var point in points.Where(p => p.Type == CheckinPointTypes.Access))
            {
                var item = Of<AttendStatistics>(point);
                // Each access point gets distinct-person counts and record (visit) counts, for
                // both in and out directions.
                item.AttendeeCountOfAttended = await _checkinRecordRepository.GetTotalAttendeeCountOfAttendedAsync(bventId, point.Id, timeFrom, timeTo);
                item.AttendeeRecordCountOfAttended = await _checkinRecordRepository.GetTotalAttendeeRecordCountOfAttendedAsync(bventId, point.Id, timeFrom, timeTo);
                item.AttendeeCountOfAttendedOut = await _checkinRecordRepository.GetTotalAttendeeCountOfAttendedOutAsync(bventId, point.Id, timeFrom, timeTo);
                item.AttendeeRecordCountOfAttendedOut = await _checkinRecordRepository.GetTotalAttendeeRecordCountOfAttendedOutAsync(bventId, point.Id, timeFrom, timeTo);
                result.AttendStatisticsList.Add(item);
            }

            // The type and print queries take concrete bounds, so an open end becomes the widest
            // DateTime, while the per-point calls above got the nullable values unchanged.
            var from = timeFrom ?? DateTime.MinValue;
            var to = timeTo ?? DateTime.MaxValue;
            result.AttendeeTypeStatisticsList = await _checkinRecordRepository.QueryStatisticsWithAttendeeTypeAsync(bventId, from, to) ?? new List<AttendeeTypeStatistics>();
            //已打印人数来自打印记录
            var ofPrinted = await _printRecordDetailRepository.QueryStatisticsWithAttendeeTypeAsync(bventId, from, to) ?? new List<AttendeeTypeStatistics>();
            // Adds an empty entry for each type that appears only in print records, so its printed
            // count still shows. Example: check-in types {A, B}, printed types {B, C} yields
            // entries A, B and a new C carrying only TypeId.
            result.AttendeeTypeStatisticsList.AddRange(ofPrinted.Where(p => result.AttendeeTypeStatisticsList.All(c => c.TypeId != p.TypeId))
                .Select(p => new AttendeeTypeStatistics { TypeId = p.TypeId }));
            var types = await _bventRepository.GetBventAttendeeTypesAsync(bventId);
            // TypeName is null when the event types are null or hold no matching id. PrintedCount
            // is always replaced by the sum from print records, so a type with no print rows ends
            // at 0.
            foreach (var item in result.AttendeeTypeStatisticsList)
            {
                item.TypeName = types?.FirstOrDefault(t => t.Id == item.TypeId)?.Name;
                item.PrintedCount = ofPrinted.Where(p => p.TypeId == item.TypeId).Sum(p => p.PrintedCount);
            }

            // The tag query takes only the event id, so the time window does not apply to tag
            // statistics.
            result.CheckinTagStatistics = await _checkinRecordRepository.QueryCheckinTagStatisticsOfCheckinAsync(bventId) ?? new List<CheckinTagStatistics>();
            foreach (var item in result.CheckinTagStatistics)
            {
                // The name lookup searches all points of any type; an unknown point id leaves the
                // name null.
                item.CheckinPointName = points.FirstOrDefault(p => p.Id == item.CheckinPointId)?.Name;
            }
            return result;
        }

        /// <summary>
        /// 参展单位的分类统计：各组织签到点签到单位数、各安检点参展人员进出人数与人次、参展单位类型（本地签到记录）
        /// </summary>
        public async Task<CategStatsOfExhibitor> GetCategStatsOfExhibitorAsync(string bventId, DateTime? timeFrom, DateTime? timeTo)
        {
            // Loads the same full point list as the attendee method; a null result becomes an
            // empty list.
            var points = await _checkinPointRepository.GetCheckinPointsAsync(bventId, "All") ?? new List<CheckinPoint>();
            var result = new CategStatsOfExhibitor
            {
                OrganizationCheckinStatisticsList = new List<OrganizationCheckinStatistics>(),
                AttendStatisticsList = new List<AttendStatistics>()
            };
            foreach (var point in points.Where(p => p.Type == CheckinPointTypes.Organization))
            {
                var item = Of<OrganizationCheckinStatistics>(point);
                // Only Organization points are counted here, and the figure is a number of
                // organizations, not of people.
                item.CheckinOrganizationCount = await _checkinRecordRepository.GetTotalOrganizationCountOfCheckinAsync(bventId, point.Id, timeFrom, timeTo);
                result.OrganizationCheckinStatisticsList.Add(item);
            }
            foreach (var point in points.Where(p => p.Type == CheckinPointTypes.Access))
            {
                var item = Of<AttendStatistics>(point);
                // Fills the exhibitor-member half of each access item; GetAllStatisticsAsync
                // copies these four values into the attendee item for the same point.
                item.ExhibitorMemberCountOfAttended = await _checkinRecordRepository.GetTotalExhibitorMemberCountOfAttendedAsync(bventId, point.Id, timeFrom, timeTo);
                item.ExhibitorMemberRecordCountOfAttended = await _checkinRecordRepository.GetTotalExhibitorMemberRecordCountOfAttendedAsync(bventId, point.Id, timeFrom, timeTo);
                item.ExhibitorMemberCountOfAttendedOut = await _checkinRecordRepository.GetTotalExhibitorMemberCountOfAttendedOutAsync(bventId, point.Id, timeFrom, timeTo);
                item.ExhibitorMemberRecordCountOfAttendedOut = await _checkinRecordRepository.GetTotalExhibitorMemberRecordCountOfAttendedOutAsync(bventId, point.Id, timeFrom, timeTo);
                result.AttendStatisticsList.Add(item);
            }

            var from = timeFrom ?? DateTime.MinValue;
            var to = timeTo ?? DateTime.MaxValue;
            //参展单位类型：单位数来自参展单位，签到单位数与入场人数来自签到记录，已打印人数来自打印记录，类型名称来自会议的参会人类型
            var ofExhibitor = await _exhibitorRepository.QueryExhibitorTypeStatisticsAsync(bventId, from, to) ?? new List<ExhibitorTypeStatistics>();
            var ofCheckin = await _checkinRecordRepository.QueryExhibitorTypeStatisticsOfCheckinAsync(bventId, from, to) ?? new List<ExhibitorTypeStatistics>();
            var ofAccess = await _checkinRecordRepository.QueryExhibitorTypeStatisticsOfAccessAsync(bventId, from, to) ?? new List<ExhibitorTypeStatistics>();
            var ofPrinted = await _printRecordDetailRepository.QueryExhibitorTypeStatisticsOfPrintedAsync(bventId, from, to) ?? new List<ExhibitorTypeStatistics>();
            var types = await _bventRepository.GetBventAttendeeTypesAsync(bventId);
            // Union removes duplicate ids, giving one entry per type id seen in any of the four
            // sources; each count is summed from its own source and is 0 where that source lacks
            // the type. Example: exhibitor rows {T1: 5}, check-in rows {T1: 3, T2: 1} give T1 with
            // ExhibitorCount 5, SignedInCount 3 and T2 with 0 and 1.
            result.AttendeeTypeStatisticsList = ofExhibitor.Select(p => p.TypeId).Union(ofCheckin.Select(p => p.TypeId)).Union(ofAccess.Select(p => p.TypeId)).Union(ofPrinted.Select(p => p.TypeId))
                .Select(typeId => new ExhibitorTypeStatistics
                {
                    TypeId = typeId,
                    TypeName = types?.FirstOrDefault(t => t.Id == typeId)?.Name,
                    ExhibitorCount = ofExhibitor.Where(p => p.TypeId == typeId).Sum(p => p.ExhibitorCount),
                    SignedInCount = ofCheckin.Where(p => p.TypeId == typeId).Sum(p => p.SignedInCount),
                    PrintedCount = ofPrinted.Where(p => p.TypeId == typeId).Sum(p => p.PrintedCount),
                    AttendedCount = ofAccess.Where(p => p.TypeId == typeId).Sum(p => p.AttendedCount)
                }).ToList();
            return result;
        }

        /// <summary>
        /// 数据总览：本地签到记录的签到、入场合计，参展单位数及各签到点统计（由两个分类统计汇总）
        /// </summary>
        public async Task<BventStatistics> GetAllStatisticsAsync(string bventId, DateTime? timeFrom, DateTime? timeTo)
        {
            // The two categorized calls run one after the other, and each reloads the point list
            // and issues its own queries.
            var ofAttendee = await GetCategStatsOfAttendeeAsync(bventId, timeFrom, timeTo);
            var ofExhibitor = await GetCategStatsOfExhibitorAsync(bventId, timeFrom, timeTo);
            //安检点：参会人与参展人员的进出统计合为一项
            foreach (var item in ofAttendee.AttendStatisticsList)
            {
                // Both access lists come from the same Access filter, so items are paired by point
                // id; an attendee item with no match keeps its exhibitor fields as Of<T> left
                // them.
                var exhibitorItem = ofExhibitor.AttendStatisticsList.FirstOrDefault(p => p.CheckinPointId == item.CheckinPointId);
                if (exhibitorItem != null)
                {
                    item.ExhibitorMemberCountOfAttended = exhibitorItem.ExhibitorMemberCountOfAttended;
                    item.ExhibitorMemberRecordCountOfAttended = exhibitorItem.ExhibitorMemberRecordCountOfAttended;
                    item.ExhibitorMemberCountOfAttendedOut = exhibitorItem.ExhibitorMemberCountOfAttendedOut;
                    item.ExhibitorMemberRecordCountOfAttendedOut = exhibitorItem.ExhibitorMemberRecordCountOfAttendedOut;
                }
            }
            // LatestUpdateTime uses local time. The total counts pass an empty point id, unlike
            // the per-point calls, while TotalExhibitorCount is summed from the per-type entries.
            return new BventStatistics
            {
                BventId = bventId,
                LatestUpdateTime = DateTime.Now,
                TotalAttendeeCountOfCheckin = await _checkinRecordRepository.GetTotalAttendeeCountOfCheckinAsync(bventId, "", timeFrom, timeTo),
                TotalAttendeeCountOfAttended = await _checkinRecordRepository.GetTotalAttendeeCountOfAttendedAsync(bventId, "", timeFrom, timeTo),
                TotalExhibitorCount = ofExhibitor.AttendeeTypeStatisticsList.Sum(p => p.ExhibitorCount),
                TotalExhibitorMemberCountOfCheckin = await _checkinRecordRepository.GetTotalExhibitorMemberCountOfCheckinAsync(bventId, "", timeFrom, timeTo),
                TotalExhibitorMemberCountOfAttended = await _checkinRecordRepository.GetTotalExhibitorMemberCountOfAttendedAsync(bventId, "", timeFrom, timeTo),
                TotalExhibitorCountOfCheckin = await _checkinRecordRepository.GetTotalOrganizationCountOfCheckinAsync(bventId, "", timeFrom, timeTo),
                CheckinStatisticsList = ofAttendee.CheckinStatisticsList,
                AttendStatisticsList = ofAttendee.AttendStatisticsList,
                OrganizationCheckinStatisticsList = ofExhibitor.OrganizationCheckinStatisticsList
            };
        }

        /// <summary>
        /// Copies the six point fields shared by every statistics item; the new() constraint lets
        /// one helper build all three item types.
        /// </summary>
        private static T Of<T>(CheckinPoint point) where T : CheckinStatisticsBase, new()
        {
            return new T
            {
                CheckinPointId = point.Id,
                CheckinPointName = point.Name,
                CheckinPointType = point.Type,
                BindBventId = point.BindBventId,
                CheckDirection = point.CheckDirection,
                CreatedDate = point.CreatedDate
            };
        }
    }
}
