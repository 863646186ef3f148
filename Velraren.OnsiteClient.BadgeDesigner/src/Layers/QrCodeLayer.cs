/*
 * QR code layer whose picture is generated from the QrCode text, optionally wrapped into an extend
 * URL by CheckinInputHelper. Changing the extend settings clears Image, and PaintImage regenerates
 * it when null, so generation waits until the next paint; setting QrCode regenerates at once.
 * Rotation is pinned to None.
 */
namespace Velraren.OnsiteClient.BadgeDesigner.Layers
{
    using System.ComponentModel;
    using System.Drawing;
    using Velraren.OnsiteClient.AppInfrastructure.Utilities;
    
    
    internal class QrCodeLayer : Velraren.OnsiteClient.BadgeDesigner.Layers.ImageLayer
    {
        
        private bool _enableExtendUrl;
        
        /// <summary>
        /// Default content used until QrCode is set, so a new layer still has something to encode.
        /// </summary>
        private string _qrCode = "000000";
        
        private string _extendUrl = "";
        
        public QrCodeLayer()
        {
        }
        
        [System.ComponentModel.DisplayName("二维码内容")]
        public string QrCode
        {
            get
            {
                return this._qrCode;
            }
            set
            {
                _qrCode = value;
                this.Image = Velraren.OnsiteClient.AppInfrastructure.Utilities.BarcodeHelper.CreateQRCode(this.GetRealQrCode(), 500, true);
            }
        }

        private string GetRealQrCode()
        {
            // The extend URL is used only when it is enabled and non-empty; otherwise the raw text
            // is encoded.
            if (EnableExtendUrl && !string.IsNullOrEmpty(ExtendUrl))
            {
                return CheckinInputHelper.FormatQrCodeExtendUrl(ExtendUrl, this._qrCode);
            }
            return _qrCode;
        }
        
        [System.ComponentModel.DisplayName("是否启用二维码扩展应用")]
        public bool EnableExtendUrl
        {
            get
            {
                return this._enableExtendUrl;
            }
            set
            {
                // Image is cleared only on an actual change, so assigning the same flag keeps the
                // current picture.
                if ((value != _enableExtendUrl))
                {
                    this._enableExtendUrl = value;
                    this.Image = null;
                }
            }
        }
        
        [System.ComponentModel.DisplayName("二维码扩展链接")]
        public string ExtendUrl
        {
            get
            {
                return this._extendUrl;
            }
            set
            {
                _extendUrl = value;
                this.Image = null;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override Velraren.OnsiteClient.BadgeDesigner.Layers.RotationAngleType RotationAngle
        {
            get
            {
                // Always reports None and forces the base value to None, so no QR image is drawn
                // rotated.
                return Velraren.OnsiteClient.BadgeDesigner.Layers.RotationAngleType.None;
            }
            set
            {
                base.RotationAngle = Velraren.OnsiteClient.BadgeDesigner.Layers.RotationAngleType.None;
            }
        }
        
        protected override void PaintImage(System.Drawing.Graphics g)
        {
            // Uses Rectangle rather than BaseRectangle, and skips ImageLocation and ImageLayer's
            // rotation path; the one-pixel top-left inset matches the base drawing.
            System.Drawing.Rectangle rect = this.GetOwnerCanvasRectangle(this.Rectangle);
            System.Drawing.Rectangle drawRect = new System.Drawing.Rectangle((rect.X + 1), (rect.Y + 1), (rect.Width - 1), (rect.Height - 1));
            if ((this.Image == null))
            {
                this.Image = Velraren.OnsiteClient.AppInfrastructure.Utilities.BarcodeHelper.CreateQRCode(this.GetRealQrCode(), 500, true);
            }
            g.DrawImage(this.Image, drawRect);
        }
    }
}
