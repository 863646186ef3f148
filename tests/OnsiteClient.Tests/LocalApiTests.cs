/*
 * Starts the local Web API once for the whole class and calls it from outside the process. The
 * LocalApi fixture picks a free loopback port, starts the host there, and stores a signed-in local
 * user whose Id becomes Settings.ClientToken. It then registers the two client interfaces the
 * tests use against that host. Each test seeds the local repositories under fresh ids and goes
 * through a model or a raw HttpClient. The token and the selected event live in the shared
 * ClientRuntimes.Settings, so a test that sets SelectedBventId leaves it set for the tests that
 * run after it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
using Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using Velraren.OnsiteClient.LocalServices;
using Velraren.OnsiteClient.Model;
using Velraren.OnsiteClient.Model.WebApiClient;
using Velraren.OnsiteClient.Repository;
using WebApiClient;
using Xunit;

namespace OnsiteClient.Tests
{
    /// <summary>
    /// The local Web API started on a free 127.0.0.1 port, called through the models as the main app does
    /// (WebApiLocalGlobalFilter sends the signed-in local user and the selected event in the headers).
    /// </summary>
    public class LocalApiTests : IClassFixture<LocalApiTests.LocalApi>
    {
        /// <summary>
        /// The GUID has no dashes, so it is 32 hex digits. Each test's events, points, templates
        /// and attendees get ids of their own, and a list filtered by such an id holds only that
        /// test's rows.
        /// </summary>
        private static string NewId() => Guid.NewGuid().ToString("N");

        /// <summary>
        /// xUnit builds one instance for all tests of the class and hands it to the constructor, so
        /// the host is started once.
        /// </summary>
        public class LocalApi
        {
            public Uri Host { get; }

            public LocalApi()
            {
                // Port 0 makes the OS choose a free port; the listener is stopped right after
                // reading it so the local host can bind the same port.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                var port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                Host = new Uri($"http://127.0.0.1:{port}/");
                // The fixture's requests go to the address the host was started on, because Host
                // is that same string.
                LocalApiHost.Start(Host.ToString());

                // The Id is written into Settings.ClientToken below, so requests carrying the
                // token are signed in as this user. ClientId is this workstation's, which the
                // first test relies on when it sends a different one.
                var user = new LoginUser { Id = NewId(), UserId = NewId(), UserName = "tester", ClientId = WorkStationInfo.Current.ClientId, TokenExpiresTime = DateTime.Now.AddDays(1) };
                // The constructor cannot await, so it blocks until the user row exists, before the
                // token points at it.
                new LoginUserRepository().InsertAsync(user).Wait();
                // The order matters: settings are loaded first, and only then is their ClientToken
                // set to the stored user's Id.
                ClientRuntimes.LoadCurrentSettings();
                ClientRuntimes.Settings.ClientToken = user.Id;

                // 只注册这里用到的接口（其他测试类给设备接口注册了各自的地址）
                foreach (var type in new[] { typeof(IExtScreenTemplateClientApi), typeof(IDeliveryClientApi) })
                {
                    // The camel-case option is off, so property names go out as declared. In the
                    // date format, FFFFFFF drops trailing zero fractions and K appends the offset,
                    // or Z for UTC values.
                    HttpApi.Register(type.FullName, type).ConfigureHttpApiConfig(c =>
                    {
                        c.GlobalFilters.Add(new WebApiLocalGlobalFilter());
                        c.HttpHost = Host;
                        c.FormatOptions.UseCamelCase = false;
                        c.FormatOptions.DateTimeFormat = "yyyy'-'MM'-'dd'T'HH':'mm':'ss.FFFFFFFK";
                    });
                }
            }
        }

        private readonly LocalApi _api;

        public LocalApiTests(LocalApi api)
        {
            _api = api;
        }

        [Fact]
        public async Task Request_without_the_client_credentials_or_with_another_client_id_is_refused()
        {
            using (var client = new HttpClient())
            {
                // There is no Authorization header at all; the answer must be 401 carrying a
                // single Basic challenge.
                var response = await client.GetAsync(new Uri(_api.Host, "/api/screen/GetDiffExternalScreenCount?bventId=x&lastUpdateTime="));
                Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
                Assert.StartsWith("Basic", response.Headers.WwwAuthenticate.Single().ToString());

                // the signed-in user's token with a client id that is not the one it signed in from
                client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic",
                    Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(ClientRuntimes.Settings.ClientToken + ":other")));
                // The header is Basic base64 of "token:other". The user part is the valid token
                // and the password part is not this workstation's client id, so a token alone is
                // not enough.
                response = await client.GetAsync(new Uri(_api.Host, "/api/screen/GetDiffExternalScreenCount?bventId=x&lastUpdateTime="));
                Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
            }
        }

        [Fact]
        public async Task Screen_templates_of_an_event_are_listed_without_a_screen_type_and_one_is_fetched_by_id()
        {
            var bventId = NewId();
            var templateId = NewId();
            var template = new ScreenStyleTemplate { Id = templateId, BventId = bventId, Name = "欢迎屏", ScreenType = ScreenTypes.GeneralCheckin, Width = 1920, Height = 1080,
                CheckinSetting = new ScreenCheckinSetting { Id = NewId(), ScreenTemplateId = templateId } };
            // The template is saved straight into the local store, with its CheckinSetting
            // pointing back at the template's id.
            await new ExternalScreenRepository().BatchSaveAsync(new List<ScreenStyleTemplate> { template });
            var model = new ExtScreenTemplateModel();

            // The list is filtered by the new event only, with no screen type, so exactly the one
            // saved template is expected.
            var listed = await model.GetScreenStyleTemplatesAsync(bventId);
            Assert.Equal(new[] { templateId }, listed.Select(t => t.Id));

            var fetched = await model.GetScreenTemplateAsync(templateId);
            Assert.Equal("欢迎屏", fetched.Name);
        }

        [Fact]
        public async Task Search_only_scan_then_SingleCheckin_through_DeliveryModel_checks_in_at_the_selected_event()
        {
            var bventId = NewId();
            await new BventRepository().InsertAsync(new Bvent { Id = bventId });
            var point = new CheckinPoint
            {
                Id = NewId(), BventId = bventId, Name = "报到处", Type = CheckinPointTypes.Register, Status = "Enable", CheckinRangeType = CheckinRangeType.All
            };
            await new CheckinPointRepository().InsertRangeAsync(new List<CheckinPoint> { point });
            // The check-in code is "7" followed by the tick count from its seventh digit onward.
            // An 18-digit tick count gives a 13-character code, and two attendees created at
            // different ticks get different codes.
            var attendee = new Attendee
            {
                Id = NewId(), AttendeeId = NewId(), BventId = bventId, MainBventId = bventId, FullName = "李四",
                Status = RegStatus.Registered.Code, CheckinStatus = CheckinStatus.UnSignedIn.Code, CheckinCode = "7" + DateTime.Now.Ticks.ToString().Substring(6)
            };
            var attendees = new AttendeeRepository();
            await attendees.BatchSaveAttendeeAsync(bventId, new List<Attendee> { attendee }, false);
            // DeliveryModel's calls pass through WebApiLocalGlobalFilter, which sends the selected
            // event, so it is set before the model is used.
            ClientRuntimes.Settings.SelectedBventId = bventId;
            var model = new DeliveryModel();

            // The scan is marked SearchOnly; the ScanRecord the search returns supplies the Id
            // that SingleCheckin is given next.
            var found = await model.SearchCheckinAsync(new ScanRecord
            {
                BventId = bventId, CheckinPointId = point.Id, Direction = CheckinDirections.In, InputType = "扫码", FromType = "pc",
                DeviceId = "test", DeviceName = "test", ScanCode = attendee.CheckinCode, ScanTime = DateTime.Now, SearchOnly = true
            });
            Assert.Equal(attendee.AttendeeId, found.SearchResult.Single().AttendeeId);

            var result = await model.SingleCheckinAsync(new SingleCheckinCommand
            {
                CheckinPointId = point.Id, AttendeeId = attendee.AttendeeId, ScanRecordId = found.ScanRecord.Id, Direction = CheckinDirections.In, InputType = "搜索"
            });

            Assert.Equal(MatchStatus.Success, result.ScanRecord.MatchStatus);
            // The check-in record is read back from the local store rather than from the returned
            // result, so the assertions prove it was saved.
            var stored = await new CheckinRecordRepository(attendees, null, new CheckinPointRepository()).GetAsync(result.CheckinRecord.Id);
            Assert.Equal(attendee.AttendeeId, stored.AttendeeId);
            // The stored record must point at the scan record of the search, linking the two
            // calls.
            Assert.Equal(found.ScanRecord.Id, stored.ScanRecordId);
        }

        [Fact]
        public async Task Each_scan_sent_to_SearchCheckin_is_listed_in_the_scan_log()
        {
            var bventId = NewId();
            await new BventRepository().InsertAsync(new Bvent { Id = bventId });
            var point = new CheckinPoint { Id = NewId(), BventId = bventId, Name = "报到处", Type = CheckinPointTypes.Register, Status = "Enable", CheckinRangeType = CheckinRangeType.All };
            await new CheckinPointRepository().InsertRangeAsync(new List<CheckinPoint> { point });
            ClientRuntimes.Settings.SelectedBventId = bventId;
            var model = new DeliveryModel();

            // A code no attendee has still produces a scan record, and the call's
            // CheckinMatchStatus is kept for comparison with the log.
            var result = await model.SearchCheckinAsync(new ScanRecord
            {
                BventId = bventId, CheckinPointId = point.Id, Direction = CheckinDirections.In, InputType = "扫码", FromType = "pc",
                DeviceId = "test", DeviceName = "test", ScanCode = "no-such-code", ScanTime = DateTime.Now
            });

            // The log is asked for page 1 of 20, filtered by the new point, so Single holds only
            // if exactly this one scan was logged there.
            var log = (await model.SearchScanLogAsync(1, 20, new ScanLogQuery { CheckinPointId = point.Id })).List.Single();
            Assert.Equal("no-such-code", log.ScanCode);
            Assert.Equal(result.CheckinMatchStatus, log.MatchStatus);
        }
    }
}
