// Tests of the main app's start: login through FrmLogin, then the event list and main window of FrmMain.
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.ExternalDevice;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.LocalServicesCore.Services;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.ResponseMessage;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Presenters.Monitors;
using Velraren.OnsiteClient.Repository;
using Velraren.OnsiteClient.WinformApp;
using Velraren.OnsiteClient.WinformApp.UserControls;
using WebApiClient;
using Xunit;

namespace OnsiteClient.Tests
{
    /// <summary>
    /// The main app's login: FrmLogin drives UserLoginPresenter through the local Web API (LocalApiSiteUri of the
    /// test's App.config) to the cloud platform stand-in holding the seeded account demo/demo123.
    /// </summary>
    [Collection("ModelContainer")]
    public class LoginTests : IDisposable
    {
        private const string SeededBventId = "3a0f0000-0000-4000-8000-0000000000b1";
        private readonly string _token;

        public LoginTests()
        {
            CloudAtSiteUri.EnsureStarted();
            RemoteApiFactory.Initialize();
            _token = ClientRuntimes.Settings.ClientToken;
            // as at a first start: no event chosen yet, so FrmMain opens on its event list
            ClientRuntimes.Settings.SelectedBventId = "";
            ClientRuntimes.Settings.SelectedBvent = null;
        }

        /// <summary>Also ends the device manager that FrmMain's OnLoad starts, which outlives this process otherwise.</summary>
        public void Dispose()
        {
            ExternalDeviceMonitor.Instance.StopExternalDeviceManager();
            ClientRuntimes.Settings.ClientToken = _token;
        }

        /// <summary>Runs the job on this thread with posted continuations coming back to it (PumpedContext).</summary>
        private static T Pumped<T>(Func<T> job)
        {
            var result = default(T);
            PumpedContext.Run(() => result = job());
            return result;
        }

        /// <summary>Types the account into FrmLogin, clicks 登录 and pumps messages until the dialog closes or shows an error.</summary>
        private static (DialogResult result, string error) Login(string account, string password)
        {
            ClientRuntimes.Settings.ClientToken = "";
            return Pumped(() =>
            {
                using (var frm = new FrmLogin { EnableShadowStyle = false })
                {
                    frm.Show();
                    frm.Account = account;
                    frm.Password = password;
                    var error = (Label)frm.Controls["lblError"];
                    ((Button)frm.Controls["btnLogin"]).PerformClick();
                    WinformAppDialogsTests.PumpUntil(() => frm.DialogResult != DialogResult.None || error.Visible, 60000);
                    return (frm.DialogResult, error.Visible ? error.Text : null);
                }
            });
        }

        /// <summary>Leaves the event as FrmMain's switch-out does: its data syncs stop.</summary>
        private static void LeaveSeededEvent()
        {
            CheckinStatisticsMonitor.Default.Stop();
            OutSidePrintTaskMonitor.Default.Stop();
            ModelContainer.GetComponent<IBventModel>().SwitchBventAsync(SeededBventId, "").Wait();
            ClientRuntimes.Settings.SelectedBventId = "";
            ClientRuntimes.Settings.SelectedBvent = null;
        }

        [Fact]
        public void Seeded_account_logs_in_and_the_token_is_saved()
        {
            var (result, error) = Login("demo", "demo123");

            Assert.True(error == null, error);
            Assert.Equal(DialogResult.OK, result);
            Assert.False(string.IsNullOrWhiteSpace(ClientRuntimes.Settings.ClientToken));
            Assert.Equal("demo", ClientRuntimes.Settings.CurrentLoginUser.AccountName);
        }

        [Fact]
        public void Wrong_password_shows_the_sign_in_error_and_saves_no_token()
        {
            var (result, error) = Login("demo", "wrong-password");

            Assert.NotEqual(DialogResult.OK, result);
            Assert.Equal("用户名或密码错误", error);
            Assert.True(string.IsNullOrWhiteSpace(ClientRuntimes.Settings.ClientToken));
        }

