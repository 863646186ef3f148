/*
 * Binds the upload base class to offline scan records and IOffLineScanRecordRepository, leaving
 * InternalPushAsync abstract for a subclass to supply.
 */
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Repository.Interfaces;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.LocalServicesCore.DataSync.Push
{
    /// <summary>
    /// 离线扫码记录上传服务（DeliveryAggregateDataSync 只声明了它，没有创建；云端也没有对应的上传接口）
    /// </summary>
    public abstract class OffLineScanRecordPush : AbstractBaseDiffDataPush<OffLineScanRecord>
    {
        protected OffLineScanRecordPush(IOffLineScanRecordRepository repository) : base(repository)
        {
        }
    }
}
