// Tests of the clerk's path: a clerk account (# and the account of the cloud's check-in clerk) signs in
// through FrmLogin, the clerk's own details go through FrmClerkInfo into the settings that FrmUserInfoClerk shows, and the
// main window's menu, built for a clerk, is built whole again for a planner.
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.WinformApp;
using Velraren.OnsiteClient.WinformApp.UserControls;
using Xunit;

namespace OnsiteClient.Tests
{
    [Collection("ModelContainer")]
    public class ClerkTests
    {
        private const string SeededBventId = "3a0f0000-0000-4000-8000-0000000000b1";
        private const string SeededPointId = "3a0f0000-0000-4000-8000-000000000401";

        /// <summary>
        /// The seeded clerk #clerk/clerk123 signs in as a clerk of the seeded event and its check-in point, whose
        /// point the clerk's check-in point list (the main window's first page for a clerk) offers; the details the
        /// clerk enters in FrmClerkInfo are saved and shown by FrmUserInfoClerk. The saved settings are put back after.
        /// </summary>
        [Fact]
        public void A_clerk_signs_in_to_its_check_in_point_and_its_details_are_kept()
        {
            CloudAtSiteUri.EnsureStarted();
            RemoteApiFactory.Initialize();
            LocalApiAtSiteUri.EnsureStarted();
            ClientRuntimes.SaveCurrentSettings();
            var saved = File.ReadAllText(RuntimeSettings.SettingsFilePath);
            try
            {
                ClientRuntimes.Settings.ClientToken = "";
                PumpedContext.Run(() =>
                {
                    using (var frm = new FrmLogin { EnableShadowStyle = false })
                    {
                        frm.Show();
                        frm.Account = "#clerk";
                        frm.Password = "clerk123";
                        var error = (Label)frm.Controls["lblError"];
                        ((Button)frm.Controls["btnLogin"]).PerformClick();
                        WinformAppDialogsTests.PumpUntil(() => frm.DialogResult == DialogResult.OK || error.Visible, 60000);
                        Assert.True(frm.DialogResult == DialogResult.OK, error.Text);
                    }
                });
                Assert.True(ClientRuntimes.IsClerk());
                Assert.Equal(SeededBventId, ClientRuntimes.Settings.SelectedBventId);
                Assert.Equal(SeededPointId, ClientRuntimes.Settings.CurrentLoginUser.CheckinPointId);
                var points = Task.Run(() => ModelContainer.GetComponent<ICheckinPointModel>()
                    .GetPaginatedClerkCheckinPointsAsync(1, 20, SeededBventId, SeededPointId)).Result;
                Assert.Contains(points.List, p => p.Name == "主入口签到");

                using (var frm = new FrmClerkInfo { EnableShadowStyle = false })
                {
                    frm.Show();
                    frm.Controls.Find("txtName", true).Single().Text = "王五";
                    frm.Controls.Find("txtMobile", true).Single().Text = "13900000009";
                    WinformAppDialogsTests.Click(frm, "btnEnter_Click");
                    Assert.Equal(DialogResult.OK, frm.DialogResult);
                }
                Assert.Equal("王五", RuntimeSettings.LoadCurrentSettings().CurrentClerkUser.Name);
                using (var frm = new FrmUserInfoClerk { EnableShadowStyle = false })
                {
                    frm.Show();
                    Assert.Contains("王五  13900000009", frm.Controls.Find("lblOrg", true).Single().Text);
                }
            }
            finally
            {
                File.WriteAllText(RuntimeSettings.SettingsFilePath, saved);
                ClientRuntimes.LoadCurrentSettings();
            }
        }

        /// <summary>
        /// The main window keeps its menu across a re-login: built for a clerk and then for a planner, it shows again
        /// the items that the clerk's menu hid.
        /// </summary>
        [Fact]
        public void The_menu_built_for_a_planner_after_a_clerk_shows_the_items_the_clerk_had_hidden()
        {
            using (var frm = new Form())
            {
                var menu = new UcMenu { Dock = DockStyle.Fill };
                frm.Controls.Add(menu);
                frm.Show();
                var items = new[] { "ucMenuItemAttendee", "ucMenuItemRecord", "ucMenuItemDesign", "ucMenuItemStatistics" }
                    .Select(name => WinformAppDialogsTests.Field<Control>(menu, name)).ToList();
                menu.ResetMenuItems(true, "");
                Assert.DoesNotContain(items, i => i.Visible);

                menu.ResetMenuItems(false, "");
                Assert.All(items, i => Assert.True(i.Visible, i.Name));
            }
        }
    }
}
