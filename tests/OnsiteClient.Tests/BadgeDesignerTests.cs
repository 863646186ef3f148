/*
 * Builds a badge canvas with a name text layer and a check-in code QR layer, then saves it as a
 * BadgeTemplate. The template is round-tripped through Newtonsoft JSON. The read-back front paper
 * is printed onto a white bitmap sized from millimetres, so that ZXing.Net can decode the QR it
 * carries. The constructor runs before each test and sets BadgeTemplateExt.CanvasPainter, which
 * printing the paper relies on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Newtonsoft.Json;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.BadgeDesigner.Layers;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Xunit;
using ZXing;

namespace OnsiteClient.Tests
{
    public class BadgeDesignerTests
    {
        public BadgeDesignerTests()
        {
            // 与主程序启动时相同：胸卡设计器提供纸张的绘制
            BadgeTemplateExt.CanvasPainter = new BadgeCanvasPainter();
        }

        [Fact]
        public void TemplateSavedFromDesignerLayers_ReadsBackAndPrintsAttendeeQrCode()
        {
            var attendee = new Attendee { CheckinCode = "A20261218001", FullName = "张三" };
            var textDetail = CanvasConverter.ConvertFromBventField(new BventField { FieldName = nameof(Attendee.FullName), DisplayName = "姓名" });
            textDetail.Left = 5; textDetail.Top = 5; textDetail.Width = 80; textDetail.Height = 10;
            // CodeImageField is the field that is drawn as the QR image.
            var qrDetail = CanvasConverter.ConvertFromBventField(BventField.CodeImageField);
            qrDetail.Left = 20; qrDetail.Top = 40; qrDetail.Width = 50; qrDetail.Height = 50;
            var canvas = new Canvas("paper1", new Size(90, 120), new List<LayerBase>
            {
                LayerFactory.CreateLayer("paper1", "text1", textDetail),
                LayerFactory.CreateLayer("paper1", "qr1", qrDetail)
            });

            // 保存：画布 -> 正面纸张(含图层) -> 模板 JSON；读回：JSON -> 模板(图层不因 FrontStyle 而重复)
            var template = new BadgeTemplate { Papers = new List<BadgePaper> { CanvasConverter.ConvertToBadgeStyle(canvas, BadgePaperTypes.Front) } };
            var readBack = JsonConvert.DeserializeObject<BadgeTemplate>(JsonConvert.SerializeObject(template));

            Assert.Equal(2, readBack.FrontStyle.Layers.Count);
            // With an empty certificate number and active false, the QR must carry the attendee's
            // CheckinCode.
            Assert.Equal(attendee.CheckinCode, PrintAndDecode(readBack.FrontStyle, attendee, "", false));
            // 一证一码：二维码为 AcCode + 证件号(签到时按长度 38 识别)
            var certificateNo = Guid.NewGuid().ToString("N");
            Assert.Equal("AcCode" + certificateNo, PrintAndDecode(readBack.FrontStyle, attendee, certificateNo, true));
        }

        private static string PrintAndDecode(BadgePaper paper, Attendee attendee, string certificateNo, bool active)
        {
            // The bitmap matches the 90 by 120 mm canvas, converted to pixels.
            using (var bitmap = new Bitmap(UIHelper.MillimetersToPixel(90), UIHelper.MillimetersToPixel(120)))
            {
                using (var g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    paper.PrintCanvasToGraphics(g, disableEvent: true, certificateNo, active, attendee, 0, 0);
                }
                // The ?. turns an undecodable image into null, which fails the equality assert
                // instead of throwing.
                return new BarcodeReader().Decode(bitmap)?.Text;
            }
        }
    }
}
