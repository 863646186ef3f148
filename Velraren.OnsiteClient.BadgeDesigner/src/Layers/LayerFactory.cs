/*
 * Turns one stored badge paper detail into the matching designer layer. The detail's Name, and for
 * upload buttons its Type, picks the layer kind. Code and card image fields become QR code layers,
 * the barcode field becomes a barcode layer, and avatar and several image fields become an image
 * layer. Upload buttons become a placeholder image layer, the custom text field a plain text
 * layer, and every other name a field text layer. Each branch copies kind-specific settings, then
 * shared code applies the border, position, size, name and back references.
 */
namespace Velraren.OnsiteClient.BadgeDesigner.Layers
{
    using System;
    using System.Drawing;
    using System.IO;
    using Velraren.OnsiteClient.AppInfrastructure.Extensions;
    using Velraren.OnsiteClient.AppInfrastructure.Utilities;
    using Velraren.OnsiteClient.BadgeDesigner.Properties;
    using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
    using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
    
    
    public static class LayerFactory
    {
        
        internal static Velraren.OnsiteClient.BadgeDesigner.Layers.LayerBase CreateLayer(string paperId, string detailid, Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate.BadgePaperDetail field, string designImageBasePath = "")
        {
            if ((field == null))
            {
                throw new System.ArgumentNullException("field");
            }
            Velraren.OnsiteClient.BadgeDesigner.Layers.LayerBase layer = null;
            // Branches are tested in order, so a detail whose Name matches an earlier branch never
            // reaches the UploadButton Type check below.
            if (((field.Name == Velraren.OnsiteClient.Entity.Aggregates.BventAggregate.BventField.CodeImageField.FieldName) 
                        || (field.Name == Velraren.OnsiteClient.Entity.Aggregates.BventAggregate.BventField.CardImageField.FieldName)))
            {
                // An empty Text is replaced by the placeholder digits, so the QR layer always has
                // content to encode.
                string text = (string.IsNullOrEmpty(field.Text) ? "1234567890123456789" : field.Text);
                layer = new Velraren.OnsiteClient.BadgeDesigner.Layers.QrCodeLayer();
                Velraren.OnsiteClient.BadgeDesigner.Layers.QrCodeLayer qrCodeLayer = ((Velraren.OnsiteClient.BadgeDesigner.Layers.QrCodeLayer)(layer));
                // QrCodeLayer overrides RotationAngle to stay None, so this assignment has no
                // effect on that layer.
                qrCodeLayer.RotationAngle = ((Velraren.OnsiteClient.BadgeDesigner.Layers.RotationAngleType)(field.Rotate));
                // QrCode is assigned before the extend-URL settings. Its setter builds the image
                // right away, and the ExtendUrl setter then clears it, so the final image is built
                // on first paint with the extension applied when enabled.
                qrCodeLayer.QrCode = text;
                qrCodeLayer.EnableExtendUrl = field.EnableExtendUrl;
                qrCodeLayer.ExtendUrl = field.ExtendUrl;
            }
            else if ((field.Name == Velraren.OnsiteClient.Entity.Aggregates.BventAggregate.BventField.BarCodeImageField.FieldName))
            {
                layer = new Velraren.OnsiteClient.BadgeDesigner.Layers.BarcodeLayer();
                Velraren.OnsiteClient.BadgeDesigner.Layers.BarcodeLayer barcodeLayer = ((Velraren.OnsiteClient.BadgeDesigner.Layers.BarcodeLayer)(layer));
                barcodeLayer.RotationAngle = ((Velraren.OnsiteClient.BadgeDesigner.Layers.RotationAngleType)(field.Rotate));
                barcodeLayer.Barcode = (string.IsNullOrEmpty(field.Text) ? "1234567890123456789" : field.Text);
            }
            else if (((field.Name == "Avatar") 
                        || ((field.Name == Velraren.OnsiteClient.Entity.Aggregates.BventAggregate.BventField.CustomImageField.FieldName) 
                        || ((field.Name == Velraren.OnsiteClient.Entity.Aggregates.BventAggregate.BventField.SignImagePathField.FieldName) 
                        || (field.Name == Velraren.OnsiteClient.Entity.Aggregates.BventAggregate.BventField.WeixinCardImageField.FieldName)))))
            {
                layer = new Velraren.OnsiteClient.BadgeDesigner.Layers.ImageLayer();
                Velraren.OnsiteClient.BadgeDesigner.Layers.ImageLayer imageLayer = ((Velraren.OnsiteClient.BadgeDesigner.Layers.ImageLayer)(layer));
                imageLayer.RotationAngle = ((Velraren.OnsiteClient.BadgeDesigner.Layers.RotationAngleType)(field.Rotate));
                // Avatar, "Signature" and the WeixinCardImageField name get built-in resource
                // images; other names in this branch load their image from ImagePath.
                if ((field.Name == "Avatar"))
                {
                    imageLayer.Image = global::Velraren.OnsiteClient.BadgeDesigner.Properties.Resources.Icon_DefaultAvatar;
                }
                else if ((field.Name == "Signature"))
                {
                    imageLayer.Image = global::Velraren.OnsiteClient.BadgeDesigner.Properties.Resources.sign_unsignimg;
                }
                else if ((field.Name == Velraren.OnsiteClient.Entity.Aggregates.BventAggregate.BventField.WeixinCardImageField.FieldName))
                {
                    imageLayer.Image = global::Velraren.OnsiteClient.BadgeDesigner.Properties.Resources.wxCardQrImage;
                }
                else if ((string.IsNullOrEmpty(field.ImagePath) 
                            || field.ImagePath.IsLocalTempFile()))
                {
                    // An empty path, or one that IsLocalTempFile accepts, is used as it stands
                    // without the base path.
                    imageLayer.ImageLocation = field.ImagePath;
                }
                else
                {
                    // Strips the slashes at the join and turns the rest into backslashes before
                    // combining. Base "C:\imgs/" with "/badge/logo.png" gives
                    // "C:\imgs\badge\logo.png"; with the default empty base the result is the
                    // relative path "badge\logo.png".
                    imageLayer.ImageLocation = System.IO.Path.Combine(designImageBasePath.TrimEnd(new char[] {
                                        '/'}), field.ImagePath.TrimStart(new char[] {
                                        '/'}).Replace("/", "\\"));
                }
            }
            else if ((field.Type == "UploadButton"))
            {
                layer = new Velraren.OnsiteClient.BadgeDesigner.Layers.ImageLayer();
                Velraren.OnsiteClient.BadgeDesigner.Layers.ImageLayer imageLayer = ((Velraren.OnsiteClient.BadgeDesigner.Layers.ImageLayer)(layer));
                imageLayer.RotationAngle = ((Velraren.OnsiteClient.BadgeDesigner.Layers.RotationAngleType)(field.Rotate));
                // Upload buttons show only the default image resource; their ImagePath is not
                // read.
                imageLayer.Image = global::Velraren.OnsiteClient.BadgeDesigner.Properties.Resources.Icon_DefaultIamge;
            }
            else if ((field.Name == Velraren.OnsiteClient.Entity.Aggregates.BventAggregate.BventField.CustomTextField.FieldName))
            {
                // The custom text layer gets the detail's text directly and, unlike the field text
                // branch, no MinFontSize.
                layer = new Velraren.OnsiteClient.BadgeDesigner.Layers.TextLayer();
                Velraren.OnsiteClient.BadgeDesigner.Layers.TextLayer textLayer = ((Velraren.OnsiteClient.BadgeDesigner.Layers.TextLayer)(layer));
                textLayer.Text = field.Text;
                textLayer.Font = Velraren.OnsiteClient.AppInfrastructure.Utilities.FontHelper.GetFontByName(field.Font);
                // FontColorArgb is a packed 32-bit ARGB value; for example, -16777216 (0xFF000000)
                // yields opaque black.
                textLayer.ForeColor = System.Drawing.Color.FromArgb(field.FontColorArgb);
                textLayer.RotationAngle = ((Velraren.OnsiteClient.BadgeDesigner.Layers.RotationAngleType)(field.Rotate));
                textLayer.Alignment = field.GetContentAlignment();
                textLayer.IsAutoFontSize = field.IsAutoFontSize;
            }
            else
            {
                // The FieldTextLayer constructor throws ArgumentNullException when Name is empty.
                // Its label is the detail's Text, shown without braces.
                layer = new Velraren.OnsiteClient.BadgeDesigner.Layers.FieldTextLayer(field.Name, field.Text);
                Velraren.OnsiteClient.BadgeDesigner.Layers.FieldTextLayer textLayer = ((Velraren.OnsiteClient.BadgeDesigner.Layers.FieldTextLayer)(layer));
                textLayer.Font = Velraren.OnsiteClient.AppInfrastructure.Utilities.FontHelper.GetFontByName(field.Font);
                textLayer.ForeColor = System.Drawing.Color.FromArgb(field.FontColorArgb);
                textLayer.RotationAngle = ((Velraren.OnsiteClient.BadgeDesigner.Layers.RotationAngleType)(field.Rotate));
                textLayer.Alignment = field.GetContentAlignment();
                textLayer.IsAutoFontSize = field.IsAutoFontSize;
                textLayer.MinFontSize = field.MinFontSize;
            }
            // These shared settings overwrite the per-layer defaults with a fixed RGB(55,189,156)
            // border color and zero border width.
            layer.BorderColor = System.Drawing.Color.FromArgb(55, 189, 156);
            layer.BorderSize = 0;
            // Left and Top are converted from millimeters to pixels for Location, while Width and
            // Height are copied into Size unconverted.
            layer.Location = new System.Drawing.Point(Velraren.OnsiteClient.AppInfrastructure.Utilities.UIHelper.MillimetersToPixel(field.Left), Velraren.OnsiteClient.AppInfrastructure.Utilities.UIHelper.MillimetersToPixel(field.Top));
            layer.Size = new System.Drawing.SizeF(((float)(field.Width)), ((float)(field.Height)));
            layer.Name = field.Name;
            // Tag keeps the source detail and DetailId keeps the caller's id, linking the layer
            // back to its stored record.
            layer.Tag = field;
            layer.DetailId = detailid;
            return layer;
        }
    }
}
