// The menu pages' presenters after a check-in at a locally stored event: the records page (数据记录) lists it and
// exports it, the attendee statistics page (统计报表) counts it once the data sync has pushed it to the cloud stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using NPOI.XSSF.UserModel;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
using Velraren.OnsiteClient.Entity.Statistics;
using Velraren.OnsiteClient.LocalServicesCore.DataSync.Push;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Repository;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;
using Velraren.OnsiteClient.WinformApp.UserControls.BadgeDesigner;
using Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge;
using Xunit;

namespace OnsiteClient.Tests
{
    /// <summary>
    /// Putting this class in the same xUnit collection as LoginTests keeps their tests from running
    /// in parallel. Both change ClientRuntimes.Settings and use ModelContainer.
    /// </summary>
    [Collection("ModelContainer")]
    public class MenuPagesTests
    {
        private static string NewId() => Guid.NewGuid().ToString("N");

        /// <summary>The records page (UcCheckinRecordListView) as its presenter sees it.</summary>
        private class FakeRecordListView : FakePagedView, ICheckinRecordListView
        {
            public string RecordType => "";
            public List<CheckinPoint> CheckinPoints { get; set; }
            public List<AttendeeType> AttendeeTypes { get; set; }
            /// <summary>
            /// This is left null here. The tests write KeyWords on it right after constructing the
            /// presenter, so the presenter's constructor has to assign it.
            /// </summary>
            public CheckinRecordQuery CheckinRecordQuery { get; set; }
            public List<ExportType> ExportTypes { get; set; }
            public List<BventField> ShowFields { get; set; }
            public void RenderView() { }
        }

        /// <summary>The attendee statistics page (UcCheckinRecordStatisticsView), whole event.</summary>
        private class FakeStatisticsView : FakeView, IAttendeeStatisticsView
        {
            public AttendeeStatistics DataContext { get; set; }
            public string CheckinPointType => "";
            public string SearchKeywords => "";
            public string SearchAttendeeTypeKeywords => "";
            public string SearchAccessKeywords => "";
            public void RenderView() { }
            public DateTime? TimeFrom => null;
            public DateTime? TimeTo => null;
            /// <summary>
            /// Together with the empty keywords and the null time range, this asks for the
            /// statistics of the whole event.
            /// </summary>
            public bool IsQueryAll => true;
        }

        /// <summary>A selected event with one registration point and one registered attendee; the attendee checks in there by scan.</summary>
        private static async Task<(string bventId, CheckinPoint point, Attendee attendee)> CheckInAtNewEventAsync()
        {
            var bvent = new Bvent { Id = NewId(), Title = "年会" };
            await new BventRepository().InsertAsync(bvent);
            // Both the id and the Bvent object are set, because the presenters and the models read
            // the current event from Settings.
            ClientRuntimes.Settings.SelectedBventId = bvent.Id;
            ClientRuntimes.Settings.SelectedBvent = bvent;
            var point = new CheckinPoint { Id = NewId(), BventId = bvent.Id, Name = "报到处", Type = CheckinPointTypes.Register, Status = "Enable", CheckinRangeType = CheckinRangeType.All };
            await new CheckinPointRepository().InsertRangeAsync(new List<CheckinPoint> { point });
            // The returned attendee is the one that checked in; the point is the event's only one.
            return (bvent.Id, point, await CheckInAsync(bvent.Id, point));
        }

        /// <summary>A new registered attendee of the event checks in at the point by scan.</summary>
        private static async Task<Attendee> CheckInAsync(string bventId, CheckinPoint point)
        {
            // AttendeeRole 1 and AttendeeTypeId "audience" are what the first export test checks
            // in its role and type columns. The type's name comes from the view's AttendeeTypes.
            var attendee = new Attendee
            {
                Id = NewId(), AttendeeId = NewId(), BventId = bventId, MainBventId = bventId, FullName = "赵六", AttendeeRole = 1, AttendeeTypeId = "audience",
                Status = RegStatus.Registered.Code, CheckinStatus = CheckinStatus.UnSignedIn.Code, CheckinCode = "7" + DateTime.Now.Ticks.ToString().Substring(6)
            };
            await new AttendeeRepository().BatchSaveAttendeeAsync(bventId, new List<Attendee> { attendee }, false);

            // This goes through ModelContainer's IDeliveryModel. Asserting Success means each call
            // leaves exactly one checked-in record for the new attendee.
            var checkin = await ModelContainer.GetComponent<IDeliveryModel>().SearchCheckinAsync(new ScanRecord
            {
                BventId = bventId, CheckinPointId = point.Id, Direction = CheckinDirections.In, InputType = "扫码", FromType = "pc",
                DeviceId = "test", DeviceName = "test", ScanCode = attendee.CheckinCode, ScanTime = DateTime.Now
            });
            Assert.Equal(MatchStatus.Success, checkin.CheckinMatchStatus);
            return attendee;
        }

