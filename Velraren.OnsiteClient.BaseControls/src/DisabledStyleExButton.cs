/*
 * A button that shows DisabledBackgroundImage while disabled and falls back to the normal image
 * when none is set; the setter always stores the normal image.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.BaseControls
{
    public class DisabledStyleExButton : System.Windows.Forms.Button
    {
        public Image DisabledBackgroundImage { get; set; }

        public override Image BackgroundImage
        {
            get { return Enabled ? base.BackgroundImage : (DisabledBackgroundImage ?? base.BackgroundImage); }
            set { base.BackgroundImage = value; }
        }
    }
}
