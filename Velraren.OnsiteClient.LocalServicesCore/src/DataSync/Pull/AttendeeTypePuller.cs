/*
 * Pulls a bvent's attendee types from the bvent API and saves them in bulk through the bvent
 * repository.
 */
namespace Velraren.OnsiteClient.LocalServicesCore.DataSync.Pull
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Velraren.OnsiteClient.AppInfrastructure.Resource;
    using Velraren.OnsiteClient.Entity;
    using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
    using Velraren.OnsiteClient.Infrastructure.Extensions;
    using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
    using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery;
    using Velraren.OnsiteClient.Repository.Interfaces;
    using global::WebApiClient;

    public class AttendeeTypePuller : AbstractDataPuller<AttendeeType>
    {
        private readonly IBventRepository _repository;
        private readonly IBventApi _clientApi;

        protected override string DataTypeDescrption => "[" + ResourceVisitor.GetString("SyncDataView_Lable_Data_Base", "参会人类别") + "]";

        protected override string DataType => "AttendeeType";

        public AttendeeTypePuller(IBventRepository repository)
        {
            this._repository = repository;
            this.PullMaxThreadCount = 1;
            this._clientApi = HttpApi.Resolve<IBventApi>();
        }

        protected override async Task<PaginatedItemsBody<AttendeeType>> PullPageAsync(string bventId, int pageNo, int pageSize, DateTime? lastUpdateTime)
        {
            // pageNo, pageSize and lastUpdateTime are not sent. Every call requests page 1 with a
            // page size of 10000, so each pull fetches the whole set rather than only the changes
            // since a time.
            var request = new AttendeeTypeQuery() { BventId = bventId, PageNo = 1, PageSize = 10000 };
            return await this._clientApi.GetBventAttendeeTypesAsync(request);
        }

        protected override async Task<List<AttendeeType>> SavePullResultAsync(string bventId, PaginatedItemsBody<AttendeeType> paginatedItems, DateTime? lastUpdateTime = null)
        {
            // A null or empty page yields an empty list, adding nothing to the puller's saved
            // count.
            if (paginatedItems == null || paginatedItems.List == null || paginatedItems.List.Count == 0)
            {
                return new List<AttendeeType>();
            }

            return await this._repository.BatchSaveAttendeeTypes(paginatedItems.List.ToList());
        }
    }
}
