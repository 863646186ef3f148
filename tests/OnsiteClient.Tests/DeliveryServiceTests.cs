/*
 * Tests DeliveryService's check-in paths: scan check-in, search followed by SingleCheckinAsync,
 * direction rules, signed and unsigned lists, point progress, record lookup by attendee, and
 * attendance at access points. Each test calls ArrangeAsync for a fresh event, point and attendee.
 * It then feeds ScanRecords built by Scan into SearchCheckinAsync and reads the outcome back
 * through the same repository objects the service was given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
using Velraren.OnsiteClient.LocalServicesCore.Services;
using Velraren.OnsiteClient.Repository;
using Xunit;

namespace OnsiteClient.Tests
{
    // DeliveryService over the real repositories (SQLite files in Data10/ beside the test assembly);
    // every test makes its own event, check-in point and attendee, so runs do not disturb each other.
    public class DeliveryServiceTests
    {
        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens.
        /// </summary>
        private static string NewId() => Guid.NewGuid().ToString("N");

        /// <summary>
        /// These repository objects are passed to DeliveryService and also used by the assertions,
        /// so the tests read exactly what the service wrote.
        /// </summary>
        private readonly AttendeeRepository _attendees = new AttendeeRepository();
        private readonly CheckinPointRepository _points = new CheckinPointRepository();
        private readonly CheckinRecordRepository _records;
        private readonly DeliveryService _service;

        // The attendee paths under test need no exhibitors: the organization paths get null
        public DeliveryServiceTests()
        {
            _records = new CheckinRecordRepository(_attendees, null, _points);
            var bvents = new BventRepository();
            // The arguments follow DeliveryService's constructor order. _records and _points are
            // also handed to the temperature and statistics services, so every service shares the
            // same instances.
            _service = new DeliveryService(new DeliveryRecordRepository(), _attendees, null, bvents, _points, _records,
                new ScanRecordRepository(), new ScanLogRepository(), new OffLineScanRecordRepository(), new OffLineScanRecordGroupRepository(),
                new TemperatureMeasurementRecordRepository(_records, _attendees, _points),
                new BventStatisticsService(_records, _points, bvents, null, null));
        }

        /// <summary>一个活动、一个只允许签到一次的报到点（或不限次数、检查进出方向的会场）、一位报名成功的参会人</summary>
        private async Task<(string BventId, CheckinPoint Point, Attendee Attendee)> ArrangeAsync(bool checkDirection = false)
        {
            // A new event id per test scopes everything the test writes to that event.
            var bventId = NewId();
            await new BventRepository().InsertAsync(new Bvent { Id = bventId });
            var point = new CheckinPoint
            {
                Id = NewId(), BventId = bventId, Name = checkDirection ? "会场" : "报到处", Status = "Enable",
                Type = checkDirection ? CheckinPointTypes.Meeting : CheckinPointTypes.Register,
                CheckinRangeType = CheckinRangeType.All, UseCheckinTimes = !checkDirection, CheckinTimes = 1, CheckDirection = checkDirection
            };
            // The point is stored before the attendee, and both exist before any scan is made.
            await _points.InsertRangeAsync(new List<CheckinPoint> { point });
            var attendee = new Attendee
            {
                Id = NewId(), AttendeeId = NewId(), BventId = bventId, MainBventId = bventId, FullName = "张三",
                Status = RegStatus.Registered.Code, CheckinStatus = CheckinStatus.UnSignedIn.Code,
                CheckinCode = "8" + DateTime.Now.Ticks.ToString().Substring(6)
            };
            // Saved under this event only, so no other test can match this attendee's code.
            await _attendees.BatchSaveAttendeeAsync(bventId, new List<Attendee> { attendee }, false);
            return (bventId, point, attendee);
        }

        /// <summary>
        /// Builds a scan of a code at a point. The direction defaults to In, and the time is the
        /// time the scan is built.
        /// </summary>
        private static ScanRecord Scan(string bventId, CheckinPoint point, string code, string direction = CheckinDirections.In) => new ScanRecord
        {
            BventId = bventId, CheckinPointId = point.Id, Direction = direction, InputType = "扫码", FromType = "pc",
            DeviceId = "test", DeviceName = "test", ScanCode = code, ScanTime = DateTime.Now
        };

        /// <summary>
        /// Counts this attendee's check-in records at this point. It is used to prove what a scan
        /// did or did not write.
        /// </summary>
        private Task<int> CheckinTimesAsync(string bventId, CheckinPoint point, Attendee attendee) =>
            _records.GetAttendeeCheckinTimesAsync(bventId, attendee.AttendeeId, point.Id);

        [Fact]
        public async Task Scanned_checkin_code_writes_one_record_and_a_second_time_at_a_once_only_point_is_refused()
        {
            var (bventId, point, attendee) = await ArrangeAsync();

            var first = await _service.SearchCheckinAsync(Scan(bventId, point, attendee.CheckinCode));
            Assert.Equal(MatchStatus.Success, first.CheckinMatchStatus);
            Assert.Equal(attendee.AttendeeId, first.SearchResult.Single().AttendeeId);
            Assert.Equal(CheckinStatus.SignedIn.Code, (await _attendees.GetAttendeeByIdAsync(bventId, attendee.AttendeeId)).CheckinStatus);

            var second = await _service.SearchCheckinAsync(Scan(bventId, point, attendee.CheckinCode));
            // The second scan of the once-only point is refused with ExceededTimes. No check-in
            // result is returned for it.
            Assert.Equal(MatchStatus.ExceededTimes, second.CheckinMatchStatus);
            Assert.Null(second.CheckinResult);

            // Still one record after the refused scan. The stored record is also flagged with
            // NeedUpload.
            Assert.Equal(1, await CheckinTimesAsync(bventId, point, attendee));
            Assert.True((await _records.GetAsync(first.CheckinResult.Id)).NeedUpload);
        }

        [Fact]
        public async Task Search_only_scan_finds_the_attendee_and_SingleCheckin_then_checks_in()
        {
            var (bventId, point, attendee) = await ArrangeAsync();
            var scan = Scan(bventId, point, attendee.CheckinCode);
            // SearchOnly asks the service to look the code up without checking in.
            scan.SearchOnly = true;

            var found = await _service.SearchCheckinAsync(scan);
            // Even one match is reported as FoundMultiple here, and no record is written yet.
            Assert.Equal(MatchStatus.FoundMultiple, found.CheckinMatchStatus);
            Assert.Equal(0, await CheckinTimesAsync(bventId, point, attendee));

            // The ScanRecord id returned by the search is passed on, so the check-in record can be
            // tied back to that scan.
            var result = await _service.SingleCheckinAsync(bventId, new SingleCheckinCommand
            {
                CheckinPointId = point.Id, AttendeeId = found.SearchResult.Single().AttendeeId, ScanRecordId = found.ScanRecord.Id,
                Direction = CheckinDirections.In, InputType = "搜索"
            });

            Assert.Equal(MatchStatus.Success, result.ScanRecord.MatchStatus);
            // The check-in record carries the id of the search scan.
            Assert.Equal(found.ScanRecord.Id, result.CheckinRecord.ScanRecordId);
            Assert.Equal(1, await CheckinTimesAsync(bventId, point, attendee));
        }

        [Fact]
        public async Task Unknown_code_finds_nobody_and_writes_no_record()
        {
            var (bventId, point, attendee) = await ArrangeAsync();

            // A code that no attendee holds.
            var result = await _service.SearchCheckinAsync(Scan(bventId, point, "no-such-code"));

            Assert.Equal(MatchStatus.NotFound, result.CheckinMatchStatus);
            Assert.Empty(result.SearchResult);
            Assert.Null(result.CheckinResult);
            Assert.Equal(0, await CheckinTimesAsync(bventId, point, attendee));
        }

        [Fact]
        public async Task Point_that_checks_direction_refuses_a_second_entry_until_the_attendee_leaves()
        {
            var (bventId, point, attendee) = await ArrangeAsync(checkDirection: true);

            // The direction-checking point accepts the first entry but refuses a second one while
            // the attendee is still inside (CheckInLimit).
            Assert.Equal(MatchStatus.Success, (await _service.SearchCheckinAsync(Scan(bventId, point, attendee.CheckinCode))).CheckinMatchStatus);
            Assert.Equal(MatchStatus.CheckInLimit, (await _service.SearchCheckinAsync(Scan(bventId, point, attendee.CheckinCode))).CheckinMatchStatus);
            // Leaving with direction Out succeeds, and the record it writes keeps the Out
            // direction.
            var leave = await _service.SearchCheckinAsync(Scan(bventId, point, attendee.CheckinCode, CheckinDirections.Out));
            Assert.Equal(MatchStatus.Success, leave.CheckinMatchStatus);
            Assert.Equal(CheckinDirections.Out, leave.CheckinResult.Direction);
            // After leaving, another entry reports Repeat.
            Assert.Equal(MatchStatus.Repeat, (await _service.SearchCheckinAsync(Scan(bventId, point, attendee.CheckinCode))).CheckinMatchStatus);
        }

        [Fact]
        public async Task Signed_and_unsigned_lists_and_point_progress_follow_the_check_in()
        {
            var (bventId, point, attendee) = await ArrangeAsync();
            var query = new CheckinPointAttendeeQuery { MainBventId = bventId, CheckinPointId = point.Id, PageNo = 1, PageSize = 20 };
            // With IsSignedIn unset, the query lists the attendee who has not checked in yet.
            Assert.Equal(attendee.AttendeeId, (await _service.GetSignedAttendeesAsync(query)).List.Single().AttendeeId);

            await _service.SearchCheckinAsync(Scan(bventId, point, attendee.CheckinCode));

            // After the check-in, the attendee drops out of the unsigned list.
            Assert.Empty((await _service.GetSignedAttendeesAsync(query)).List);
            query.IsSignedIn = true;
            var signed = (await _service.GetSignedAttendeesAsync(query)).List.Single();
            Assert.Equal(attendee.AttendeeId, signed.AttendeeId);
            Assert.NotNull(signed.FirstCheckinTime);
            var progress = (await _service.GetCheckinPointCheckinProgressStatisticsAsync(bventId)).Single();
            // One attendee should check in, one has, none have not. NotCheckinAttendeeCount is
            // cast to int so the three counts fit one int array.
            Assert.Equal(new[] { 1, 1, 0 }, new[] { progress.ShouldCheckinAttendeeCount, progress.CheckinAttendeeCount, (int)progress.NotCheckinAttendeeCount });
        }

        [Fact]
        public async Task Records_of_an_attendee_are_found_by_SQL_whose_parameter_names_differ_in_case_from_Dapper_s()
        {
            var (bventId, point, attendee) = await ArrangeAsync();
            var checkin = await _service.SearchCheckinAsync(Scan(bventId, point, attendee.CheckinCode));

            // "where attendeeid=@attendeeid" with the parameter attendeeId: System.Data.SQLite 2.x matches names by case unless told not to
            var found = await _service.GetCheckinRecordByAttendeeIdAsync(attendee.AttendeeId, CheckinDirections.In, point.Id);

            // The record found by attendee id is the one the scan wrote.
            Assert.Equal(checkin.CheckinResult.Id, found.Single().Id);
        }

        [Fact]
        public async Task Check_in_at_an_access_point_marks_the_attendee_attended()
        {
            var (bventId, point, attendee) = await ArrangeAsync();
            // The type change is stored before scanning, so the service reads the point as an
            // access point.
            point.Type = CheckinPointTypes.Access;
            await _points.UpdateAsync(point);

            var result = await _service.SearchCheckinAsync(Scan(bventId, point, attendee.CheckinCode));

            Assert.Equal(MatchStatus.Success, result.CheckinMatchStatus);
            // Checking in at an access point also sets the stored attendee's AttendStatus to
            // Attended.
            Assert.Equal(AttendStatus.Attended.Code, (await _attendees.GetAttendeeByIdAsync(bventId, attendee.AttendeeId)).AttendStatus);
        }
    }
}
