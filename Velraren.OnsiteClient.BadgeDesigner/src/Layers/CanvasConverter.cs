/*
 * Maps between the stored badge model, a BadgePaper holding BadgePaperDetail rows, and the
 * designer's Canvas of LayerBase objects. ConvertFromBadgeStyle builds one layer per detail
 * through LayerFactory, keeping their order, and resolves the background path against a base
 * folder. ConvertToBadgeStyle walks the canvas layers back into details through
 * ConvertToBadgePaperDetail. ConvertFromBventField makes the starting detail for a field added to
 * the canvas. Fonts are stored as invariant strings, so the stored text does not depend on the
 * current culture.
 */
namespace Velraren.OnsiteClient.BadgeDesigner.Layers
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using Velraren.OnsiteClient.AppInfrastructure.Utilities;
    using Velraren.OnsiteClient.BadgeDesigner.Properties;
    using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
    using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
    
    
    public static class CanvasConverter
    {
        
        /// <summary>
        /// Shared by ConvertToBadgePaperDetail for every layer it serialises.
        /// </summary>
        private static readonly System.Drawing.FontConverter FontConverter = new System.Drawing.FontConverter();
        
        /// <summary>
        /// Only name, text, font, colour, alignment, tag and type are set here. Position and size
        /// are left for the caller; btnAddField_Click fills them in.
        /// </summary>
        public static Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate.BadgePaperDetail ConvertFromBventField(Velraren.OnsiteClient.Entity.Aggregates.BventAggregate.BventField field)
        {
            Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate.BadgePaperDetail layer = new Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate.BadgePaperDetail();
            System.Drawing.FontConverter converter = new System.Drawing.FontConverter();
            layer.Name = field.FieldName;
            // A field whose display name is Name shows as {Name} on the canvas.
            layer.Text = ("{" 
                        + (field.DisplayName + "}"));
            // The three code-image fields get a fixed digit string as their text instead of the
            // braced display name.
            if (((field.FieldName == Velraren.OnsiteClient.Entity.Aggregates.BventAggregate.BventField.BarCodeImageField.FieldName) 
                        || ((field.FieldName == Velraren.OnsiteClient.Entity.Aggregates.BventAggregate.BventField.CodeImageField.FieldName) 
                        || (field.FieldName == Velraren.OnsiteClient.Entity.Aggregates.BventAggregate.BventField.CardImageField.FieldName))))
            {
                layer.Text = "1234567809876543210";
            }
            // TextAlign holds a ContentAlignment cast to int, the same form
            // ConvertToBadgePaperDetail writes back.
            layer.TextAlign = 32;
            // Only the serialised string is kept, so the font can be disposed as soon as the using
            // block ends.
            using (System.Drawing.Font font = new System.Drawing.Font("微软雅黑", 34f, System.Drawing.GraphicsUnit.Pixel))
            {
                layer.Font = converter.ConvertToInvariantString(font);
            }
            layer.FontColorArgb = System.Drawing.Color.Black.ToArgb();
            // The tag keeps the source field, so later code can tell which event field the detail
            // came from.
            layer.Tag = field;
            layer.Type = field.FieldType;
            return layer;
        }
        
        internal static Velraren.OnsiteClient.BadgeDesigner.Layers.Canvas ConvertFromBadgeStyle(Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate.BadgePaper style, string designImageBasePath = "")
        {
            if ((style == null))
            {
                throw new System.ArgumentNullException("style");
            }
            // A zero or negative side throws before any layer is built.
            if (((style.Height <= 0)
                        || (style.Width <= 0)))
            {
                throw new System.ArgumentException("无效的纸张尺寸！", "style");
            }
            // The decimal millimetre sizes are truncated to int, so a width of 85.6 becomes 85.
            System.Drawing.Size size = new System.Drawing.Size(((int)(style.Width)), ((int)(style.Height)));
            System.Collections.Generic.List<Velraren.OnsiteClient.BadgeDesigner.Layers.LayerBase> layers = new System.Collections.Generic.List<Velraren.OnsiteClient.BadgeDesigner.Layers.LayerBase>();
            // Null or empty Layers yields a canvas with no layers.
            if (((style.Layers != null) 
                        && System.Linq.Enumerable.Any<Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate.BadgePaperDetail>(style.Layers)))
            {
                foreach (Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate.BadgePaperDetail layerStyle in style.Layers)
                {
                    Velraren.OnsiteClient.BadgeDesigner.Layers.LayerBase detailItem = Velraren.OnsiteClient.BadgeDesigner.Layers.LayerFactory.CreateLayer(style.Id, layerStyle.Id, layerStyle, designImageBasePath);
                    layers.Add(detailItem);
                }
            }
            // Leading slashes are trimmed and forward slashes become backslashes before joining.
            // For example, /bg/a.png under base D becomes D\bg\a.png. A blank path stays empty and
            // means there is no background.
            string backgroundImagePath = (string.IsNullOrWhiteSpace(style.BgImagePath) ? "" : System.IO.Path.Combine(designImageBasePath, style.BgImagePath.TrimStart(new char[] {
                            '/'}).Replace("/", "\\")));
            return new Velraren.OnsiteClient.BadgeDesigner.Layers.Canvas(style.Id, size, backgroundImagePath, style.IsShowBgImage, layers);
        }
        
        /// <summary>
        /// Layers are written in canvas order, and each one takes the paper's Id as its PaperId.
        /// The background path is stored exactly as the canvas holds it.
        /// </summary>
        internal static Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate.BadgePaper ConvertToBadgeStyle(Velraren.OnsiteClient.BadgeDesigner.Layers.Canvas canvas, string type)
        {
            if ((canvas == null))
            {
                throw new System.ArgumentNullException("canvas");
            }
            Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate.BadgePaper badgeStyle = new Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate.BadgePaper();
            badgeStyle.Type = type;
            badgeStyle.Id = canvas.PaperId;
            // The canvas size is already in the paper's units, so it is only widened to decimal
            // and not converted.
            badgeStyle.Height = ((decimal)(canvas.Size.Height));
            badgeStyle.Width = ((decimal)(canvas.Size.Width));
            badgeStyle.BgImagePath = canvas.BackgroundImagePath;
            badgeStyle.AiFilePath = canvas.AiFilePath;
            badgeStyle.Layers = new System.Collections.Generic.List<Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate.BadgePaperDetail>();
            foreach (Velraren.OnsiteClient.BadgeDesigner.Layers.LayerBase layer in canvas.Layers)
            {
                badgeStyle.Layers.Add(Velraren.OnsiteClient.BadgeDesigner.Layers.CanvasConverter.ConvertToBadgePaperDetail(badgeStyle.Id, layer));
            }
            badgeStyle.IsShowBgImage = canvas.ShowBackgroundImage;
            return badgeStyle;
        }
        
        /// <summary>
        /// layer.Tag must be the BadgePaperDetail the layer was created from. The cast on Type
        /// throws for any other tag, and a null tag fails there too.
        /// </summary>
        internal static Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate.BadgePaperDetail ConvertToBadgePaperDetail(string paperId, Velraren.OnsiteClient.BadgeDesigner.Layers.LayerBase layer)
        {
            if ((layer == null))
            {
                throw new System.ArgumentNullException("layer");
            }
            Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate.BadgePaperDetail layerStyle = new Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate.BadgePaperDetail();
            layerStyle.Id = layer.DetailId;
            layerStyle.PaperId = paperId;
            layerStyle.Name = layer.Name;
            // Location is in pixels and converted to millimetres here. Size is only truncated to
            // int.
            layerStyle.Left = Velraren.OnsiteClient.AppInfrastructure.Utilities.UIHelper.PixelToMillimeters(layer.Location.X);
            layerStyle.Top = Velraren.OnsiteClient.AppInfrastructure.Utilities.UIHelper.PixelToMillimeters(layer.Location.Y);
            layerStyle.Width = ((int)(layer.Size.Width));
            layerStyle.Height = ((int)(layer.Size.Height));
            layerStyle.Type = ((Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate.BadgePaperDetail)(layer.Tag)).Type;
            // This is a separate if, not part of the else-if chain below, so a rotatable text, QR
            // or image layer records its rotation as well as its own fields.
            if ((layer is Velraren.OnsiteClient.BadgeDesigner.Layers.RotationRectangleLayer))
            {
                // A fractional angle is truncated, so 12.7 degrees is stored as 12. RotateCenter
                // is always written as 0.
                layerStyle.Rotate = ((int)(((Velraren.OnsiteClient.BadgeDesigner.Layers.RotationRectangleLayer)(layer)).RotationAngle));
                layerStyle.RotateCenter = 0;
            }
            if ((layer is Velraren.OnsiteClient.BadgeDesigner.Layers.TextLayer))
            {
                Velraren.OnsiteClient.BadgeDesigner.Layers.TextLayer textLayer = ((Velraren.OnsiteClient.BadgeDesigner.Layers.TextLayer)(layer));
                layerStyle.Text = textLayer.Text;
                // Same invariant-string form that ConvertFromBventField produces.
                layerStyle.Font = Velraren.OnsiteClient.BadgeDesigner.Layers.CanvasConverter.FontConverter.ConvertToInvariantString(textLayer.Font);
                layerStyle.FontColorArgb = textLayer.ForeColor.ToArgb();
                layerStyle.TextAlign = ((int)(textLayer.Alignment));
                layerStyle.IsAutoFontSize = textLayer.IsAutoFontSize;
                layerStyle.MinFontSize = textLayer.MinFontSize;
            }
            else if ((layer is Velraren.OnsiteClient.BadgeDesigner.Layers.QrCodeLayer))
            {
                Velraren.OnsiteClient.BadgeDesigner.Layers.QrCodeLayer qrCodeLayer = ((Velraren.OnsiteClient.BadgeDesigner.Layers.QrCodeLayer)(layer));
                layerStyle.EnableExtendUrl = qrCodeLayer.EnableExtendUrl;
                layerStyle.ExtendUrl = qrCodeLayer.ExtendUrl;
                // The QR content is saved in the shared Text column.
                layerStyle.Text = qrCodeLayer.QrCode;
            }
            else if ((layer is Velraren.OnsiteClient.BadgeDesigner.Layers.ImageLayer))
            {
                Velraren.OnsiteClient.BadgeDesigner.Layers.ImageLayer imageLayer = ((Velraren.OnsiteClient.BadgeDesigner.Layers.ImageLayer)(layer));
                layerStyle.ImagePath = imageLayer.ImageLocation;
            }
            return layerStyle;
        }
    }
}
