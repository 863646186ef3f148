/*
 * Draws a barcode image for the Barcode text through BarcodeHelper, building it lazily on paint
 * and caching it in Image until the text changes.
 */
using System.ComponentModel;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;

namespace Velraren.OnsiteClient.BadgeDesigner.Layers
{
    class BarcodeLayer : ImageLayer
    {
        private string _barcode = "00000000000000000000";
        [DisplayName("条形码")]
        public string Barcode
        {
            get {
                return _barcode;
            }

            set {
                // Image is cleared only on a real change, so the next paint rebuilds the barcode.
                if (_barcode != value)
                {
                    _barcode = value;
                    //清空缓存的条形码
                    Image = null;
                }
            }
        }

        protected override void PaintImage(System.Drawing.Graphics g)
        {
            if (Image == null)
            {
                //调转后，宽高对调
                int width = this.RotationAngle == RotationAngleType.Angle90 ||
                      this.RotationAngle == RotationAngleType.Angle270 ? this.BaseRectangle.Height : this.BaseRectangle.Width;
                int height = this.RotationAngle == RotationAngleType.Angle90 ||
                             this.RotationAngle == RotationAngleType.Angle270 ? this.BaseRectangle.Width : this.BaseRectangle.Height;
                // A 200x60 rectangle rotated to Angle90 gives width 60 and height 200, so the
                // image is built at 58x198.
                Image = BarcodeHelper.Create39Code(_barcode, width - 2, height - 2);
            }
            base.PaintImage(g);
        }

    }
}
