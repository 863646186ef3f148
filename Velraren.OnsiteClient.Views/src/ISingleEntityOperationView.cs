using Velraren.OnsiteClient.Entity.Aggregates;

namespace Velraren.OnsiteClient.Views
{
    /// <summary>
    ///     单一实体操作视图（比如新建单一实体视图，编辑单一实体视图）
    /// </summary>
    public interface ISingleEntityOperationView<T> : IViewBase where T : BaseEntity, new()
    {
        /// <summary>
        ///     视图数据上下文
        /// </summary>
        T DataContext { set; get; }
    }
}
