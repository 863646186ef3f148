// The check-in scan page (UcScanView over CheckinPersenter) against the local Web API, with the
// event, point and attendee stored locally: what the result view shows for a known, an unknown and a repeated code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using Velraren.OnsiteClient.Repository;
using Velraren.OnsiteClient.WinformApp.UserControls.Delivery;
using Xunit;

namespace OnsiteClient.Tests
{
    /// <summary>
    /// Being in the "ModelContainer" collection keeps xUnit from running these tests in parallel
    /// with the other tests of that collection, such as ProcessesTests, which also change
    /// ClientRuntimes.Settings.
    /// </summary>
    [Collection("ModelContainer")]
    public class ScanViewTests
    {
        private static string NewId() => Guid.NewGuid().ToString("N");

        /// <summary>Types a code as the scan box's Enter does and returns the view the result panel then shows.</summary>
        internal static Control Scan(UcScanView view, string code)
        {
            var task = view.DoSearchCheckinAsync("回车签到", code);
            // PumpUntil keeps the message loop running instead of blocking the thread. Assert.True
            // fails if it reports that the search never finished, and GetResult on the next line
            // rethrows any exception the search raised.
            Assert.True(WinformAppDialogsTests.PumpUntil(() => task.IsCompleted));
            task.GetAwaiter().GetResult();
            // The result panel is a private field, so it is read through reflection. Single then
            // requires exactly one result view in it, which means each scan must replace the
            // previous result rather than add to it.
            var results = (Control)typeof(UcScanView).GetField("ucCheckinResultView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
            return results.Controls.Cast<Control>().Single(c => c is UcCheckinAttendeeDetailView || c is UcCheckinNotFoundView);
        }

        /// <summary>Stores the event and its point and selects the event, as the main window has after a login.</summary>
        internal static void SelectEvent(Bvent bvent, CheckinPoint point)
        {
            // The helper is synchronous because other test classes call it as well, so each
            // repository call is waited on before the next step.
            new BventRepository().InsertAsync(bvent).Wait();
            ClientRuntimes.Settings.SelectedBventId = bvent.Id;
            ClientRuntimes.Settings.SelectedBvent = bvent;
            // An existing login user is kept; a placeholder user is set only when none is logged
            // in.
            ClientRuntimes.Settings.CurrentLoginUser = ClientRuntimes.Settings.CurrentLoginUser ?? new LoginUser { UserName = "presenters" };
            new CheckinPointRepository().InsertRangeAsync(new List<CheckinPoint> { point }).Wait();
        }

        [Fact]
        public void A_known_code_checks_in_an_unknown_one_is_not_found_and_the_same_code_again_at_a_once_only_point_is_refused()
        {
            var bvent = new Bvent { Id = NewId(), Title = "年会" };
            var point = new CheckinPoint
            {
                Id = NewId(), BventId = bvent.Id, Name = "主会场", Type = CheckinPointTypes.Register, Status = "Enable",
                CheckinRangeType = CheckinRangeType.All, DeliveryMode = DeliveryType.Not.Code, UseCheckinTimes = true, CheckinTimes = 1
            };
            SelectEvent(bvent, point);
            var attendee = new Attendee
            {
                Id = NewId(), AttendeeId = NewId(), BventId = bvent.Id, MainBventId = bvent.Id, FullName = "赵六",
                Status = RegStatus.Registered.Code, CheckinCode = "7" + NewId().Substring(0, 10)
            };
            new AttendeeRepository().BatchSaveAttendeeAsync(bvent.Id, new List<Attendee> { attendee }, false).Wait();

            // The view is created, scanned and disposed entirely inside PumpedContext.Run.
            PumpedContext.Run(() =>
            {
                using (var view = new UcScanView(point))
                {
                    var known = Assert.IsType<UcCheckinAttendeeDetailView>(Scan(view, attendee.CheckinCode));
                    Assert.Equal(MatchStatus.Success, known.CheckinStatus);
                    Assert.Equal(attendee.AttendeeId, known.DataContext.AttendeeId);
                    Assert.Equal(attendee.AttendeeId, known.CheckinRecord.AttendeeId);

                    // The code has the same shape as the attendee's (a "7" plus ten characters)
                    // but comes from a fresh GUID, so it matches no one.
                    Assert.IsType<UcCheckinNotFoundView>(Scan(view, "7" + NewId().Substring(0, 10)));

                    var again = Assert.IsType<UcCheckinAttendeeDetailView>(Scan(view, attendee.CheckinCode));
                    Assert.Equal(MatchStatus.ExceededTimes, again.CheckinStatus);
                    // A refused scan stores no check-in record, so the detail view has none to
                    // show.
                    Assert.Null(again.CheckinRecord);
                }
            });
        }
    }
}
