/*
 * View that a menu entry links to, refreshable through RefreshView.
 */
namespace Velraren.OnsiteClient.Views
{
    public interface IMenuLinkView : IViewBase
    {
        void RefreshView();
    }
}
