/*
 * Wraps scan logs for a batch upload; the list is not initialized, so callers must assign it.
 */
using System.Collections.Generic;

using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;

namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery
{
    public class BatchUploadScanLogRequest
    {
        public List<ScanLog> ScanLogs { get; set; }
    }
}
