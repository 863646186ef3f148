/*
 * Control contract that supplies the fore color, font, back color and background image for
 * mouse-enter styling, gated by IsAllowMouseEnterChangeStyle.
 */
using System.Drawing;

namespace Velraren.OnsiteClient.Views
{
    public interface ISupportMouseEnterChangeStyleControl
    {
        bool IsAllowMouseEnterChangeStyle();
        Color MouseEnterForeColor { set; get; }
        Font MouseEnterFont { set; get; }
        Color MouseEnterBackColor { set; get; }
        Image MouseEnterBackgroundImage { set; get; }
    }
}
