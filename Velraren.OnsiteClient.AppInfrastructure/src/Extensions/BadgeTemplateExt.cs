/*
 * Renders a badge template's front paper to a bitmap through the painter stored in CanvasPainter,
 * and resolves the local paths of design and cover images for each event. It also works out which
 * images still need downloading and detects code layers. Painting is delegated, so CanvasPainter
 * must be set before PrintCanvasToGraphics or GetDesignCoverImage is called. Layers are gathered
 * from all papers, and null paper or layer lists are treated as empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Velraren.OnsiteClient.AppInfrastructure.BventImages;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;

namespace Velraren.OnsiteClient.AppInfrastructure.Extensions
{
    /// <summary>
    /// 胸卡模板扩展
    /// </summary>
    public static class BadgeTemplateExt
    {
        /// <summary>
        /// 纸张的绘制者(胸卡设计器提供，程序启动时设置)
        /// </summary>
        public static IBadgeCanvasPainter CanvasPainter { get; set; }

        /// <summary>
        /// 将纸张绘制到打印的画布：参会人的字段值、二维码(一证一码时为证件号)，偏移量为毫米
        /// </summary>
        public static void PrintCanvasToGraphics(this BadgePaper paper, Graphics g, bool disableEvent, string certificateNo, bool active, Attendee attendee, double offsetX, double offsetY)
        {
            // If no painter has been set, this throws a NullReferenceException.
            CanvasPainter.PrintCanvasToGraphics(paper, g, disableEvent, certificateNo, active, attendee, offsetX, offsetY);
        }

        /// <summary>
        /// 由正面生成封面图片，save 为 true 时保存到封面图片的本地文件
        /// </summary>
        public static Image GetDesignCoverImage(this BadgeTemplate design, bool save)
        {
            var paper = design.FrontStyle;
            if (paper == null)
            {
                return null;
            }
            // The bitmap size comes from the paper's width and height in millimetres, converted to
            // pixels by UIHelper.MillimetersToPixel.
            var image = new Bitmap(UIHelper.MillimetersToPixel((double)paper.Width), UIHelper.MillimetersToPixel((double)paper.Height));
            using (var g = Graphics.FromImage(image))
            {
                // The background is cleared to white first. The paper is then painted with events
                // disabled, no certificate number, inactive, no attendee and zero offset, so the
                // design content is drawn as it is.
                g.Clear(Color.White);
                paper.PrintCanvasToGraphics(g, true, "", false, null, 0, 0);
            }
            // File.Create overwrites any existing cover file. The bitmap is returned undisposed,
            // so the caller owns it.
            if (save)
            {
                // 经托管的文件流保存(Mono 下路径中的反斜杠由 MONO_IOMAP 处理)
                using (var stream = File.Create(design.GetDesignCoverImageFilePath()))
                {
                    image.Save(stream, ImageFormat.Png);
                }
            }
            return image;
        }

        /// <summary>
        /// 胸卡设计图片(背景图、自定义图片)的本地路径
        /// </summary>
        public static string GetDesignImage(string bventId, string imagePath)
        {
            return BventImageVisitorFactory.GetEventImageVisitor(bventId).GetFullPath(EventImageType.CardDesign, imagePath);
        }

        /// <summary>
        /// 正面背景图的本地路径
        /// </summary>
        public static string GetDesignCoverBackgroundImagePath(this BadgeTemplate design)
        {
            // When there is no front paper, a null image path is passed on to the visitor.
            return GetDesignImage(design.BventId, design.FrontStyle?.BgImagePath);
        }

        /// <summary>
        /// 纸张背景图的本地路径
        /// </summary>
        public static string GetCanvasCoverBackgourndImagePath(this BadgePaper paper)
        {
            return GetDesignImage(paper.BventId, paper.BgImagePath);
        }

        /// <summary>
        /// 正面有背景图，且正面或背面的背景图本地还没有
        /// </summary>
        public static bool IsNeedDownloadCoverBackgroundImage(this BadgeTemplate design)
        {
            // With no front background, nothing is reported as needing download, even if the side
            // paper has one.
            if (string.IsNullOrWhiteSpace(design.FrontStyle?.BgImagePath))
            {
                return false;
            }
            // Otherwise this is true when the front file is missing, or when the side paper has a
            // background whose file is missing.
            return !File.Exists(design.GetDesignCoverBackgroundImagePath())
                   || (!string.IsNullOrWhiteSpace(design.SideStyle?.BgImagePath) && !File.Exists(design.SideStyle.GetCanvasCoverBackgourndImagePath()));
        }

        /// <summary>
        /// 本地还没有的自定义图片图层(内置图片除外)
        /// </summary>
        public static List<BadgePaperDetail> GetDesignNeedDownloadImageLayers(this BadgeTemplate design)
        {
            // Layers are excluded if they have no image path, use a built-in image, or have an
            // image file already on disk.
            return GetLayers(design)
                .Where(t => !string.IsNullOrWhiteSpace(t.ImagePath) && !t.ImagePath.IsBuiltinImage()
                            && !File.Exists(GetDesignImage(design.BventId, t.ImagePath)))
                .ToList();
        }

        /// <summary>
        /// 封面图片的本地文件路径
        /// </summary>
        public static string GetDesignCoverImageFilePath(this BadgeTemplate design)
        {
            // The cover file is named after the template Id with a ".png" extension.
            return BventImageVisitorFactory.GetEventImageVisitor(design.BventId).GetFullPath(EventImageType.CardDesignCover, design.Id + ".png");
        }

        /// <summary>
        /// 是否包含二维码图层
        /// </summary>
        public static bool HasCode(this BadgeTemplate design)
        {
            // A layer counts when its Name equals the code-image field's FieldName.
            return GetLayers(design).Any(t => t.Name == BventField.CodeImageField.FieldName);
        }

        /// <summary>
        /// 是否包含条形码图层
        /// </summary>
        public static bool HasBarCode(this BadgeTemplate design)
        {
            return GetLayers(design).Any(t => t.Name == BventField.BarCodeImageField.FieldName);
        }

        /// <summary>
        /// 毫米数转为画布的尺寸
        /// </summary>
        public static int CovertMillimetersToGraphicsSize(this Graphics g, bool horizontal, double mm)
        {
            // The horizontal DPI is used for widths and the vertical DPI for heights, because the
            // two can differ.
            return UIHelper.MillimetersToPixel(mm, horizontal ? g.DpiX : g.DpiY);
        }

        /// <summary>
        /// 图层保存的文字对齐方式(ContentAlignment的整数值)
        /// </summary>
        public static ContentAlignment GetContentAlignment(this BadgePaperDetail layer)
        {
            // The stored integer is cast without validation, so an unknown number becomes an
            // undefined ContentAlignment value.
            return (ContentAlignment)layer.TextAlign;
        }

        private static IEnumerable<BadgePaperDetail> GetLayers(BadgeTemplate design)
        {
            // All layers of all papers are gathered in order; null lists contribute nothing.
            return (design.Papers ?? new List<BadgePaper>()).SelectMany(p => p.Layers ?? new List<BadgePaperDetail>());
        }
    }
}
