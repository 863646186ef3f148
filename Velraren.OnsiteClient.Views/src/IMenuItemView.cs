/*
 * Menu entry with an image, a title and a linked IMenuLinkView.
 */
namespace Velraren.OnsiteClient.Views
{
    public interface IMenuItemView
    {
        System.Drawing.Image Image { get; set; }

        string Title { get; set; }

        IMenuLinkView LinkControl { get; set; }
    }
    
}
