/*
 * Supplies the upload step for print tasks: InternalPushAsync packs the given tasks into a single
 * batch request to IPrintProxyApi and returns whether the server accepted it.
 */
using Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery;
using Velraren.OnsiteClient.Repository.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using WebApiClient;

namespace Velraren.OnsiteClient.LocalServicesCore.DataSync.Push
{
    /// <summary>
    /// 打印任务上传服务实现
    /// </summary>
    public class PrintTaskPush : AbstractBaseDiffDataPush<PrintTask>
    {
        public PrintTaskPush(IPrintTaskRepository recordRepository) : base(recordRepository)
        {
        }

        /// <summary>
        /// 内部的推送服务
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="entities"></param>
        /// <returns></returns>
        protected override async Task<bool> InternalPushAsync(string bventId, IEnumerable<PrintTask> entities)
        {
            // The event id is not included in the request. The batch is sent as one list, and any
            // exception from the call propagates to the caller.
            return await HttpApi.Resolve<IPrintProxyApi>().UploadPrintTasksAsync(new BatchUploadPrintTasksRequest
            {
                PrintTasks = entities.ToList()
            });
        }
    }
}
