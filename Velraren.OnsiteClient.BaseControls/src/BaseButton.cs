/*
 * Button subclass that adds nothing; its constructor only calls the base.
 */
using System.Windows.Forms;

namespace Velraren.OnsiteClient.BaseControls
{
    public class BaseButton : Button
    {
        public BaseButton()
            : base()
        {

        }
    }
}
