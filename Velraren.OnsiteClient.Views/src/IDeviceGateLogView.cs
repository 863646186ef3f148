namespace Velraren.OnsiteClient.Views
{
    /// <summary>
    ///     闸机日志分页列表视图
    /// </summary>
    public interface IDeviceGateLogView : IPagedListOperationView
    {
    }
}
