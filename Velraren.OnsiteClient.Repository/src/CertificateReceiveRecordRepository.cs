/*
 * Keeps certificate receive records per event in a local table and pages through them, attaching
 * each record's attendee through the attendee repository. Sync either wipes the event's records
 * and reinserts the non-deleted ones, or hands the batch to the base incremental save. Searches
 * filter by event and an optional keyword, which can also match a given list of certificate
 * attendee ids.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Repository.Interfaces;
using Dapper;

namespace Velraren.OnsiteClient.Repository
{
    /// <summary>
    /// 代表证领取记录
    /// </summary>
    public class CertificateReceiveRecordRepository : BaseRepository<CertificateReceiveRecord, Exhibitor>, ICertificateReceiveRecordRepository
    {
        private readonly IAttendeeRepository _attendeeRepository;

        public CertificateReceiveRecordRepository(IAttendeeRepository attendeeRepository)
        {
            _attendeeRepository = attendeeRepository;
        }

        /// <summary>
        /// A full sync first deletes every record of the event, including ones absent from the
        /// batch, then inserts only the records not flagged IsDeleted.
        /// </summary>
        public async Task<List<CertificateReceiveRecord>> BatchSaveCertificateReceiveRecordsAsync(string bventId, List<CertificateReceiveRecord> records, bool isFullSync)
        {
            if (isFullSync)
            {
                //全量同步：先清除该活动下的记录
                using (var conn = GetDbConnection())
                {
                    await conn.ExecuteAsync($"delete from {GetTableName()} where BventId = @bventId", new { bventId });
                }
                return await InsertRangeAsync(records.Where(t => !t.IsDeleted).ToList());
            }
            return await BatchSaveAsync(records);
        }

        public async Task<CertificateReceiveRecord> GetRecordByCertificateIdAsync(string bventId, string certificateId)
        {
            var sql = $"select * from {GetTableName()} where BventId = @bventId and AttendeeId = @certificateId order by ReceiveTime desc limit 1";
            return (await QueryAsync<CertificateReceiveRecord>(sql, new { bventId, certificateId })).FirstOrDefault();
        }

        public async Task<PaginatedItemsBody<CertificateReceiveRecord>> SearchCertificateReceiveRecordAsync(int pageNo, int pageSize, string bventId, List<string> certificateAttendeeIds, string keyWords)
        {
            var tableName = GetTableName();
            var sbWhere = new StringBuilder("WHERE BventId = @bventId ");
            // The keyword is trimmed and wrapped in %; the id-list branch applies only when the
            // list is non-empty, and a blank keyword filters by event alone.
            if (!string.IsNullOrWhiteSpace(keyWords))
            {
                keyWords = "%" + keyWords.Trim() + "%";
                sbWhere.Append(certificateAttendeeIds != null && certificateAttendeeIds.Any()
                    ? " AND (AttendeeId IN @certificateAttendeeIds OR CertificateNo LIKE @keyWords OR ReceiveName LIKE @keyWords OR ReceiveMobile LIKE @keyWords) "
                    : " AND (CertificateNo LIKE @keyWords OR ReceiveName LIKE @keyWords OR ReceiveMobile LIKE @keyWords) ");
            }
            var limitStartIndex = (pageNo - 1) * pageSize;
            // One parameter object serves both queries; the id list is passed as an array, which
            // Dapper expands for IN.
            var param = new { bventId, keyWords, certificateAttendeeIds = certificateAttendeeIds?.ToArray(), limitStartIndex, pageSize };
            using (var conn = GetDbConnection())
            {
                var count = await conn.ExecuteScalarAsync<int>($"SELECT COUNT(1) FROM {tableName} {sbWhere}", param);
                var list = new List<CertificateReceiveRecord>();
                if (count > 0)
                {
                    list = (await conn.QueryAsync<CertificateReceiveRecord>($"SELECT * FROM {tableName} {sbWhere} ORDER BY ReceiveTime DESC LIMIT @limitStartIndex, @pageSize", param)).ToList();
                    //加载证件对应的参会人
                    var attendeeIds = list.Where(x => !string.IsNullOrWhiteSpace(x.AttendeeId)).Select(x => x.AttendeeId).Distinct().ToList();
                    // Attendees are fetched in one batch across all events ('' for both event ids)
                    // and matched by AttendeeId; a record with no match gets a null Attendee.
                    if (attendeeIds.Any())
                    {
                        var attendees = await _attendeeRepository.GetAttendeesByIdsAsync("", "", attendeeIds);
                        foreach (var item in list)
                        {
                            item.Attendee = attendees.FirstOrDefault(x => x.AttendeeId == item.AttendeeId);
                        }
                    }
                }
                // count is the total number of matching records, not the size of this page.
                return new PaginatedItemsBody<CertificateReceiveRecord>(pageNo, pageSize, count, list);
            }
        }
    }
}
