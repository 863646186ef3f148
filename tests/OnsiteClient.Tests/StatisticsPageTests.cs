using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using NPOI.XSSF.UserModel;
using OnsiteClient.CloudPlatform;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using Velraren.OnsiteClient.Entity.Statistics;
using Velraren.OnsiteClient.LocalServices;
using Velraren.OnsiteClient.LocalServicesCore.DataSync.Push;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.Filters;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
using Velraren.OnsiteClient.Model;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Model.WebApiClient;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Repository;
using Velraren.OnsiteClient.WinformApp.UserControls.Statistics;
using WebApiClient;
using Xunit;

namespace OnsiteClient.Tests
{
    /// <summary>
    /// The attendee statistics page (UcCheckinRecordStatisticsView over AttendeeStatisticsPersenter) against the local
    /// Web API and the cloud platform stand-in: the totals come from the platform (records pushed to it), the
    /// per-check-in-point counts from the local check-in records.
    /// </summary>
    public class StatisticsPageTests : IClassFixture<StatisticsPageTests.Servers>
    {
        private static string NewId() => Guid.NewGuid().ToString("N");

        public class Servers : IDisposable
        {
            private static CloudServer _server;
            private readonly AppDomain _domain;

            public Servers()
            {
                // the stand-in in its own AppDomain, as LoginTests does (System.Web's HttpUtility under Mono)
                // on free ports (other runs may hold App.config's): the remote APIs the page's path calls are pointed at it
                var cloud = FreeHost();
                _domain = AppDomain.CreateDomain("cloud-statistics", null, AppDomain.CurrentDomain.SetupInformation);
                _domain.SetData("port", cloud.Port);
                _domain.DoCallBack(StartServer);
                ClientRuntimes.LoadCurrentSettings();
                RemoteApiFactory.Initialize();
                foreach (var type in new[] { typeof(IBventStatisticsProxyApi), typeof(IDeliveryProxyApi) })
                {
                    HttpApi.Register(type.FullName, type).ConfigureHttpApiConfig(c =>
                    {
                        c.GlobalFilters.Add(new WebApiRemoteGlobalFilter());
                        c.HttpHost = cloud;
                        c.FormatOptions.DateTimeFormat = "yyyy'-'MM'-'dd'T'HH':'mm':'ss.FFFFFFFK";
                    });
                }

                var host = FreeHost();
                LocalApiHost.Start(host.ToString());

                var user = new LoginUser { Id = NewId(), UserId = NewId(), UserName = "tester", TokenExpiresTime = DateTime.Now.AddDays(1) };
                new LoginUserRepository().InsertAsync(user).Wait();
                ClientRuntimes.Settings.ClientToken = user.Id;

                // ModelContainer registers every local client API at LocalApiSiteUri; point them at this host instead
                ModelContainer.GetComponent<IAttendeeStatisticsModel>();
                foreach (var type in typeof(ILocalClientApi).Assembly.GetTypes().Where(t => t.IsInterface && typeof(ILocalClientApi).IsAssignableFrom(t)))
                {
                    HttpApi.Register(type.FullName, type).ConfigureHttpApiConfig(c =>
                    {
                        c.GlobalFilters.Add(new WebApiLocalGlobalFilter());
                        c.HttpHost = host;
                        c.FormatOptions.UseCamelCase = false;
                        c.FormatOptions.DateTimeFormat = "yyyy'-'MM'-'dd'T'HH':'mm':'ss.FFFFFFFK";
                    });
                }
            }

            private static Uri FreeHost()
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                var host = new Uri($"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/");
                probe.Stop();
                return host;
            }

            private static void StartServer()
            {
                var dir = Path.Combine(Path.GetTempPath(), "statistics-test-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                File.WriteAllText(Path.Combine(dir, "seed.json"), "{}");
                _server = new CloudServer(Path.Combine(dir, "seed.json"), Path.Combine(dir, "state.json"), Path.Combine(dir, "files"));
                _server.Start((int)AppDomain.CurrentDomain.GetData("port"));
            }

            public void Dispose() => AppDomain.Unload(_domain);
        }

        public StatisticsPageTests(Servers servers)
        {
        }