        /// <summary>
        /// After a restart the event entered before (RuntimeSettings) opens directly, while the account's new login holds
        /// none: FrmMain switches into it, and a check-in made then is pushed to the cloud stand-in by the event's sync timers.
        /// </summary>
        [Fact]
        public void A_remembered_event_opened_after_a_new_login_has_its_check_ins_pushed_by_the_sync_timers()
        {
            Assert.Equal(DialogResult.OK, Login("demo", "demo123").result);
            ClientRuntimes.Settings.SelectedBventId = SeededBventId;
            var opened = DateTime.Now;
            try
            {
                Pumped(() =>
                {
                    using (var frm = new FrmMain())
                    {
                        frm.Show();
                        // the switch stamps the visit once the syncs are started
                        Assert.True(WinformAppDialogsTests.PumpUntil(() => Task.Run(() => new BventRepository().GetAsync(SeededBventId)).Result?.LastVisitTime > opened, 60000), "the remembered event was not switched into");
                        return 0;
                    }
                });
                var records = new CheckinRecordRepository(new AttendeeRepository(), null, new CheckinPointRepository());
                var id = records.InsertAsync(new CheckinRecord
                {
                    BventId = SeededBventId, AttendeeId = "3a0f0000-0000-4000-8000-000000000501", CheckinPointId = "3a0f0000-0000-4000-8000-000000000401", NeedUpload = true
                }).Result;

                Assert.True(SpinWait.SpinUntil(() => !records.GetAsync(id).Result.NeedUpload, 30000), "the check-in was not pushed");
            }
            finally
            {
                LeaveSeededEvent();
            }
        }

        /// <summary>
        /// 验证码登录 through LoginUserService: the digits of the picture code (read from the stand-in's state file, as a
        /// person reads the picture) send a code to the seeded account's mobile; that code signs in once, then it is refused.
        /// </summary>
        [Fact]
        public async Task A_code_sent_to_the_seeded_mobile_signs_in_once()
        {
            var service = new LoginUserService(new LoginUserRepository());
            var picture = (await service.GeAuthCode()).ReturnObj;
            var text = (string)CloudAtSiteUri.State["imageCodes"].Single(c => (string)c["Id"] == picture.Ticket)["Text"];
            var request = new AuthCodeRequest { businessType = "VerificationCode", code = text, ticket = picture.Ticket, randStr = picture.RandStr };
            Assert.True((await service.SendVerificationCode(request, "13800000000", true)).ReturnObj);
            var code = (string)CloudAtSiteUri.State["loginCodes"].Last["Code"];

            Assert.False(string.IsNullOrEmpty(await service.LoginByCodeAsync("", "13800000000", code, "code-login-test", true)));
            var refused = await Assert.ThrowsAsync<HttpStatusFailureException>(() => service.LoginByCodeAsync("", "13800000000", code, "code-login-test", true));
            Assert.Equal("验证码错误", await new RemoteException(refused).GetRemoteException());
        }

        /// <summary>
        /// After the login FrmMain shows the event list; entering the seeded event switches into it (its data pulled from
        /// the cloud stand-in into the local store) and opens the main layout with the menu built for a planner.
        /// </summary>
        [Fact]
        public void Entering_the_seeded_event_from_the_main_windows_list_pulls_it_and_opens_the_menu()
        {
            Assert.Equal(DialogResult.OK, Login("demo", "demo123").result);
            var entered = DateTime.Now.AddSeconds(-1);
            try
            {
                Pumped(() =>
                {
                    using (var frm = new FrmMain())
                    {
                        frm.Show();
                        var list = frm.Controls.OfType<UcEventList>().Single();
                        var bvents = (ListView)list.Controls["listBvents"];
                        Assert.True(WinformAppDialogsTests.PumpUntil(() => bvents.Items.Count > 0, 30000), "the event list stayed empty");
                        bvents.Items.Cast<ListViewItem>().Single(i => i.Text == "2025 演示大会").Selected = true;
                        ((Button)list.Controls["btnEnter"]).PerformClick();

                        var layout = frm.Controls.Find("tableLayoutPanelAll", true).Single();
                        Assert.True(WinformAppDialogsTests.PumpUntil(() => layout.Visible && frm.Controls.OfType<UcEventList>().IsEmpty(), 60000), "the main layout did not open");
                        var menuItems = frm.Controls.Find("ucMenu", true).Single().Controls.Find("flowLayoutPanel", true).Single().Controls.OfType<UcMenuItem>().ToList();
                        Assert.Contains(menuItems, m => m.Visible && m.IsSelected && m.LinkControl != null);
                        return 0;
                    }
                });

                Assert.Equal(SeededBventId, ClientRuntimes.Settings.SelectedBventId);
                Assert.Equal("2025 演示大会", ClientRuntimes.Settings.SelectedBvent.Title);
                Assert.True(new BventRepository().GetAsync(SeededBventId).Result.LastVisitTime > entered);
                Assert.Contains(new CheckinPointRepository().GetAllCheckinPointsAsync(SeededBventId).Result, p => p.Name == "主入口签到");
            }
            finally
            {
                LeaveSeededEvent();
            }
        }
    }
}
