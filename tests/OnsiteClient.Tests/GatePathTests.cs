/*
 * Tests the gate check-in path end to end against the local Web API, with the collection's tests
 * run one at a time. The fixture starts that API through LocalApiAtSiteUri and signs in a local
 * user. The gate test stores an event, a check-in point and an attendee with an RFID code, and
 * checks that injected tags come out of AeG302RfidChannelReader as direction reads. It then passes
 * the known and an unknown code to CheckinPersenter.GateCheckinAsync and checks both match
 * results.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.ExternalDevice;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeviceAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using Velraren.OnsiteClient.ExternalDeviceManager.Devices.AeRfidChannel;
using Velraren.OnsiteClient.LocalServices;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Repository;
using Xunit;

namespace OnsiteClient.Tests
{
    /// <summary>
    /// ModelContainer registers every local client API at LocalApiSiteUri for the whole process,
    /// so tests that build presenters run alone, after the tests that register their own hosts,
    /// against one local Web API started there with a signed-in local user.
    /// </summary>
    [CollectionDefinition("ModelContainer", DisableParallelization = true)]
    public class ModelContainerCollection : ICollectionFixture<ModelContainerCollection.SignedIn>
    {
        public class SignedIn
        {
            public SignedIn()
            {
                // The fixture is built once for the collection, and EnsureStarted keeps any other
                // caller from starting the API a second time.
                LocalApiAtSiteUri.EnsureStarted();
                var user = new LoginUser { Id = Guid.NewGuid().ToString("N"), UserId = Guid.NewGuid().ToString("N"), UserName = "presenters", ClientId = WorkStationInfo.Current.ClientId, TokenExpiresTime = DateTime.Now.AddDays(1) };
                new LoginUserRepository().InsertAsync(user).Wait();
                ClientRuntimes.LoadCurrentSettings();
                // The token is the Id of the login user inserted just above, set after the
                // settings have been loaded.
                ClientRuntimes.Settings.ClientToken = user.Id;
            }
        }
    }

    /// <summary>
    /// The local Web API at LocalApiSiteUri, started once for the test process: LocalApiHost has no stop, and a
    /// second start at the same address fails.
    /// </summary>
    public static class LocalApiAtSiteUri
    {
        /// <summary>
        /// Lazy in its default thread-safe mode runs Start once even when callers race. If Start
        /// throws, the exception is cached and rethrown on every later access rather than a second
        /// start being tried.
        /// </summary>
        private static readonly Lazy<bool> Started = new Lazy<bool>(() =>
        {
            LocalApiHost.Start(ConfigurationManager.AppSettings["LocalApiSiteUri"]);
            return true;
        });

        public static void EnsureStarted()
        {
            // Reading Value is what triggers the start, and the bool itself is not used.
            _ = Started.Value;
        }
    }

    /// <summary>
    /// The device manager's gate path: tags fed into the RFID reader stand-in reach AeG302RfidChannelReader's data event,
    /// and the reads go through CheckinPersenter.GateCheckinAsync to the local Web API and its services.
    /// </summary>
    [Collection("ModelContainer")]
    public class GatePathTests
    {
        private static string NewId() => Guid.NewGuid().ToString("N");

        /// <summary>
        /// Gives 24 uppercase hexadecimal characters: the first 24 of a GUID's 32 N-format digits.
        /// </summary>
        private static string NewEpc() => Guid.NewGuid().ToString("N").Substring(0, 24).ToUpper();

        [Fact]
        public async Task A_known_tag_checks_in_at_the_gate_an_unknown_tag_finds_no_one_and_a_pass_without_card_is_not_forwarded()
        {
            // The device manager's Logger writes into Logs/ beside the assembly
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs"));

            var bventId = NewId();
            await new BventRepository().InsertAsync(new Bvent { Id = bventId });
            ClientRuntimes.Settings.SelectedBventId = bventId;
            var point = new CheckinPoint
            {
                Id = NewId(), BventId = bventId, Name = "东门", Type = CheckinPointTypes.Register, Status = "Enable", CheckinRangeType = CheckinRangeType.All
            };
            await new CheckinPointRepository().InsertRangeAsync(new List<CheckinPoint> { point });
            var knownEpc = NewEpc();
            var attendee = new Attendee
            {
                Id = NewId(), AttendeeId = NewId(), BventId = bventId, MainBventId = bventId, FullName = "王五",
                Status = RegStatus.Registered.Code, CheckinStatus = CheckinStatus.UnSignedIn.Code, RfidCode = knownEpc
            };
            // The attendee's RfidCode is the known tag, so GateCheckinAsync should find it, while
            // the unknown tag matches no stored attendee.
            await new AttendeeRepository().BatchSaveAttendeeAsync(bventId, new List<Attendee> { attendee }, false);

            var reader = new AeG302RfidChannelReader(new Gate
            {
                Id = NewId(), GateName = "东门闸机", DeviceType = "G302", CommunicationMode = "TCP/IP", Ip = "127.0.0.1", Port = "6000",
                IsDirectionCheck = true, IsCheckIn = true, WarnInterval = "5", WarnContinue = "5"
            });
            // Reads are queued so this thread can wait for them with a timeout, whichever thread
            // raises DataRecived.
            var reads = new BlockingCollection<DirectionRecordData>();
            reader.DataRecived += (s, e) => reads.Add((DirectionRecordData)e.RecivedData);
            reader.StartMonitor();
            var unknownEpc = NewEpc();
            try
            {
                // Three tags go in, but only two reads are expected below, so the first tag must
                // not come out of the reader. Direction 1 comes back as In and 2 as Out.
                AeRfidReaderInterface.InjectTag("FFFFFFFFFFFFFFFFFFFFFFFF", 1);
                AeRfidReaderInterface.InjectTag(knownEpc, 1);
                AeRfidReaderInterface.InjectTag(unknownEpc, 2);
                var got = new List<DirectionRecordData>();
                // Waits up to 10 s for each of the two expected reads and stops early if one never
                // arrives, which the comparison then reports.
                while (got.Count < 2 && reads.TryTake(out var read, TimeSpan.FromSeconds(10)))
                {
                    got.Add(read);
                }
                // One more second with nothing new shows that the first tag was not forwarded
                // late.
                Assert.False(reads.TryTake(out _, TimeSpan.FromSeconds(1)));
                // Both sides are sorted, so the order in which the reader raised the reads does
                // not matter.
                Assert.Equal(new[] { knownEpc + " In", unknownEpc + " Out" }.OrderBy(r => r), got.Select(r => r.RecordId + " " + r.Direction).OrderBy(r => r));
            }
            finally
            {
                // The reader is shut down before the presenter calls, which use only the stored
                // data and the tag codes.
                reader.StopMonitor();
                reader.Dispose();
            }

            var persenter = new CheckinPersenter(null);
            var hit = await persenter.GateCheckinAsync(bventId, point.Id, knownEpc, CheckinDirections.In, "无障碍闸机签到", false);
            var miss = await persenter.GateCheckinAsync(bventId, point.Id, unknownEpc, CheckinDirections.Out, "无障碍闸机签到", false);

            Assert.Equal(MatchStatus.Success, hit.CheckinMatchStatus);
            Assert.Equal(attendee.AttendeeId, hit.SearchResult.Single().AttendeeId);
            Assert.Equal(attendee.AttendeeId, hit.CheckinResult.AttendeeId);
            // The unknown tag still yields a result, with status NotFound and an empty search
            // list, rather than an exception.
            Assert.Equal(MatchStatus.NotFound, miss.CheckinMatchStatus);
            Assert.Empty(miss.SearchResult);
        }
    }
}
