/*
 * Renders one badge side onto a Graphics supplied by the caller, for printing.
 * PrintCanvasToGraphics rebuilds a fresh Canvas from the stored paper on every call and draws the
 * background if it is shown. For each layer in turn it fills in attendee values through
 * FillAttendeeValue, shifts the layer by the print offset and lets the layer paint itself. Because
 * the canvas is new each time, moving its layers never carries over into the next print.
 */
using System.Drawing;
using Velraren.OnsiteClient.AppInfrastructure.BventImages;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;

namespace Velraren.OnsiteClient.BadgeDesigner.Layers
{
    /// <summary>
    /// 胸卡纸张的绘制：由纸张建画布(CanvasConverter)，填入参会人的值，再由各图层自己绘制
    /// </summary>
    public class BadgeCanvasPainter : IBadgeCanvasPainter
    {
        /// <summary>
        /// 一证一码的二维码内容前缀，签到时由此取出证件号
        /// </summary>
        private const string PersonCodePrefix = "AcCode";

        public void PrintCanvasToGraphics(BadgePaper paper, Graphics g, bool disableEvent, string certificateNo, bool active, Attendee attendee, double offsetX, double offsetY)
        {
            // 画布只用于绘制，不挂任何事件(disableEvent)
            var visitor = string.IsNullOrWhiteSpace(paper.BventId) ? null : BventImageVisitorFactory.GetEventImageVisitor(paper.BventId);
            // With no event id there is no visitor, and layer image paths resolve against an empty
            // base path.
            var canvas = CanvasConverter.ConvertFromBadgeStyle(paper, visitor?.BadgeTemplateBasePath ?? "");
            // The offsets arrive in millimetres. The canvas size is also in millimetres, which is
            // why it is converted before the background is drawn.
            int dx = UIHelper.MillimetersToPixel(offsetX), dy = UIHelper.MillimetersToPixel(offsetY);
            // 与设计器画布(UcCanvas)相同，按图层的像素坐标绘制
            if (canvas.ShowBackgroundImage && canvas.BackgroundImage != null)
            {
                g.DrawImage(canvas.BackgroundImage, dx, dy, UIHelper.MillimetersToPixel(canvas.Size.Width), UIHelper.MillimetersToPixel(canvas.Size.Height));
            }
            foreach (var layer in canvas.Layers)
            {
                // With a null attendee, layers paint the values stored in the design.
                if (attendee != null)
                {
                    FillAttendeeValue(layer, attendee, certificateNo, active, visitor);
                }
                // Values are filled before the move, so any layer geometry they change is shifted
                // as well.
                layer.Move(dx, dy);
                layer.Paint(g);
            }
        }

        private static void FillAttendeeValue(LayerBase layer, Attendee attendee, string certificateNo, bool active, IBventImageVisitor visitor)
        {
            // QR layers are tested first. A QR layer named after the card image field gets a
            // generated 500 by 500 image in place of a code string.
            if (layer is QrCodeLayer qrCodeLayer)
            {
                if (layer.Name == BventField.CardImageField.FieldName)
                {
                    qrCodeLayer.Image = BarcodeHelper.CreateCardCode(attendee, 500, 500, true);
                }
                else
                {
                    // For example, with active set and certificate number 123 the QR text becomes
                    // AcCode123. Otherwise the attendee's check-in code is used.
                    qrCodeLayer.QrCode = active ? PersonCodePrefix + certificateNo : attendee.CheckinCode;
                }
            }
            else if (layer is BarcodeLayer barcodeLayer)
            {
                barcodeLayer.Barcode = attendee.CheckinCode;
            }
            else if (layer is FieldTextLayer fieldTextLayer)
            {
                var fieldName = fieldTextLayer.Field.FieldName;
                // Only field names that match a public Attendee property (an exact, case-sensitive
                // name) are filled. Other field layers keep their design text.
                if (typeof(Attendee).GetProperty(fieldName) != null)
                {
                    fieldTextLayer.Text = $"{attendee.GetFormatedFieldValue(fieldName, attendee.GetAttendeeFieldValue(fieldName))}";
                }
            }
            else if (layer is ImageLayer imageLayer && layer.Name == "Avatar" && visitor != null && !string.IsNullOrWhiteSpace(attendee.Avatar)
                     && visitor.TryGetImage(EventImageType.Avatar, attendee.Avatar, out var avatar))
            {
                // Reached only for an image layer named Avatar when a visitor exists, the attendee
                // has an avatar and TryGetImage finds it. Otherwise the design image stays.
                imageLayer.Image = avatar;
            }
        }
    }
}
