/*
 * Uploads pending scan logs by sending each page as one BatchUploadScanLogRequest through
 * IDeliveryProxyApi. The boolean the API returns decides whether the base class marks that page
 * uploaded.
 */
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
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
    /// 扫码日志上传服务实现
    /// </summary>
    public class ScanLogPush : AbstractBaseDiffDataPush<ScanLog>
    {
        public ScanLogPush(IScanLogRepository repository) : base(repository)
        {
        }

        protected override async Task<bool> InternalPushAsync(string bventId, IEnumerable<ScanLog> entities)
        {
            // Exceptions from the call propagate to PushAsync, which logs them and leaves the page
            // pending.
            return await HttpApi.Resolve<IDeliveryProxyApi>().UploadScanLogsAsync(new BatchUploadScanLogRequest
            {
                ScanLogs = entities.ToList()
            });
        }
    }
}
