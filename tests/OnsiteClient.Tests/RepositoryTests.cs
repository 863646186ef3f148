/*
 * Tests that the repositories store data and read it back correctly. Each test writes new entities
 * through one repository instance and then reads them back, usually through a second instance. The
 * tests cover keyword and id lookups, loading a check-in point together with its child settings,
 * the print-count filter in the attendee condition query, and paging over records still waiting to
 * be uploaded. Because every id is generated fresh, the queries can filter on those ids and ignore
 * rows that earlier runs left in the same files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Repository;
using Velraren.OnsiteClient.Repository.Interfaces;
using Xunit;

namespace OnsiteClient.Tests
{
    // The repositories keep their SQLite files in Data10/ beside the test assembly (BaseRepository fixes
    // the folder); every test uses fresh ids, so runs do not disturb each other.
    public class RepositoryTests
    {
        private static string NewId() => Guid.NewGuid().ToString("N");

        [Fact]
        public async Task Attendees_saved_by_BatchSaveAttendeeAsync_are_found_by_keyword_and_id_after_reopening()
        {
            var mainBventId = NewId();
            // The random suffix makes this name unique to the run. The lookup below drops the
            // first two characters, so only a partial match of the name can find this attendee.
            var name = "Zhang" + NewId().Substring(0, 8);
            var attendees = new List<Attendee>
            {
                new Attendee { Id = NewId(), AttendeeId = NewId(), BventId = mainBventId, FullName = name, Mobile = "13800000001" },
                new Attendee { Id = NewId(), AttendeeId = NewId(), BventId = mainBventId, FullName = "Li Si", Mobile = "13800000002" }
            };
            await new AttendeeRepository().BatchSaveAttendeeAsync(mainBventId, attendees, true);

            // a new repository opens its own connection to the file
            IAttendeeRepository reopened = new AttendeeRepository();
            // The expected array holds exactly one id, so the second attendee ("Li Si") must not
            // match the keyword, and a duplicate hit would also fail.
            Assert.Equal(new[] { attendees[0].AttendeeId }, await reopened.GetAttendeeIdsByKeywordsAsync(mainBventId, name.Substring(2)));
            var found = await reopened.GetAttendeeByIdAsync(mainBventId, attendees[1].AttendeeId);
            Assert.Equal("13800000002", found.Mobile);
        }

        [Fact]
        public async Task Checkin_point_and_its_settings_round_trip()
        {
            var id = NewId();
            var point = new CheckinPoint
            {
                Id = id, BventId = NewId(), Name = "Gate A", CheckinRangeType = "AttendeeType",
                FieldSettings = new List<CheckinFieldSetting> { new CheckinFieldSetting { Id = NewId(), CheckinPointId = id } },
                RangeSettings = new List<CheckinRangeSetting> { new CheckinRangeSetting { Id = NewId(), CheckinPointId = id } }
            };
            ICheckinPointRepository repository = new CheckinPointRepository();
            // The point is saved together with one field setting and one range setting, and both
            // carry its id as CheckinPointId.
            await repository.BatchSaveAsync(new List<CheckinPoint> { point });

            // GetDetailAsync on a fresh repository must return the children as well. Assert.Single
            // below fails if the batch save stored a setting twice or dropped one.
            var loaded = await new CheckinPointRepository().GetDetailAsync(id);
            Assert.Equal("Gate A", loaded.Name);
            Assert.Equal(point.FieldSettings[0].Id, Assert.Single(loaded.FieldSettings).Id);
            Assert.Equal(point.RangeSettings[0].Id, Assert.Single(loaded.RangeSettings).Id);
        }

        [Fact]
        public async Task The_not_reprinted_filter_keeps_attendees_printed_once_or_never()
        {
            var bventId = NewId();
            // Each call creates a new attendee of the same event that differs only in PrintCount.
            Attendee Printed(int? count) => new Attendee { Id = NewId(), AttendeeId = NewId(), BventId = bventId, MainBventId = bventId, PrintCount = count };
            // The counts are null, 0, 1 and 2, so the list covers never printed, zero, once and
            // reprinted.
            var attendees = new List<Attendee> { Printed(null), Printed(0), Printed(1), Printed(2) };
            await new AttendeeRepository().BatchSaveAttendeeAsync(bventId, attendees, true);
            var notReprinted = new AttendeeConditionGroup
            {
                GroupOperator = "AND",
                Conditions = new List<AttendeeCondition>
                {
                    new AttendeeCondition
                    {
                        GroupOperator = "AND",
                        FieldConditions = new List<AttendeeFieldCondition>
                        {
                            new AttendeeFieldCondition { FieldName = "PrintCountStatus", Operator = AttendeeConditionOpers.NotEq, FieldValue = "100" }
                        }
                    }
                }
            };

            // Page 1 with a size of 10 holds all four attendees, so paging cannot hide a row from
            // the check below.
            var page = await new AttendeeRepository().GetAttendeesByConditionAsync(1, 10, bventId, bventId, notReprinted);

            // Only the first three attendees (null, 0 and 1) may remain. The attendee printed
            // twice is the one the NotEq condition must remove. The ids are sorted on both sides
            // because the query's order is not compared.
            Assert.Equal(attendees.Take(3).Select(t => t.AttendeeId).OrderBy(t => t), page.List.Select(t => t.AttendeeId).OrderBy(t => t));
        }

        [Fact]
        public async Task GetNeedUploadEntitiesPageAsync_returns_only_records_marked_NeedUpload()
        {
            var bventId = NewId();
            var pending = new AttendeeModifyLog { Id = NewId(), BventId = bventId, NeedUpload = true };
            var uploaded = new AttendeeModifyLog { Id = NewId(), BventId = bventId, NeedUpload = false };
            IAttendeeModifyLogRepository repository = new AttendeeModifyLogRepository();
            await repository.InsertRangeAsync(new List<AttendeeModifyLog> { pending, uploaded });

            // The two logs share one event, so the event filter alone would return both. The
            // NeedUpload flag has to exclude the uploaded one.
            var page = await repository.GetNeedUploadEntitiesPageAsync(bventId, 1, 50);
            Assert.Equal(new[] { pending.Id }, page.Select(t => t.Id));
        }
    }
}
