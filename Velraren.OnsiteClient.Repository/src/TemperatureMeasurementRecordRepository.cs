/*
 * Serves paginated searches over the temperature measurement records of one event, read from
 * SQLite through Dapper. SearchTemperatureRecordAsync can narrow the records to the attendee ids
 * that the check-in record repository returns for the keywords. It then fetches one page ordered
 * newest first, plus a total count under the same filter. BuildRecordQueryResult fills in each
 * record's attendee and check-in point name, using one batched lookup per repository.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Repository.Interfaces;
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Repository
{
    public class TemperatureMeasurementRecordRepository : BaseRepository<TemperatureMeasurementRecord, DeliveryRecord>
        , ITemperatureMeasurementRecordRepository
    {

        private ICheckinRecordRepository _checkinRecordRepository;
        private readonly IAttendeeRepository _attendeeRepository;
        private readonly ICheckinPointRepository _checkinPointRepository;

        public TemperatureMeasurementRecordRepository(ICheckinRecordRepository checkinRecordRepository , IAttendeeRepository attendeeRepository , ICheckinPointRepository checkinPointRepository)
        {
            _checkinRecordRepository = checkinRecordRepository;
            _attendeeRepository = attendeeRepository;
            _checkinPointRepository = checkinPointRepository;
        }
        public async Task<PaginatedItemsBody<TemperatureRecordQueryResult>> SearchTemperatureRecordAsync(int pageNo
            , int pageSize, string mainBventId, TemperatureRecordQuery query)
        {
            // A null query yields null rather than an empty page.
            if(query == null)
            {
                return null;
            }
            var tableName = DbConnectionFactory.GetTableName<TemperatureMeasurementRecord>();
            var sbSql = new StringBuilder($@"SELECT * FROM { tableName} ");
            var sbWhere = new StringBuilder(" WHERE BventId=@mainBventId ");
            IEnumerable<string> attendeeIds = null;
            if (!query.KeyWords.IsNullOrWhiteSpace())
            {
                //验证是否需要参与关键字查询
                var attendeeIdResult = await _checkinRecordRepository.GetAttendeesByKeywordsAsync(mainBventId, query.KeyWords).ConfigureAwait(false);
                if (attendeeIdResult != null)
                {
                    // A positive count adds an IN filter, which Dapper expands from the
                    // attendeeIds array. A zero count returns an empty page at once. A null result
                    // or a negative count runs the search without the keyword filter.
                    if(attendeeIdResult.TotalCount > 0)
                    {
                        attendeeIds = attendeeIdResult.List?.ToList();
                        sbWhere.Append(" And AttendeeId IN @attendeeIds");
                    }else if(attendeeIdResult.TotalCount == 0)
                    {
                        return new PaginatedItemsBody<TemperatureRecordQueryResult>(pageNo, pageSize, 0, new List<TemperatureRecordQueryResult>());
                    }
                }
            }

            sbSql.Append(sbWhere);
            sbSql.Append(" order by TemperatureTime desc ");
            // SQLite reads "limit a, b" as offset a and count b, so limitEndIndex holds the page
            // size. pageNo is 1-based: pageNo 3 with pageSize 20 gives offset 40 and count 20,
            // which is rows 41 to 60.
            sbSql.Append(" limit @limitStartIndex, @limitEndIndex");
            var limitEndIndex = pageSize;
            var limitStartIndex = (pageNo - 1) * pageSize;

            using (var conn = GetDbConnection())
            {
                var items = await conn.QueryAsync<TemperatureMeasurementRecord>(sbSql.ToString(), 
                    new { mainBventId, limitStartIndex, limitEndIndex, attendeeIds = attendeeIds?.ToArray() }).ConfigureAwait(false);
                // A page with no rows returns null rather than an empty page, e.g. when pageNo is
                // past the last page.
                if (!items.IsEmpty())
                {
                    var queryResults = await BuildRecordQueryResult(mainBventId, items.ToList());
                    // Reuses the same WHERE clause and parameters, without order or limit, so the
                    // total matches the filter behind the page.
                    var countSql = $@"SELECT COUNT(1) FROM {tableName} {sbWhere} ";
                    var totalCount = await conn.ExecuteScalarAsync<int>(countSql
                        , new { mainBventId, attendeeIds = attendeeIds?.ToArray() });
                    return new PaginatedItemsBody<TemperatureRecordQueryResult>(pageNo, pageSize, totalCount, queryResults);
                }
            }
            return null;
        }

        private async Task<List<TemperatureRecordQueryResult>> BuildRecordQueryResult(string mainBventId , List<TemperatureMeasurementRecord> temperatureRecords)
        {
            var result = new List<TemperatureRecordQueryResult>();
            if (temperatureRecords.IsEmpty())
            {
                return result;
            }
            // Distinct ids keep the point lookup and the attendee lookup to one call each,
            // whatever the page size.
            var pointIds = temperatureRecords.Select(x => x.CheckinPointId).Distinct().ToList();
            var pointList = await _checkinPointRepository.GetCheckinPointsAsync(mainBventId, null, pointIds) ?? new List<Entity.Aggregates.CheckinPointAggregate.CheckinPoint>();
            var attendeeIds = temperatureRecords.Select(x => x.AttendeeId).Distinct().ToList();
            var attendees = await _attendeeRepository.GetAttendeesByIdsAsync(mainBventId, "", attendeeIds);
            foreach(var record in temperatureRecords)
            {
                // The join is done in memory. An attendee or point that is not found leaves
                // Attendee or CheckInPointName null instead of dropping the record.
                var attendee = attendees.FirstOrDefault(p=> p.AttendeeId == record.AttendeeId);
                var point = pointList.FirstOrDefault(x=>x.Id == record.CheckinPointId);
                var queryResult = new TemperatureRecordQueryResult
                {
                    Attendee = attendee,
                    CheckInPointName = point?.Name,
                    Temperature = record.Temperature,
                    TemperatureTime = record.TemperatureTime,
                    CheckinStatus = record.CheckinStatus,
                    DeviceId = record.DeviceId,
                    DeviceName = record.DeviceName,
                    InputType = record.InputType
                };
                result.Add(queryResult);
            }
            return result;
        }
    }
}