        /// <summary>
        /// Reads the first sheet as text rows. LastRowNum is zero-based, so a header plus one data
        /// row gives LastRowNum 1 and two arrays.
        /// </summary>
        private static List<string[]> ReadRows(string file)
        {
            using (var stream = File.OpenRead(file))
            {
                var sheet = new XSSFWorkbook(stream).GetSheetAt(0);
                // Each cell is turned into text with ToString, so numbers are compared as strings,
                // for example "1".
                return Enumerable.Range(0, sheet.LastRowNum + 1).Select(i => sheet.GetRow(i).Cells.Select(c => c.ToString()).ToArray()).ToList();
            }
        }

        [Fact]
        public async Task The_records_page_lists_a_check_in_and_exports_it_to_an_xlsx_under_display_names_that_reads_back()
        {
            var (_, point, attendee) = await CheckInAtNewEventAsync();
            var view = new FakeRecordListView { AttendeeTypes = new List<AttendeeType> { new AttendeeType { Id = "audience", Name = "普通观众" } } };
            var presenter = new CheckinRecordListPersenter(view);

            // Loads page one into view.DataSource; a single row is expected because the event is
            // new.
            await presenter.MoveToFirstAsync();

            var listed = Assert.IsType<PaginatedItemsBody<CheckinRecordQueryResult>>(view.DataSource).List.Single();
            Assert.Equal(attendee.AttendeeId, listed.AttendeeId);
            Assert.Equal(point.Name, listed.CheckInPointName);
            Assert.Equal(attendee.FullName, listed.Attendee.FullName);

            var file = Path.Combine(Path.GetTempPath(), "records-" + NewId() + ".xlsx");
            // The export does not write to the given name. For records-x.xlsx, the file read back
            // is records-x(1).xlsx.
            Assert.True(await presenter.ExportAsync(file, ExportType.All.Code));

            var rows = ReadRows(file.Replace(".xlsx", "(1).xlsx"));
            // Two rows means the header plus the one check-in.
            Assert.Equal(2, rows.Count);
            var header = rows[0].ToList();
            // Only the first two columns, the ninth (index 8) and the last are fixed by position.
            Assert.Equal(new[] { "签到时间", "签到点名称", "签到码", "参会人ID" }, new[] { header[0], header[1], header[8], header.Last() });
            // The other columns are found through their display names, so the test keeps working
            // if those columns move.
            Assert.Equal(point.Name, rows[1][header.IndexOf(nameof(CheckinRecord.CheckInPointName).GetEntityDisplayName<CheckinRecord>())]);
            Assert.Equal(attendee.FullName, rows[1][header.IndexOf(nameof(Attendee.FullName).GetAttendeeFieldDisplayName())]);
            // The role and type cells hold names, not the raw 1 and "audience".
            Assert.Equal(new[] { "参会个人", "普通观众" }, new[] { rows[1][header.IndexOf("参会人角色")], rows[1][header.IndexOf("人群类别")] });
            Assert.Equal(attendee.AttendeeId, rows[1].Last());
        }

        [Fact]
        public async Task A_search_by_check_in_code_lists_only_that_attendees_records()
        {
            var (bventId, point, attendee) = await CheckInAtNewEventAsync();
            // A second attendee checks in at the same point, so the keyword search must narrow two
            // records down to the first attendee's.
            await CheckInAsync(bventId, point);
            var view = new FakeRecordListView();
            var presenter = new CheckinRecordListPersenter(view);
            view.CheckinRecordQuery.KeyWords = attendee.CheckinCode;

            await presenter.MoveToFirstAsync();

            Assert.Equal(attendee.AttendeeId, Assert.IsType<PaginatedItemsBody<CheckinRecordQueryResult>>(view.DataSource).List.Single().AttendeeId);
        }

