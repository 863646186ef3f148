/*
 * Supplies the upload step for scan records: InternalPushAsync sends the given records as one
 * batch to IDeliveryProxyApi and returns the server's success flag.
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
    /// 扫描记录上传服务实现
    /// </summary>
    public class ScanRecordPush : AbstractBaseDiffDataPush<ScanRecord>
    {
        public ScanRecordPush(IScanRecordRepository recordRepository) : base(recordRepository)
        {
        }

        /// <summary>
        /// 内部的推送服务
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="entities"></param>
        /// <returns></returns>
        protected override async Task<bool> InternalPushAsync(string bventId, IEnumerable<ScanRecord> entities)
        {
            // Only the records are sent, without bventId. The batch succeeds or fails as a whole,
            // and exceptions from the call are not caught here.
            return await HttpApi.Resolve<IDeliveryProxyApi>().UploadScanRecordsAsync(new BatchUploadScanRecordsRequest
            {
                ScanRecords = entities.ToList()
            });
        }
    }
}
