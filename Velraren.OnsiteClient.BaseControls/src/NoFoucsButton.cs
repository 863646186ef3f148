/*
 * Button that never shows a focus rectangle; Selectable decides whether it can take the focus at
 * all (the designer sets false, so clicking it leaves the focus where it was).
 */
using System.Drawing;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.BaseControls
{
    /// <summary>
    /// 不获取焦点的Button
    /// </summary>
    public class NoFoucsButton : Button
    {
        public Image NotSupportBackgroundImage { get; set; }
        public Font NotSupportFont { get; set; }
        public Color NotSupportForeColor { get; set; }
        public bool NotSupportLanClientModel { get; set; }
        public bool NotSupportOfflineModel { get; set; }
        public bool NotSupportPartialClientModel { get; set; }

        public bool Selectable
        {
            get { return GetStyle(ControlStyles.Selectable); }
            set { SetStyle(ControlStyles.Selectable, value); }
        }

        protected override bool ShowFocusCues => false;
    }
}
