/*
 * Passes print-record requests straight to the IPrintClientApi HTTP client. Each method resolves
 * the client from HttpApi on every call, forwards its arguments unchanged, and awaits with
 * ConfigureAwait(false), so the continuation does not resume on the caller's synchronization
 * context. The class keeps no state and neither checks nor changes any result.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Model.WebApiClient;

using System.Collections.Generic;
using System.Threading.Tasks;

using WebApiClient;

namespace Velraren.OnsiteClient.Model
{
    /// <summary>
    /// Unlike PrintTaskModel, this class implements its interface directly with no model base
    /// class.
    /// </summary>
    public class PrintModel : IPrintModel
    {
        public async Task<List<PrintRecordDetail>> GetAttendeePrintRecordsAsync(string attendeeId)
        {
            return await HttpApi.Resolve<IPrintClientApi>().GetAttendeePrintRecordsAsync(attendeeId).ConfigureAwait(false);


        }

        public async Task<bool> SavePrintRecordAsync(PrintRecordDetail record)
        {
            return await HttpApi.Resolve<IPrintClientApi>().SavePrintRecordAsync(record).ConfigureAwait(false);

        }

        public async Task<PrintRecordDetail> GetPrintRecordDetialByCertificationNoAsync(string certificationCode)
        {
            return await HttpApi.Resolve<IPrintClientApi>().GetPrintRecordDetialByCertificationNoAsync(certificationCode).ConfigureAwait(false);
        }

        /// <summary>
        /// This overload also scopes the certificate lookup by event id, while the one above looks
        /// up by the certificate code alone.
        /// </summary>
        public async Task<PrintRecordDetail> GetPrintRecordDetialByCertificationNoAsync(string bventid, string certificationCode)
        {
            return await HttpApi.Resolve<IPrintClientApi>().GetPrintRecordDetialByCertificationNoAsync(bventid,certificationCode).ConfigureAwait(false);
        }

        public async Task<PaginatedItemsBody<PrintRecordDetail>> GetExhibitorPrintRecordDetialRecordsAsync(string bventId,int pageIndex, int pageSize, string keyWords)
        {
            return await HttpApi.Resolve<IPrintClientApi>().GetExhibitorPrintRecordDetialRecordsAsync(bventId, pageIndex, pageSize, keyWords).ConfigureAwait(false);
        }
    }
}
