using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;

namespace Velraren.OnsiteClient.Views
{
    /// <summary>
    ///     数据同步视图
    /// </summary>
    public interface IDataSyncView : ISingleEntityOperationView<Bvent>
    {
    }
}
