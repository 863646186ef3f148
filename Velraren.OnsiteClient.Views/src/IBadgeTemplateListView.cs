using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;

namespace Velraren.OnsiteClient.Views
{
    /// <summary>
    ///     印刷模板列表视图
    /// </summary>
    public interface IBadgeTemplateListView : IEntityListOperationView<BadgeTemplate>
    {
    }
}
