/*
 * Starts the cloud server the tests share and tests the local services, wired by Autofac, against
 * it. CloudAtSiteUri starts CloudServer once per process in a separate AppDomain;
 * SeededCloudFixture and other test classes call its EnsureStarted and then
 * RemoteApiFactory.Initialize. EventSyncTests builds a fresh container for each test from the
 * repository and service assemblies. It refreshes the seeded event into the local store and checks
 * check-in, cancellation, and how Stop behaves on a BaseIntervalDataSync that is running.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using Newtonsoft.Json.Linq;
using OnsiteClient.CloudPlatform;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.LocalServicesCore.DataSync;
using Velraren.OnsiteClient.LocalServicesCore.Interfaces;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient;
using Velraren.OnsiteClient.Repository;
using Velraren.OnsiteClient.Repository.Interfaces;
using Xunit;

namespace OnsiteClient.Tests
{
    // The classes that start the cloud stand-in on the App.config port run one after another, apart from the parallel ones.
    [CollectionDefinition("CloudPlatformPort", DisableParallelization = true)]
    public class CloudPlatformPortCollection
    {
    }

    // The classes that use the cloud stand-in share one, started once for the test process on the App.config
    // port: a listener started again at once on the same port can find it still held (TIME_WAIT under Mono).
    public sealed class SeededCloudFixture
    {
        /// <summary>
        /// The same port as CloudAtSiteUri, exposed to the fixture's users.
        /// </summary>
        public const int Port = CloudAtSiteUri.Port;

        /// <summary>
        /// xUnit creates this once per class that asks for the fixture. Because of the Lazy, the
        /// server itself still starts only once per process.
        /// </summary>
        public SeededCloudFixture()
        {
            CloudAtSiteUri.EnsureStarted();
            RemoteApiFactory.Initialize();
        }
    }

    /// <summary>
    /// The cloud stand-in with the seed file, in its own AppDomain: under Mono, System.Web's HttpUtility (the
    /// stand-in parses forms with it) swaps in the web configuration system, after which the domain's
    /// appSettings read empty.
    /// </summary>
    public static class CloudAtSiteUri
    {
        /// <summary>
        /// The tests' App.config must name this same port.
        /// </summary>
        public const int Port = 47831;
        /// <summary>
        /// Static fields are per AppDomain. This one is set inside the "cloud" domain by
        /// StartServer and keeps the server referenced there, while in the test domain it stays
        /// null.
        /// </summary>
        private static CloudServer _server;

        /// <summary>
        /// Lazy's default thread-safe mode means that concurrent first callers still create only
        /// one domain and one server.
        /// </summary>
        private static readonly Lazy<AppDomain> Domain = new Lazy<AppDomain>(() =>
        {
            // Copies the current setup information, so the new domain has the same base directory
            // and configuration file.
            var domain = AppDomain.CreateDomain("cloud", null, AppDomain.CurrentDomain.SetupInformation);
            // DoCallBack runs the static StartServer inside the new domain.
            domain.DoCallBack(StartServer);
            return domain;
        });

        private static void StartServer()
        {
            // A new temp directory per process means the server starts from the seed file with
            // empty state and files.
            var dir = Path.Combine(Path.GetTempPath(), "cloud-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The state path is stored as domain data. State reads it from the test domain through
            // GetData.
            AppDomain.CurrentDomain.SetData("state", Path.Combine(dir, "state.json"));
            _server = new CloudServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CloudPlatform.seed.json"),
                Path.Combine(dir, "state.json"), Path.Combine(dir, "files"));
            _server.Start(Port);
        }

        public static void EnsureStarted()
        {
            // Reading Value forces the Lazy to create the domain and start the server.
            _ = Domain.Value;
        }

        /// <summary>Starts the network monitor and waits (up to 15 s) until it reaches the stand-in, as the data syncs need.</summary>
        public static void AwaitConnected()
        {
            NetConnectionMonitor.Instance.Start();
            var clock = Stopwatch.StartNew();
            while (!NetConnectionMonitor.Instance.IsConnectedToInternet && clock.Elapsed < TimeSpan.FromSeconds(15)) Thread.Sleep(200);
        }

        /// <summary>The stand-in's state file: what clients pushed and what it issued (picture codes, codes it sent).</summary>
        public static JObject State => JObject.Parse(File.ReadAllText((string)Domain.Value.GetData("state")));
    }

    // LocalServicesCore's services, wired as LocalServices' LocalApiHost wires them, against the cloud platform stand-in started
    // with its own seed file on the port the test App.config names (ApiSiteUri).
    [Collection("CloudPlatformPort")]
    public class EventSyncTests : IClassFixture<SeededCloudFixture>, IDisposable
    {
        private const string SeededBventId = "3a0f0000-0000-4000-8000-0000000000b1";
        private const string SeededTopOrgId = "3a0f0000-0000-4000-8000-000000000001";

        /// <summary>
        /// A new container per test, because xUnit builds a new instance for each test.
        /// </summary>
        private readonly IContainer _container;

        public EventSyncTests()
        {
            // Settings are loaded before SelectedBventId is overwritten, so the load cannot
            // replace the seeded event id.
            ClientRuntimes.LoadCurrentSettings();
            ClientRuntimes.Settings.SelectedBventId = SeededBventId;

            var builder = new ContainerBuilder();
            // Every type whose name ends in "Repository" or "Service" is registered as its
            // interfaces.
            builder.RegisterAssemblyTypes(typeof(AttendeeRepository).Assembly).Where(t => t.Name.EndsWith("Repository")).AsImplementedInterfaces();
            builder.RegisterAssemblyTypes(typeof(IBventService).Assembly).Where(t => t.Name.EndsWith("Service")).AsImplementedInterfaces();
            // BventDiffDataSyncManager is registered again as a single instance, so all services
            // resolved from this container share one.
            builder.RegisterAssemblyTypes(typeof(IBventService).Assembly).Where(t => t.Name == "BventDiffDataSyncManager").AsImplementedInterfaces().SingleInstance();
            _container = builder.Build();
        }

        /// <summary>
        /// Disposes the container and whatever it created for this test.
        /// </summary>
        public void Dispose() => _container.Dispose();

        private async Task RefreshSeededEventAsync()
        {
            // Refreshes the event under its top organisation and then fully refreshes its
            // attendees. The refresh must report success.
            await _container.Resolve<IBventService>().RefreshAsync(SeededTopOrgId, SeededBventId);
            Assert.True(await _container.Resolve<IAttendeeService>().FullRefreshAsync(SeededBventId));
        }

        [Fact]
        public async Task Full_refresh_of_an_event_finds_the_seeded_attendees_in_the_local_store()
        {
            await RefreshSeededEventAsync();

            var stored = await _container.Resolve<IAttendeeRepository>().GetAllAttendeesAsync(SeededBventId);
            // Both sides are sorted, so the storage order does not matter.
            Assert.Equal(new[] { "张三", "李四", "王五", "赵六" }.OrderBy(p => p), stored.Select(p => p.FullName).OrderBy(p => p));
            Assert.Contains(stored, p => p.AttendeeId == "3a0f0000-0000-4000-8000-000000000501" && p.CheckinCode == "10000001");
        }

        [Fact]
        public async Task An_attendee_pulled_with_its_status_only_in_belongs_checks_in()
        {
            await RefreshSeededEventAsync();
            // A data sync runs after the refresh, before the scan.
            await _container.Resolve<IBventService>().ExecuteDataSyncAsync(SeededBventId);

            const string pointId = "3a0f0000-0000-4000-8000-000000000401", attendeeId = "3a0f0000-0000-4000-8000-000000000503";
            var checkin = await _container.Resolve<IDeliveryService>().SearchCheckinAsync(new ScanRecord
            {
                BventId = SeededBventId, CheckinPointId = pointId, Direction = CheckinDirections.In, ScanCode = "10000003", ScanTime = DateTime.Now
            });
            // undone, so that the once-only point takes it again in the next run over the same local store
            await _container.Resolve<IAttendeeService>().CancelCheckinAsync(SeededBventId, new CancelCheckinRquest
            {
                BventId = SeededBventId, AttendeeId = attendeeId, CheckinPointId = pointId, AttendeeRole = 1, BindAttendeeId = attendeeId
            });
            // The assertion comes after the cancellation, so the check-in is undone even when this
            // assertion fails.
            Assert.Equal(MatchStatus.Success, checkin.CheckinMatchStatus);
        }

        [Fact]
        public async Task CancelCheckin_undoes_a_check_in()
        {
            // A new event, point and attendee are stored locally, independent of the seeded data.
            var bventId = Guid.NewGuid().ToString("N");
            await _container.Resolve<IBventRepository>().InsertAsync(new Bvent { Id = bventId });
            var point = new CheckinPoint { Id = Guid.NewGuid().ToString("N"), BventId = bventId, Name = "报到处", Type = CheckinPointTypes.Register, CheckinRangeType = CheckinRangeType.All };
            await _container.Resolve<ICheckinPointRepository>().InsertRangeAsync(new List<CheckinPoint> { point });
            var attendee = new Attendee
            {
                Id = Guid.NewGuid().ToString("N"), AttendeeId = Guid.NewGuid().ToString("N"), BventId = bventId, MainBventId = bventId, AttendeeRole = 1,
                Status = RegStatus.Registered.Code, PayStatus = PayStatus.Paid.Code, CheckinCode = "7" + DateTime.Now.Ticks.ToString().Substring(6)
            };
            var attendees = _container.Resolve<IAttendeeRepository>();
            await attendees.BatchSaveAttendeeAsync(bventId, new List<Attendee> { attendee }, false);
            var records = _container.Resolve<ICheckinRecordRepository>();

            var checkin = await _container.Resolve<IDeliveryService>().SearchCheckinAsync(new ScanRecord
            {
                BventId = bventId, CheckinPointId = point.Id, Direction = CheckinDirections.In, ScanCode = attendee.CheckinCode, ScanTime = DateTime.Now
            });
            Assert.Equal(MatchStatus.Success, checkin.CheckinMatchStatus);
            Assert.Equal(CheckinStatus.SignedIn.Code, (await attendees.GetAttendeeByIdAsync(bventId, attendee.AttendeeId)).CheckinStatus);

            var cancelled = await _container.Resolve<IAttendeeService>().CancelCheckinAsync(bventId, new CancelCheckinRquest
            {
                BventId = bventId, AttendeeId = attendee.AttendeeId, CheckinPointId = point.Id, AttendeeRole = attendee.AttendeeRole, BindAttendeeId = attendee.AttendeeId
            });

            Assert.True(cancelled);
            // After cancelling, the point has no check-in records for the attendee and the stored
            // status is UnSignedIn again.
            Assert.Equal(0, await records.GetAttendeeCheckinTimesAsync(bventId, attendee.AttendeeId, point.Id));
            Assert.Equal(CheckinStatus.UnSignedIn.Code, (await attendees.GetAttendeeByIdAsync(bventId, attendee.AttendeeId)).CheckinStatus);
        }

        /// <summary>A timed data sync that holds its run until released.</summary>
        private sealed class HeldDataSync : BaseIntervalDataSync
        {
            /// <summary>
            /// Set when a run begins. The test waits on it to know the timed run has started.
            /// </summary>
            public readonly ManualResetEventSlim Running = new ManualResetEventSlim();
            public readonly ManualResetEventSlim Release = new ManualResetEventSlim();

            protected override Task<DataSyncResult> InternalDataSync(DateTime? lastUpdateTime = null)
            {
                Running.Set();
                // Blocks the run's thread until the test sets Release.
                Release.Wait();
                return Task.FromResult(new DataSyncResult());
            }
        }

        [Fact]
        public void Stop_during_a_timed_sync_waits_for_it_and_leaves_the_timer_stopped()
        {
            // Waits for NetConnectionMonitor before starting the timed sync.
            CloudAtSiteUri.AwaitConnected();
            using (var sync = new HeldDataSync())
            {
                try
                {
                    sync.Start();
                    // Waits up to 15 s for the timer's first run to begin.
                    Assert.True(sync.Running.Wait(TimeSpan.FromSeconds(15)));

                    // Stop is called on another thread because it blocks while the run is held.
                    var stop = Task.Run(() => sync.Stop());
                    // Still blocked after 500 ms, which shows that Stop waits for the running
                    // sync.
                    Assert.False(stop.Wait(500));
                    sync.Release.Set();

                    // Once released, Stop must return within 5 s and leave the sync disabled.
                    Assert.True(stop.Wait(TimeSpan.FromSeconds(5)));
                    Assert.False(sync.Enabled);
                }
                finally
                {
                    // Also set in finally, so a failed assertion cannot leave the run blocked when
                    // the sync is disposed.
                    sync.Release.Set();
                }
            }
        }
    }
}
