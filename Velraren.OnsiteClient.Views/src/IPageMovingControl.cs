/*
 * Paging control contract that exposes the paged list view it serves and a call to refresh its
 * page-moving state.
 */
namespace Velraren.OnsiteClient.Views
{
    public  interface IPageMovingControl
    {
        void RefreshPageMove();

        IPagedListOperationView CurrentView { get; }
       
    }
}
