/*
 * Pulls certificate receive records for an event from the remote exhibitor API and stores them in
 * the local repository, as one of the pullers built on AbstractDataPuller. PullPageAsync does not
 * use the page number it is given. Instead it calls GetCertificateReceiveRecordList for server
 * pages of 500, starting at page 1, until a page comes back empty, then returns all the records as
 * a single page body. SavePullResultAsync sorts that body by LatestUpdatedDate and passes it to
 * the repository in one batch, together with a flag that says whether this is a full sync.
 */
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery.Exhibitor;
using Velraren.OnsiteClient.Repository.Interfaces;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using WebApiClient;
using Logger = Velraren.OnsiteClient.Infrastructure.Logger;
namespace Velraren.OnsiteClient.LocalServicesCore.DataSync.Pull
{
    /// <summary>
    /// 证件接收记录数据拉取器
    /// </summary>
    public sealed class CertificateReceiveRecordPuller : AbstractDataPuller<CertificateReceiveRecord>
    {
        private readonly ICertificateReceiveRecordRepository _certificateReceiveRecordRepository;
        private readonly IExhibitorApi _exhibitorApi;
        public CertificateReceiveRecordPuller(ICertificateReceiveRecordRepository certificateReceiveRecordRepository)
        {
            _certificateReceiveRecordRepository = certificateReceiveRecordRepository;
            // The API client is resolved through WebApiClient's HttpApi; only the repository comes
            // in through the constructor.
            _exhibitorApi = HttpApi.Resolve<IExhibitorApi>();
        }

        protected override string DataTypeDescrption => $"[{ResourceVisitor.GetString("SyncDataView_Lable_Data_Base", "证件领取记录")}]";

        protected override string DataType => "CertificateReceiveRecord";

        protected override async Task<PaginatedItemsBody<CertificateReceiveRecord>> PullPageAsync(string bventId, int pageNo, int pageSize, DateTime? lastUpdateTime)
        {
            List<CertificateReceiveRecord> totalRecords = new List<CertificateReceiveRecord>();

            try
            {
                Stopwatch sw = Stopwatch.StartNew();
                // This local counter starts at 1 and the pageNo argument is never read, so one
                // call to PullPageAsync fetches every page the server has.
                int pageNumber = 1;

                while (true)
                {
                    var list = await GetCertificateReceiveRecordList(bventId, pageNumber, lastUpdateTime).ConfigureAwait(continueOnCapturedContext: false);
                    // The loop stops only on an empty page, and a null response also arrives here
                    // as an empty list. For example, 1,200 records come back as pages of 500, 500
                    // and 200. The short page does not stop the loop, so page 4 is still requested
                    // and its empty result ends it.
                    if (list.IsEmpty())
                        break;

                    totalRecords.AddRange(list);
                    pageNumber++;
                }


                if (totalRecords.IsEmpty())
                {
                    // With no records, the body is page 1, the caller's pageSize and a total of 0.
                    PaginatedItemsBody<CertificateReceiveRecord> paginatedItemsBody = new PaginatedItemsBody<CertificateReceiveRecord>(1, pageSize, 0, new List<CertificateReceiveRecord>());
                    return paginatedItemsBody;
                }
                else
                {
                    // Both the page size and the total are set to the record count, so 1,200
                    // records give (1, 1200, 1200): one page that holds everything.
                    PaginatedItemsBody<CertificateReceiveRecord> paginatedItemsBody = new PaginatedItemsBody<CertificateReceiveRecord>(1, totalRecords.Count, totalRecords.Count, totalRecords);
                    return paginatedItemsBody;
                }
            }
            catch (Exception ex)
            {
                // The error is logged under a fixed message text and then rethrown, so the caller
                // still sees the failure.
                Logger.Error<CertificateReceiveRecordPuller>("GetExhibitorsByDifferentialTime", ex);
                throw;
            }
        }

        protected override async Task<List<CertificateReceiveRecord>> SavePullResultAsync(string bventId, PaginatedItemsBody<CertificateReceiveRecord> paginatedItems, DateTime? lastUpdateTime = null)
        {
            // A null body, a null list or an empty list each return a new empty list without
            // touching the repository.
            if (paginatedItems == null || paginatedItems.List == null || paginatedItems.List.Count == 0) return new List<CertificateReceiveRecord>();

            // Records are saved in ascending LatestUpdatedDate order, but the method returns the
            // list in its original, unsorted order.
            var entities = paginatedItems.List.OrderBy(p => p.LatestUpdatedDate).ToList();

            if (entities.Any())
            {
                // It is a full sync when there is no last update time or when that time equals
                // DateTime.MinValue; any other value counts as incremental.
                bool isFullSync = !lastUpdateTime.HasValue || lastUpdateTime.Value == DateTime.MinValue;
                var sw = Stopwatch.StartNew();
                await _certificateReceiveRecordRepository.BatchSaveCertificateReceiveRecordsAsync(bventId, entities, isFullSync).ConfigureAwait(false);
                sw.Stop();
            }
            return paginatedItems.List.ToList();
        }
        private async Task<List<CertificateReceiveRecord>> GetCertificateReceiveRecordList(string bventId, int pageNo, DateTime? lastUpdateTime)
        {
            var records = new List<CertificateReceiveRecord>();

            var queryParam = new QueryCertificateRecordsRequest
            {
                bventId = bventId,
                pageIndex = pageNo,
                pageSize = 500
            };

            // When a last update time exists, the request is rebuilt with latestUpdatedDateStart
            // set to it. Without one, the server receives no date bound.
            if (lastUpdateTime.HasValue)
            {
                queryParam = new QueryCertificateRecordsRequest
                {
                    bventId = bventId,
                    pageIndex = pageNo,
                    pageSize = 500,
                    latestUpdatedDateStart = lastUpdateTime.Value
                };
            }

            var response = await _exhibitorApi.QueryCertificateRecordsAsync(bventId, queryParam);

            // A null response, or a null or empty ReturnObj, falls through to the empty list,
            // which the paging loop treats as the end.
            if (response != null)
            {
                if (response.ReturnObj != null && response.ReturnObj.Any())
                {
                    return response.ReturnObj;
                }
            }

            return records;
        }
    }
}
