/*
 * Pulls event field definitions page by page from the remote event API and batch-saves them to the
 * local event repository by overriding the AbstractDataPuller hooks. PullPageAsync first loads the
 * locally stored event and uses its kind to choose which process types to request. It sends the
 * last update time so only changed fields are returned. SavePullResultAsync returns an empty list
 * for an empty page and otherwise returns whatever the repository's batch save returns.
 */
using System;
using System.Collections.Generic;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
using Velraren.OnsiteClient.Repository.Interfaces;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using WebApiClient;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery;
using System.Linq;
using System.Threading.Tasks;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.BventImages;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Newtonsoft.Json;

namespace Velraren.OnsiteClient.LocalServicesCore.DataSync.Pull
{
    /// <inheritdoc />
    /// <summary>
    /// 会议字段数据传输器
    /// <br />
    /// <br />note：该同步方式只能针对没有批量的状态更新或是数据删除的实体类，因为没有额外数据同步接口
    /// </summary>
    public class BventFieldPuller : AbstractDataPuller<BventField>
    {
        private readonly IBventApi _clientApi;
        private readonly IBventRepository _repository;

		protected override string DataTypeDescrption => $"[{ResourceVisitor.GetString("SyncDataView_Lable_Data_Base", "会议字段")}]";

		protected override string DataType => nameof(BventField);

		public BventFieldPuller(IBventRepository repository)
        {
            // The API client is resolved from WebApiClient's HttpApi at construction and is not
            // injected; only the repository comes in through the constructor.
            _clientApi = HttpApi.Resolve<IBventApi>();
            _repository = repository;
        }

        protected override async Task<PaginatedItemsBody<BventField>> PullPageAsync(string bventId, int pageNo, int pageSize, DateTime? lastUpdateTime)
        {
            var fields = new List<BventField>();
            // The locally stored event decides which field process types are requested, so it is
            // read before the remote call.
            var bvent = await _repository.GetAsync(bventId);
            var types = new List<string>();
            // For example, a light event requests only LiteRegistration. An exhibition that is not
            // light requests three codes: Registration, AttendeeOrganizationExhibitors and
            // AttendeeOrganizationMembers. Any other event requests Registration alone.
            if (bvent.IsLightBvent())
            {
                types.Add(ProcessTypeEnum.LiteRegistration.Code);
            }
            else
            {
                types.Add(ProcessTypeEnum.Registration.Code);
                if (bvent.IsExhibition())
                {//展会
                    types.Add(ProcessTypeEnum.AttendeeOrganizationExhibitors.Code);
                    types.Add(ProcessTypeEnum.AttendeeOrganizationMembers.Code);
                }
            }
            var query = new QueryPullBventFields
            {
                BventId = bventId,
                PageNo = pageNo,
                PageSize = pageSize,
                LatestUpdatedDate = lastUpdateTime,
                ProcessTypes = types,
            };

            // The event id goes both as a separate call argument and inside the query object.
            var result = await _clientApi.PullBventFieldsForOnsitePCAsync(bventId, query);
            // A null response or a null or empty list yields an empty page instead of an
            // exception.
            if (result != null && result.List != null && result.List.Any())
            {
                fields.AddRange(result.List);
            }

            // The item count is the number of fields on this page, not a server-side total.
            return new PaginatedItemsBody<BventField>(pageNo, PageSize, fields.Count, fields);
        }

        protected override async Task<List<BventField>> SavePullResultAsync(string bventId, PaginatedItemsBody<BventField> paginatedItems, DateTime? lastUpdateTime = null)
        {
            // A null or empty page saves nothing and returns an empty list.
            if (paginatedItems == null || paginatedItems.List == null || paginatedItems.List.Count == 0)
            {
                return new List<BventField>();
            }

			var existedBventFields = await _repository.GetBventFieldsAsync(bventId, "", "");
            var newBventFields = paginatedItems.List.ToList();
            var result = await _repository.BatchSaveBventFieldsAsync(newBventFields);
            if (newBventFields.Any(t => existedBventFields.All(b => b.FieldName != t.FieldName)))
            {
                existedBventFields.ToList().AddRange(newBventFields.Where(t => existedBventFields.All(b => b.FieldName != t.FieldName)));
            }
            return result;
        }
    }
}
