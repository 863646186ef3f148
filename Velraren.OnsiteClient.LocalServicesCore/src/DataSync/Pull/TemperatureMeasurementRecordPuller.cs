/*
 * Pulls temperature measurement records changed since a given time from the delivery API, page by
 * page, and saves each page in bulk through the record repository.
 */
namespace Velraren.OnsiteClient.LocalServicesCore.DataSync.Pull
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Velraren.OnsiteClient.AppInfrastructure.Resource;
    using Velraren.OnsiteClient.Entity;
    using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
    using Velraren.OnsiteClient.Infrastructure.Extensions;
    using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
    using Velraren.OnsiteClient.Repository.Interfaces;
    using global::WebApiClient;

    public class TemperatureMeasurementRecordPuller : AbstractDataPuller<TemperatureMeasurementRecord>
    {
        private readonly ITemperatureMeasurementRecordRepository _repository;
        private readonly IDeliveryProxyApi _proxyApi;

        protected override string DataTypeDescrption => "[" + ResourceVisitor.GetString("SyncDataView_Lable_Data_Base", "测温记录") + "]";

        protected override string DataType => "TemperatureMeasurementRecord";

        public TemperatureMeasurementRecordPuller(ITemperatureMeasurementRecordRepository repository)
        {
            this._repository = repository;
            this._proxyApi = HttpApi.Resolve<IDeliveryProxyApi>();
        }

        protected override async Task<PaginatedItemsBody<TemperatureMeasurementRecord>> PullPageAsync(string bventId, int pageNo, int pageSize, DateTime? lastUpdateTime)
        {
            // The update time is sent as DateTime.Ticks, the count of 100-nanosecond intervals
            // since 0001-01-01; with no time, null is sent.
            long? updateTime = null;
            if (lastUpdateTime.HasValue)
            {
                updateTime = lastUpdateTime.Value.Ticks;
            }

            return await this._proxyApi.GetTemperatureMeasurementRecordDiffPageAsync(bventId, pageNo, pageSize, updateTime);
        }

        protected override async Task<List<TemperatureMeasurementRecord>> SavePullResultAsync(string bventId, PaginatedItemsBody<TemperatureMeasurementRecord> paginatedItems, DateTime? lastUpdateTime = null)
        {
            // A null or empty page yields an empty list without touching the repository, so it
            // adds nothing to the puller's saved count.
            if (paginatedItems == null || paginatedItems.List == null || paginatedItems.List.Count == 0)
            {
                return new List<TemperatureMeasurementRecord>();
            }

            return await this._repository.BatchSaveAsync(paginatedItems.List.ToList());
        }
    }
}