        [Fact]
        public async Task A_pushed_check_in_raises_the_checked_in_total_by_one_and_the_point_statistics_export_reads_back()
        {
            // The cloud host and the remote API clients must be up before the statistics are
            // loaded.
            CloudAtSiteUri.EnsureStarted();
            RemoteApiFactory.Initialize();
            var statistics = new AttendeeStatisticsPersenter(new FakeStatisticsView());
            var (bventId, point, _) = await CheckInAtNewEventAsync();
            // This count is read before the push; the assertion after it expects exactly one more.
            var before = (await statistics.LoadAttendeeStatisticsAsync()).Statistics.AttendeeCountOfSignedIn;

            // the data sync's upload of the new check-in record
            var attendees = new AttendeeRepository();
            // The push returns what it uploaded. A single item means the new check-in was the
            // event's only pending record.
            var pushed = await new CheckinRecordPush(new CheckinRecordRepository(attendees, null, new CheckinPointRepository()), new AttendeeAddLogRepository()).PushAsync(bventId);
            Assert.Single(pushed);

            var after = await statistics.LoadAttendeeStatisticsAsync();
            Assert.Equal(before + 1, after.Statistics.AttendeeCountOfSignedIn);
            // The new point's check-in count must be 1, because only this attendee checked in
            // there.
            Assert.Equal(1, after.CategStats.CheckinStatisticsList.Single(s => s.CheckinPointId == point.Id).AttendeeCountOfCheckin);

            var file = Path.Combine(Path.GetTempPath(), "checkin-stats-" + NewId() + ".xlsx");
            Assert.True(statistics.ExportCheckinStats(file));
            // The first data row starts with the point's name and its count.
            Assert.Equal(new[] { point.Name, "1" }, ReadRows(file)[1].Take(2));
        }

        [Fact]
        public async Task Export_of_the_records_of_an_event_without_check_ins_writes_no_file_and_says_so()
        {
            var bvent = new Bvent { Id = NewId(), Title = "空会" };
            await new BventRepository().InsertAsync(bvent);
            ClientRuntimes.Settings.SelectedBventId = bvent.Id;
            ClientRuntimes.Settings.SelectedBvent = bvent;
            var view = new FakeRecordListView();
            var file = Path.Combine(Path.GetTempPath(), "records-" + NewId() + ".xlsx");

            // With no check-ins, the export returns false and the view gets exactly one warning.
            Assert.False(await new CheckinRecordListPersenter(view).ExportAsync(file, ExportType.All.Code));

            Assert.Equal(new[] { "无签到记录可导出" }, view.Warnings);
            // No file is written under the "(1)" name the export would otherwise use.
            Assert.False(File.Exists(file.Replace(".xlsx", "(1).xlsx")));
        }
    

        [Fact]
        public async Task The_exhibitor_export_of_the_current_query_without_repeats_keeps_to_the_query()
        {
            await CheckInAtNewEventAsync();
            var view = new FakeRecordListView();
            var presenter = new CheckinRecordListPersenter(view);
            // A keyword that matches nothing leaves the current query empty, even though the event
            // has a check-in.
            view.CheckinRecordQuery.KeyWords = "no-such-code";
            var file = Path.Combine(Path.GetTempPath(), "org-records-" + NewId() + ".xlsx");

            // The distinct current-query export follows the query, not the whole event, so it also
            // reports that there is nothing to export.
            Assert.False(await presenter.ExportOrgCheckinRecordsAsync(file, ExportType.DistinctCurrentQuery.Code));

            Assert.Equal(new[] { "无签到记录可导出" }, view.Warnings);
        }

        [Fact]
        public void The_records_page_of_a_light_exhibition_event_refreshes_its_exhibitor_tab()
        {
            var bvent = new Bvent { Id = NewId(), Title = "轻展会", IndustryType = IndustryType.Exhibition.Code, RelationType = RelationType.LightEvent.Code };
            new BventRepository().InsertAsync(bvent).Wait();
            ClientRuntimes.Settings.SelectedBventId = bvent.Id;
            ClientRuntimes.Settings.SelectedBvent = bvent;

            // The control is created and refreshed inside PumpedContext, so posted continuations
            // come back to this thread.
            PumpedContext.Run(() =>
            {
                using (var records = new UcRecordsContainer())
                {
                    // The tab is a private field, reached through the reflection helper of
                    // WinformAppDialogsTests.
                    var exhibitorTab = WinformAppDialogsTests.Field<TabPage>(records, "tabOrgCheckinRecords");
                    ((TabControl)exhibitorTab.Parent).SelectedTab = exhibitorTab;

                    records.RefreshView();

                    // With the exhibitor tab selected, refreshing a light exhibition event fills
                    // that tab with exactly one UcOrgRecordListView.
                    Assert.IsType<UcOrgRecordListView>(exhibitorTab.Controls.Cast<Control>().Single());
                }
            });
        }
    }
}
