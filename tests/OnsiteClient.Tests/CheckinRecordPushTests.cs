using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using OnsiteClient.CloudPlatform;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.LocalServicesCore.DataSync.Push;
using Velraren.OnsiteClient.LocalServicesCore.Services;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient;
using Velraren.OnsiteClient.Repository;
using Xunit;

namespace OnsiteClient.Tests
{
    // A check-in written by DeliveryService is uploaded by CheckinRecordPush, through the remote APIs that
    // RemoteApiFactory registers from the test's App.config (ApiSiteUri), to the cloud platform stand-in.
    [Collection("CloudPlatformPort")]
    public class CheckinRecordPushTests
    {
        private const int Port = CloudAtSiteUri.Port;

        [Fact]
        public async Task Check_in_pushed_by_CheckinRecordPush_is_held_by_the_cloud()
        {
            // A fresh event id limits both the push and the cloud query to this test's records,
            // since both are keyed by bventId.
            var bventId = Guid.NewGuid().ToString("N");
            var attendees = new AttendeeRepository();
            var points = new CheckinPointRepository();
            var records = new CheckinRecordRepository(attendees, null, points);
            var bvents = new BventRepository();
            await bvents.InsertAsync(new Bvent { Id = bventId });
            var point = new CheckinPoint { Id = Guid.NewGuid().ToString("N"), BventId = bventId, Name = "报到处", Type = CheckinPointTypes.Register, CheckinRangeType = CheckinRangeType.All };
            await points.InsertRangeAsync(new List<CheckinPoint> { point });
            var attendee = new Attendee
            {
                Id = Guid.NewGuid().ToString("N"), AttendeeId = Guid.NewGuid().ToString("N"), BventId = bventId, MainBventId = bventId,
                Status = RegStatus.Registered.Code, CheckinCode = "9" + DateTime.Now.Ticks.ToString().Substring(6)
            };
            await attendees.BatchSaveAttendeeAsync(bventId, new List<Attendee> { attendee }, false);
            var service = new DeliveryService(new DeliveryRecordRepository(), attendees, null, bvents, points, records,
                new ScanRecordRepository(), new ScanLogRepository(), new OffLineScanRecordRepository(), new OffLineScanRecordGroupRepository(),
                new TemperatureMeasurementRecordRepository(records, attendees, points), new BventStatisticsService(records, points, bvents, null, null));
            var checkin = await service.SearchCheckinAsync(new ScanRecord
            {
                BventId = bventId, CheckinPointId = point.Id, Direction = CheckinDirections.In, ScanCode = attendee.CheckinCode, ScanTime = DateTime.Now
            });
            // Only a successful match produces the record that the push is expected to send.
            Assert.Equal(MatchStatus.Success, checkin.CheckinMatchStatus);

            CloudAtSiteUri.EnsureStarted();
            RemoteApiFactory.Initialize();

            var pushed = await new CheckinRecordPush(records, new AttendeeAddLogRepository()).PushAsync(bventId);

            // Single() fails unless exactly one record was pushed for this event.
            Assert.Equal(checkin.CheckinResult.Id, pushed.Single().Id);
            Assert.False((await records.GetAsync(checkin.CheckinResult.Id)).NeedUpload);
            using (var web = new WebClient { Encoding = Encoding.UTF8 })
            {
                // The last path segment is the tick count to diff from. 0 asks for every record
                // the cloud holds for this event.
                var page = JObject.Parse(web.DownloadString($"http://127.0.0.1:{Port}/Api/MobileHttpAggregator/CheckinRecords/GetDiffPage/{bventId}/1/500/0"));
                var held = page["List"].Single();
                Assert.Equal(checkin.CheckinResult.Id, (string)held["Id"]);
                Assert.Equal(attendee.AttendeeId, (string)held["AttendeeId"]);
            }
        }
    }
}
