/*
 * Handles delivery of materials and items to attendees by forwarding each request to
 * IDeliveryClientApi, resolved through HttpApi.Resolve on every call, and returning the awaited
 * result unchanged. The class has no fields and no base class, so the four calls are independent
 * and can be made in any order. Every await uses ConfigureAwait(false), so continuations may run
 * without the caller's captured context.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Model.WebApiClient;
using System.Collections.Generic;
using System.Threading.Tasks;
using WebApiClient;

namespace Velraren.OnsiteClient.Model
{
    /// <summary>
    /// 派发记录模型
    /// </summary>
    public class DeliveryRecordModel : IDeliveryRecordModel
    {
        /// <summary>
        /// 派发资料物品
        /// </summary>
        /// <param name="command">派发命令</param>
        /// <returns>派发记录</returns>
        public async Task<DeliveryRecord> DeliverAttendeeItemsAsync(DeliveryAttendeeItemsCommand command)
        {
            return await HttpApi.Resolve<IDeliveryClientApi>().DeliverAttendeeItemsAsync(command).ConfigureAwait(false);
        }

        /// <summary>
        /// 获取参会人派发资料物品集合
        /// </summary>
        /// <param name="attendeeId">参会人ID</param>
        /// <returns>集合</returns>
        public async Task<List<AttendeeSkuItemModel>> GetAttendeeSkuItemsAsync(string attendeeId)
        {
            return await HttpApi.Resolve<IDeliveryClientApi>().GetAttendeeSkuItemsAsync(attendeeId).ConfigureAwait(false);
        }

        /// <summary>
        /// 获取参会人派发记录集合
        /// </summary>
        /// <param name="attendeeId">参会人ID</param>
        /// <returns>集合</returns>
        public async Task<List<DeliveryRecord>> GetDeliveryRecordsAsync(string attendeeId)
        {
            return await HttpApi.Resolve<IDeliveryClientApi>().GetDeliveryRecordsAsync(attendeeId).ConfigureAwait(false);
        }
        /// <summary>
        /// 搜索派发记录
        /// </summary>
        /// <param name="pageNo">当前页码</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="keyWords">关键词</param>
        /// <param name="query">查询条件</param>
        /// <returns>集合</returns>
        public async Task<PaginatedItemsBody<DeliveryRecordQueryResult>> SearchDeliveryRecords(int pageNo, int pageSize, string keyWords, DeliveryRecordQuery query)
        {
            // The method name lacks the Async suffix but it calls SearchDeliveryRecordsAsync;
            // keyWords travels as its own argument beside the query, and neither is checked here.
            return await HttpApi.Resolve<IDeliveryClientApi>().SearchDeliveryRecordsAsync(pageNo, pageSize, keyWords, query).ConfigureAwait(false);
        }
    }
}
