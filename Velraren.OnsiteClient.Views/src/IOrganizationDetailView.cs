/*
 * Exhibitor detail view whose only own member is RenderView.
 */
namespace Velraren.OnsiteClient.Views
{
    using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;

    public interface IOrganizationDetailView:ISingleEntityOperationView<Exhibitor>, IViewBase
    {
        void RenderView();
    }

}
