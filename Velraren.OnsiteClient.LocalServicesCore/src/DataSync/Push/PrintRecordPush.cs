/*
 * Supplies the upload step for print record details: InternalPushAsync wraps the given batch in a
 * single request to IPrintProxyApi and returns the server's boolean answer.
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
    /// 打印记录上传服务实现
    /// </summary>
    public class PrintRecordPush : AbstractBaseDiffDataPush<PrintRecordDetail>
    {
        public PrintRecordPush(IPrintRecordDetailRepository recordRepository) : base(recordRepository)
        {
        }

        /// <summary>
        /// 内部的推送服务
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="entities"></param>
        /// <returns></returns>
        protected override async Task<bool> InternalPushAsync(string bventId, IEnumerable<PrintRecordDetail> entities)
        {
            // bventId is not sent, and the whole batch goes as one list. Exceptions from the call
            // are not caught here, so the result depends only on the server's reply.
            return await HttpApi.Resolve<IPrintProxyApi>().UploadPrintRecordsAsync(new BatchUploadPrintRecordsRequest
            {
                PrintRecords = entities.ToList()
            });
        }
    }
}
