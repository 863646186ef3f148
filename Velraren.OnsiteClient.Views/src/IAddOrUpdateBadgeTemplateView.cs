using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;

namespace Velraren.OnsiteClient.Views
{
    /// <summary>
    ///     添加或编辑印刷模板视图
    /// </summary>
    public interface IAddOrUpdateBadgeTemplateView : ISingleEntityOperationView<BadgeTemplate>
    {
    }
}
