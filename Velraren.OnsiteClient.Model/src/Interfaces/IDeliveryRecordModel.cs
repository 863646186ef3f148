using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Model.Interfaces
{
    public interface IDeliveryRecordModel:IModelBase<DeliveryRecord>
    {
        /// <summary>
        /// 获取发运记录
        /// </summary>
        /// <param name="attendeeId"></param>
        /// <returns></returns>
        Task<List<DeliveryRecord>> GetDeliveryRecordsAsync(string attendeeId);

        /// <summary>
        /// 获取与会者待发货物品
        /// </summary>
        /// <param name="attendeeId"></param>
        /// <returns></returns>
        Task<List<AttendeeSkuItemModel>> GetAttendeeSkuItemsAsync(string attendeeId);

        /// <summary>
        /// 发货于与会者
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        Task<DeliveryRecord> DeliverAttendeeItemsAsync(DeliveryAttendeeItemsCommand command);

        /// <summary>
        /// 检索发货记录
        /// </summary>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="keyWords"></param>
        /// <param name="query"></param>
        /// <returns></returns>
        Task<PaginatedItemsBody<DeliveryRecordQueryResult>> SearchDeliveryRecords(int pageNo, int pageSize, string keyWords, DeliveryRecordQuery query);
    }
}
