/*
 * Stores badge print record details with upload tracking inherited from ISupportUploadRepository.
 * It serves lookups by attendee and by certification code within a bvent, single and batch
 * inserts, a paged listing filtered by attendee ids and keywords, and dashboard statistics over a
 * required time window.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Statistics;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Repository.Interfaces
{
    public interface IPrintRecordDetailRepository : ISupportUploadRepository<PrintRecordDetail>
    {
        Task<List<PrintRecordDetail>> GetAttendeePrintRecordsAsync(string bventId, string attendeeId);

        Task<bool> InsertPrintRecordAsync(PrintRecordDetail record);

        Task<PrintRecordDetail> GetPrintRecordByCertificationNoAsync(string bventId, string certificationCode);

        Task<List<PrintRecordDetail>> BatchSavePrintRecordsAsync(List<PrintRecordDetail> aggregates);

        /// <summary>
        /// Paging here uses a pageIndex parameter where other searches use pageNo, and the
        /// signature does not say whether it starts at 0 or 1.
        /// </summary>
        Task<PaginatedItemsBody<PrintRecordDetail>> GetExhibitorPrintRecordDetialRecords(string bventId, int pageIndex, int pageSize, List<string> attendeeIds, string keyWords);

        //-------------看板的统计
        Task<List<AttendeeTypeStatistics>> QueryStatisticsWithAttendeeTypeAsync(string bventId, DateTime timeFrom, DateTime timeTo);
        /// <summary>
        /// Both statistics methods require non-nullable DateTime bounds, so callers must always
        /// give a full window.
        /// </summary>
        Task<List<ExhibitorTypeStatistics>> QueryExhibitorTypeStatisticsOfPrintedAsync(string mainBventId, DateTime timeFrom, DateTime timeTo);
    }
}
