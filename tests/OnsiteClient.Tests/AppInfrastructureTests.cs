using System.Drawing;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Xunit;
using ZXing;

namespace OnsiteClient.Tests
{
    public class AppInfrastructureTests
    {
        [Fact]
        public void RuntimeSettings_saved_and_loaded_again_keeps_the_chosen_event()
        {
            var settings = RuntimeSettings.LoadCurrentSettings();
            settings.SelectedBvent = new Bvent { Id = "bvent-42" };
            settings.SelectedBventId = "bvent-42";
            settings.SaveCurrentSettings();

            var loaded = RuntimeSettings.LoadCurrentSettings();
            Assert.Equal("bvent-42", loaded.SelectedBventId);
            Assert.Equal("bvent-42", loaded.SelectedBvent.Id);
        }

        [Fact]
        public void QR_code_made_by_BarcodeHelper_decodes_back_to_its_text()
        {
            const string text = "CHECKIN:20261218-0042";
            using (Bitmap bitmap = BarcodeHelper.CreateQRCode(text, 300))
            {
                var result = new BarcodeReader().Decode(bitmap);
                Assert.Equal(text, result?.Text);
            }
        }
    }
}
