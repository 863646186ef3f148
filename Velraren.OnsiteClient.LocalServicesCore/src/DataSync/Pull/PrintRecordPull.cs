/*
 * Syncs print record details for an event from the print proxy API into the local repository, as
 * one variant of the generic data puller. PullPageAsync requests a page, passing the last update
 * time as ticks or null for a full download, and SavePullResultAsync hands a non-empty page to the
 * repository in one batch. The constructor raises the page size to 2000.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.LocalServicesCore;
using Velraren.OnsiteClient.LocalServicesCore.DataSync.Pull;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
using WebApiClient;
using DateTime = System.DateTime;

namespace Velraren.OnsiteClient.LocalServicesCore.DataSync.Pull
{

    public class PrintRecordPull : AbstractDataPuller<PrintRecordDetail>
    {
        private readonly OnsiteClient.Repository.Interfaces.IPrintRecordDetailRepository _repository;
        private readonly IPrintProxyApi _proxyApi;
        protected override string DataTypeDescrption
        {
            get { return $"[{ResourceVisitor.GetString("SyncDataView_Lable_Data_Base", "打印记录")}]"; }
        }

        protected override string DataType
        {
            get { return "PrintRecordDetail"; }
        }

        public PrintRecordPull(OnsiteClient.Repository.Interfaces.IPrintRecordDetailRepository repository)
        {
            _repository = repository;
            // The remote API client is resolved once here and reused for every page.
            _proxyApi = HttpApi.Resolve<IPrintProxyApi>();
            // Replaces the inherited page size, so each request asks for up to 2000 records.
            PageSize = 2000; // 增加文档打印记录的默认下载单页最大数量，避免单页数据量过多需要微小加载下载问题
        }

        protected override async Task<PaginatedItemsBody<PrintRecordDetail>> PullPageAsync(
          string bventId,
          int pageNo,
         int pageSize,
         DateTime? lastUpdateTime)
        {
            // Without a timestamp null is sent and all records are requested; otherwise
            // DateTime.Ticks, e.g. 1970-01-01 is 621355968000000000.
            long? updateTime = null;
            if (lastUpdateTime != null)
            {
                updateTime = lastUpdateTime.Value.Ticks;
            }
            return await _proxyApi.GetDiffPrintRecordPageAsync(bventId, pageNo, pageSize, updateTime);
        }

        protected override async Task<List<PrintRecordDetail>> SavePullResultAsync(
            string bventId,
            PaginatedItemsBody<PrintRecordDetail> paginatedItems,
            DateTime? lastUpdateTime = null)
        {
            // A missing or empty page saves nothing and returns an empty list.
            if (paginatedItems == null || paginatedItems.List == null || paginatedItems.List.Count == 0)
            {
                return new();
            }

            // The repository's result is returned, not the page passed in.
            return await _repository.BatchSavePrintRecordsAsync(paginatedItems.List.ToList());
        }
    }
}
