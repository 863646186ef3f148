using Velraren.OnsiteClient.Entity.Aggregates.DeviceAggregate;

namespace Velraren.OnsiteClient.Views
{
    /// <summary>
    ///     闸机设备视图
    /// </summary>
    public interface IDeviceGateView : ISingleEntityOperationView<Gate>
    {
    }
}
