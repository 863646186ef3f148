using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using OnsiteClient.CloudPlatform;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.LocalServices;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient;
using Velraren.OnsiteClient.WinformApp;
using Xunit;

namespace OnsiteClient.Tests
{
    /// <summary>
    /// The main app's login: FrmLogin drives UserLoginPresenter through the local Web API (LocalApiSiteUri of the
    /// test's App.config) to the cloud platform stand-in holding the seeded account demo/demo123.
    /// </summary>
    public class LoginTests : IClassFixture<LoginTests.Cloud>
    {
        /// <summary>
        /// The stand-in runs in its own AppDomain: under Mono, System.Web's HttpUtility (the stand-in parses forms with
        /// it) swaps in the web configuration system, after which this domain's appSettings would read empty.
        /// </summary>
        public class Cloud : IDisposable
        {
            private static CloudServer _server;
            private readonly AppDomain _domain;

            public Cloud()
            {
                _domain = AppDomain.CreateDomain("cloud", null, AppDomain.CurrentDomain.SetupInformation);
                _domain.DoCallBack(StartServer);
                ClientRuntimes.LoadCurrentSettings();
                RemoteApiFactory.Initialize();
                LocalApiAtSiteUri.EnsureStarted();
            }

            private static void StartServer()
            {
                var dir = Path.Combine(Path.GetTempPath(), "login-test-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                _server = new CloudServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CloudPlatform.seed.json"), Path.Combine(dir, "state.json"), Path.Combine(dir, "files"));
                _server.Start(47831);
            }

            public void Dispose() => AppDomain.Unload(_domain);
        }

        /// <summary>Types the account into FrmLogin, clicks 登录 and pumps messages until the dialog closes or shows an error.</summary>
        private static (DialogResult result, string error) Login(string account, string password)
        {
            ClientRuntimes.Settings.ClientToken = "";
            using (var frm = new FrmLogin { EnableShadowStyle = false })
            {
                frm.Show();
                frm.Account = account;
                frm.Password = password;
                var button = (Button)frm.Controls["btnLogin"];
                var error = (Label)frm.Controls["lblError"];
                button.PerformClick();
                var until = DateTime.Now.AddSeconds(60);
                while (frm.DialogResult == DialogResult.None && !error.Visible && DateTime.Now < until)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                return (frm.DialogResult, error.Visible ? error.Text : null);
            }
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
    }
}
