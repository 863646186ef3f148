using System.Collections.Generic;
using System.Drawing;
using Newtonsoft.Json;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.BadgeDesigner.Layers;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Xunit;
using ZXing;

namespace OnsiteClient.Tests
{
    public class BadgeDesignerTests
    {
        [Fact]
        public void TemplateSavedFromDesignerLayers_ReadsBackAndRendersDecodableQrCode()
        {
            const string attendeeCode = "A20261218001";
            var textDetail = CanvasConverter.ConvertFromBventField(BventField.CustomTextField);
            textDetail.Text = "张三";
            textDetail.Left = 5; textDetail.Top = 5; textDetail.Width = 80; textDetail.Height = 10;
            var qrDetail = CanvasConverter.ConvertFromBventField(BventField.CodeImageField);
            qrDetail.Text = attendeeCode;
            qrDetail.Left = 20; qrDetail.Top = 40; qrDetail.Width = 50; qrDetail.Height = 50;
            var canvas = new Canvas("paper1", new Size(90, 120), new List<LayerBase>
            {
                LayerFactory.CreateLayer("paper1", "text1", textDetail),
                LayerFactory.CreateLayer("paper1", "qr1", qrDetail)
            });

            // 保存：画布 -> 正面纸张(含图层) JSON；读回：JSON -> 纸张 -> 画布
            var saved = JsonConvert.SerializeObject(CanvasConverter.ConvertToBadgeStyle(canvas, BadgePaperTypes.Front));
            var readBack = CanvasConverter.ConvertFromBadgeStyle(JsonConvert.DeserializeObject<BadgePaper>(saved));

            Assert.Equal(2, readBack.Layers.Length);
            Assert.IsType<QrCodeLayer>(readBack.Layers[1]);
            using (var bitmap = new Bitmap(UIHelper.MillimetersToPixel(90), UIHelper.MillimetersToPixel(120)))
            {
                using (var g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    foreach (var layer in readBack.Layers)
                    {
                        layer.Paint(g);
                    }
                }
                var result = new BarcodeReader().Decode(bitmap);
                Assert.NotNull(result);
                Assert.Equal(attendeeCode, result.Text);
            }
        }
    }
}
