/*
 * Paged Bvent list view exposing an IsNewest flag, keyword text and a read-only BventType.
 */
namespace Velraren.OnsiteClient.Views
{
    using Velraren.OnsiteClient.Entity.Aggregates;
    using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;

    public interface IBventListView : IPagedListOperationView,  IViewBase
    {
        bool IsNewest { get; set; }

        string KeyWords { get; set; }

        string BventType { get; }
    }
}
