/*
 * Checks three parts of the client infrastructure. Runtime settings written by SaveCurrentSettings
 * are read back by LoadCurrentSettings with the chosen event. A QR bitmap drawn by BarcodeHelper
 * decodes to its text with ZXing.Net's BarcodeReader. A check-in display layout built from event
 * fields keeps each field's editable flag when a check-in point turns it back into field lists.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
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
            // Both the event object and its id are set, and each is asserted separately after the
            // reload.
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
                // The ?. turns an undecodable bitmap into null, so the test fails on the equality
                // check instead of throwing.
                Assert.Equal(text, result?.Text);
            }
        }

        [Fact]
        public void Check_in_display_fields_saved_for_a_point_come_back_with_their_editable_flag()
        {
            var display = new List<BventField>
            {
                new BventField { FieldName = "StringField1", AllowEdit = true },
                new BventField { FieldName = "StringField2" }
            }.GetCheckinDisplayInfo(null);
            // Only the left column's layout goes to the point. The fields given below carry no
            // AllowEdit, so a True in the result can only come from the saved layout.
            var point = new CheckinPoint { LeftCheckinDisplay = display.LeftCheckinDisplay };

            var fields = point.GetExhibitorCheckinDisplayFields(new List<BventField>
            {
                new BventField { FieldName = "StringField1" },
                new BventField { FieldName = "StringField2" }
            });

            Assert.Equal(new[] { "StringField1:True", "StringField2:False" }, fields.LeftDisplayFields.Select(f => f.FieldName + ":" + f.AllowEdit));
        }
    }
}
