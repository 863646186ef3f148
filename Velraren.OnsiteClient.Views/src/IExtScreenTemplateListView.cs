/*
 * Lists ScreenStyleTemplate entities alongside a read-only ScreenType string.
 */
namespace Velraren.OnsiteClient.Views
{
    using Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate;

    public interface IExtScreenTemplateListView : IEntityListOperationView<ScreenStyleTemplate>, IViewBase
    {
        string ScreenType { get; }
    }
    
}