        /// <summary>An event with one registration point and one registered attendee who has not checked in.</summary>
        private static async Task<(string bventId, CheckinPoint point, Attendee attendee)> SeedAsync()
        {
            var bventId = NewId();
            await new BventRepository().InsertAsync(new Bvent { Id = bventId });
            var point = new CheckinPoint
            {
                Id = NewId(), BventId = bventId, Name = "报到处", Type = CheckinPointTypes.Register, Status = "Enable", CheckinRangeType = CheckinRangeType.All
            };
            await new CheckinPointRepository().InsertRangeAsync(new List<CheckinPoint> { point });
            var attendee = new Attendee
            {
                Id = NewId(), AttendeeId = NewId(), BventId = bventId, MainBventId = bventId, FullName = "王五",
                Status = RegStatus.Registered.Code, CheckinStatus = CheckinStatus.UnSignedIn.Code, CheckinCode = "6" + DateTime.Now.Ticks.ToString().Substring(6)
            };
            await new AttendeeRepository().BatchSaveAttendeeAsync(bventId, new List<Attendee> { attendee }, false);
            ClientRuntimes.Settings.SelectedBventId = bventId;
            return (bventId, point, attendee);
        }

        /// <summary>Pumps messages until the view holds statistics other than <paramref name="previous"/>.</summary>
        private static void WaitForStatistics(UcCheckinRecordStatisticsView view, AttendeeStatistics previous)
        {
            var until = DateTime.Now.AddSeconds(60);
            while ((view.DataContext == null || view.DataContext == previous) && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(view.DataContext != null && view.DataContext != previous, "the statistics did not load");
        }

        private static T Run<T>(Func<Task<T>> work) => Task.Run(work).GetAwaiter().GetResult();

        private static T Find<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true).Single();

        [Fact]
        public void A_pushed_check_in_raises_the_checked_in_total_and_its_points_count_by_one()
        {
            var (bventId, point, attendee) = Run(SeedAsync);
            using (var form = new Form())
            {
                var view = new UcCheckinRecordStatisticsView { Dock = DockStyle.Fill };
                form.Controls.Add(view);
                form.Show();
                WaitForStatistics(view, null);
                var before = long.Parse(Find<Label>(view, "lblCheckinCount").Text);

                // the check-in flow: scan (search only), then check in the attendee found; then the data sync pushes the
                // new check-in record to the platform (off the UI thread: the form's synchronization context is not pumped here)
                Run(async () =>
                {
                    var model = new DeliveryModel();
                    var found = await model.SearchCheckinAsync(new ScanRecord
                    {
                        BventId = bventId, CheckinPointId = point.Id, Direction = CheckinDirections.In, InputType = "扫码", FromType = "pc",
                        DeviceId = "test", DeviceName = "test", ScanCode = attendee.CheckinCode, ScanTime = DateTime.Now, SearchOnly = true
                    });
                    await model.SingleCheckinAsync(new SingleCheckinCommand
                    {
                        CheckinPointId = point.Id, AttendeeId = attendee.AttendeeId, ScanRecordId = found.ScanRecord.Id, Direction = CheckinDirections.In, InputType = "搜索"
                    });
                    var attendees = new AttendeeRepository();
                    return await new CheckinRecordPush(new CheckinRecordRepository(attendees, null, new CheckinPointRepository()), new AttendeeAddLogRepository()).PushAsync(bventId);
                });

                var shown = view.DataContext;
                view.RefreshView();
                WaitForStatistics(view, shown);

                Assert.Equal(before + 1, long.Parse(Find<Label>(view, "lblCheckinCount").Text));
                var row = Find<DataGridView>(view, "dgvCheckinPointStatics").Rows.Cast<DataGridViewRow>().Single(r => ((CheckinStatistics)r.Tag).CheckinPointId == point.Id);
                Assert.Equal("1", Convert.ToString(row.Cells[1].Value));
            }
        }

        [Fact]
        public void Export_of_the_check_in_point_statistics_writes_an_xlsx_holding_the_listed_rows()
        {
            Run(SeedAsync);
            using (var form = new Form())
            {
                var view = new UcCheckinRecordStatisticsView { Dock = DockStyle.Fill };
                form.Controls.Add(view);
                form.Show();
                WaitForStatistics(view, null);
                var listed = Find<DataGridView>(view, "dgvCheckinPointStatics").Rows.Cast<DataGridViewRow>()
                    .Select(r => new[] { Convert.ToString(r.Cells[0].Value), Convert.ToString(r.Cells[1].Value) }).ToList();
                Assert.NotEmpty(listed);
                var file = Path.Combine(Path.GetTempPath(), "checkin-stats-" + NewId() + ".xlsx");

                Assert.True(new AttendeeStatisticsPersenter(view).ExportCheckinStats(file));

                using (var stream = File.OpenRead(file))
                {
                    var sheet = new XSSFWorkbook(stream).GetSheetAt(0);
                    var rows = Enumerable.Range(1, sheet.LastRowNum)
                        .Select(i => new[] { sheet.GetRow(i).GetCell(0).StringCellValue, sheet.GetRow(i).GetCell(1).StringCellValue }).ToList();
                    Assert.Equal(listed, rows);
                }
            }
        }
    }
}
