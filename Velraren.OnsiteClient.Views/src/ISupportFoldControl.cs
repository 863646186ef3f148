/*
 * Control contract with two calls that switch between folded and unfolded styles.
 */
namespace Velraren.OnsiteClient.Views
{
    public interface ISupportFoldControl
    {
        void ShowFoldStyle();
        void ShowUnfoldStyle();
      
    }
}
