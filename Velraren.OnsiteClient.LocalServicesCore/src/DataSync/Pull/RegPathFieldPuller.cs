/*
 * Pulls registration path fields changed since the last sync from the remote event API and
 * batch-saves them through the event repository. PullPageAsync sends a FieldsQuery that excludes
 * deleted fields and filters by the last update time as a DateTime. It wraps the result in a page
 * whose total is its own item count. Before saving, each field's tag collections are serialized to
 * JSON into their string properties, and ProcessType is set from ProcessPathType.
 */
using System;
using System.Collections.Generic;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
using Velraren.OnsiteClient.Repository.Interfaces;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using System.Linq;
using WebApiClient;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.LocalServicesCore.DataSync.Pull
{
    public class RegPathFieldPuller : AbstractDataPuller<RegPathField>
    {
        private readonly IBventApi _clientApi;
        private readonly IBventRepository _repository;

        protected override string DataTypeDescrption => $"[{ResourceVisitor.GetString("SyncDataView_Lable_Data_Base", "注册路径字段")}]";

        protected override string DataType => nameof(RegPathField);

        public RegPathFieldPuller(IBventRepository respository)
        {
            _clientApi = HttpApi.Resolve<IBventApi>();
            _repository = respository;
        }

        protected override async Task<PaginatedItemsBody<RegPathField>> PullPageAsync(string bventId, int pageNo, int pageSize, DateTime? lastUpdateTime)
        {
            var regPathFields = new List<RegPathField>();
            var query = new FieldsQuery
            {
                BventId = bventId,
                PageNo = pageNo,
                PageSize = pageSize,
                IncludeDeleted = false,
                LatestUpdatedDate = lastUpdateTime
            };

            var result = await _clientApi.GetDiffRegstrationPathFieldPageAsync(query);
            // A null response or a null or empty list yields an empty page.
            if (result != null && result.List != null && result.List.Any())
            {
                regPathFields.AddRange(result.List);
            }

            return new PaginatedItemsBody<RegPathField>(pageNo, pageSize, regPathFields.Count, regPathFields);
        }

        protected override async Task<List<RegPathField>> SavePullResultAsync(string bventId, PaginatedItemsBody<RegPathField> paginatedItems, DateTime? lastUpdateTime = null)
        {
            // A null or empty page saves nothing and returns an empty list.
            if (paginatedItems == null || paginatedItems.List == null || paginatedItems.List.Count == 0)
            {
                return new List<RegPathField>();
            }

            foreach (RegPathField field in paginatedItems.List)
            {
                // A tag collection is serialized only when it is not empty; otherwise its string
                // property is left as received.
                if (!field.OpenFunctionalVerificationTags.IsEmpty())
                {
                    // Json.NET serializes the collection with default settings into the string
                    // property that sits beside it.
                    field.OpenFunctionalVerificationTagsStr = JsonConvert.SerializeObject(field.OpenFunctionalVerificationTags);
                }
                if (!field.VerifyCombinatorialTags.IsEmpty())
                {
                    field.VerifyCombinatorialTagsStr = JsonConvert.SerializeObject(field.VerifyCombinatorialTags);
                }
                // Every field has ProcessType overwritten with whatever value ProcessPathType
                // holds, even when tags are empty.
                field.ProcessType = field.ProcessPathType;
            }

            // The saved list is the same set of objects just changed in the loop above.
            return await _repository.BatchSaveRegPathFieldsAsync(paginatedItems.List.ToList());
        }
    }
}
