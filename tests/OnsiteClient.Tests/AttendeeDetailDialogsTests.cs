// The attendee detail view after a scan (UcCheckinAttendeeDetailView) and the dialogs its banner buttons open:
// an unpaid attendee gets the pay and view-order buttons, an unregistered one at an organizer's event the reason button,
// a denied one is told so; an edited detail with an empty optional mobile saves;
// and 数据管理's 查看 (UcAttendeeBaseInfoView), its status and type fields under their display names.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Constants;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Repository;
using Velraren.OnsiteClient.WinformApp.UserControls;
using Velraren.OnsiteClient.WinformApp.UserControls.Attendees;
using Velraren.OnsiteClient.WinformApp.UserControls.Delivery;
using Xunit;

namespace OnsiteClient.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another. These tests change the shared
    /// selected event and settings, so they do not overlap other ModelContainer tests.
    /// </summary>
    [Collection("ModelContainer")]
    public class AttendeeDetailDialogsTests
    {
        /// <summary>
        /// A fresh 32-hex-digit id ("N" format, no dashes) keeps each run's rows apart in the
        /// shared repository and makes each check-in code unique.
        /// </summary>
        private static string NewId() => Guid.NewGuid().ToString("N");

        [Fact]
        public void An_unpaid_scan_offers_pay_and_orders_an_unregistered_one_opens_its_reason_and_a_denied_one_is_told_so()
        {
            // IsMaster marks the organizer's event; at such an event an unregistered attendee is
            // expected to get the reason button.
            var bvent = new Bvent { Id = NewId(), Title = "主办方大会", IsMaster = true };
            var point = new CheckinPoint
            {
                Id = NewId(), BventId = bvent.Id, Name = "主会场", Type = CheckinPointTypes.Register, Status = "Enable",
                CheckinRangeType = CheckinRangeType.All, DeliveryMode = DeliveryType.Not.Code
            };
            ScanViewTests.SelectEvent(bvent, point);
            // All three attendees share this shape. Each is stored under
            // EventConstant.MergeBventId with this event as MainBventId, is unregistered and
            // approved, and gets a check-in code of "7" plus ten hex digits. Only the pay status
            // differs, plus the audit status of the third.
            Attendee Unregistered(string payStatus) => new Attendee
            {
                Id = NewId(), AttendeeId = NewId(), BventId = EventConstant.MergeBventId, MainBventId = bvent.Id, FullName = "钱七",
                Status = RegStatus.Unregistered.Code, AuditStatus = AuditStatus.Approved.Code, PayStatus = payStatus,
                CheckinCode = "7" + NewId().Substring(0, 10)
            };
            var unpaid = Unregistered(PayStatus.Unpaid.Code);
            var unregistered = Unregistered(PayStatus.Paid.Code);
            var denied = Unregistered(PayStatus.Paid.Code);
            // Denial is set after the attendee is built, so denied and unregistered differ only in
            // audit status.
            denied.AuditStatus = AuditStatus.Denied.Code;
            // Wait blocks until the rows are stored, so the scans below can find them.
            new AttendeeRepository().BatchSaveAttendeeAsync(bvent.Id, new List<Attendee> { unpaid, unregistered, denied }, false).Wait();

            PumpedContext.Run(() =>
            {
                using (var host = new Form { Width = 1300, Height = 800 })
                {
                    var view = new UcScanView(point) { Dock = DockStyle.Fill };
                    host.Controls.Add(view);
                    host.Show();
                    // Each scan must yield a detail view. The helper then pumps until lblErrorMsg
                    // is visible, so the status and buttons are read only after the view has shown
                    // its result.
                    UcCheckinAttendeeDetailView Scan(string code)
                    {
                        var detail = Assert.IsType<UcCheckinAttendeeDetailView>(ScanViewTests.Scan(view, code));
                        Assert.True(WinformAppDialogsTests.PumpUntil(() => WinformAppDialogsTests.Field<Control>(detail, "lblErrorMsg").Visible), "no status shown");
                        return detail;
                    }

                    var unpaidView = Scan(unpaid.CheckinCode);
                    // An unpaid attendee is matched as OrderUnpaid, and both the pay and
                    // view-order buttons must be visible.
                    Assert.Equal(MatchStatus.OrderUnpaid, unpaidView.CheckinStatus);
                    Assert.True(WinformAppDialogsTests.Field<Control>(unpaidView, "btnPay").Visible && WinformAppDialogsTests.Field<Control>(unpaidView, "btnShowOrder").Visible);

                    var deniedView = Scan(denied.CheckinCode);
                    Assert.Equal(MatchStatus.Denied, deniedView.CheckinStatus);
                    // The exact denial text shown in the banner is asserted.
                    Assert.Equal("报名未成功，您的报名审核未通过！", WinformAppDialogsTests.Field<Control>(deniedView, "lblErrorMsg").Text);

                    var reasonView = Scan(unregistered.CheckinCode);
                    Assert.Equal(MatchStatus.Unregistered, reasonView.CheckinStatus);
                    var reasonButton = WinformAppDialogsTests.Field<Control>(reasonView, "btnUnregistered");
                    Assert.True(reasonButton.Visible);
                    // Stays null unless the timer finds the reason dialog, so Assert.NotNull fails
                    // if the button never opened it.
                    string[] reasons = null;
                    // The click below is expected not to return while FrmUnregisteredReason is
                    // shown. This 200 ms timer ticks in that form's message loop, reads its grid
                    // and closes it, which lets the click return.
                    var timer = new Timer { Interval = 200 };
                    timer.Tick += (s, e) =>
                    {
                        var frm = Application.OpenForms.OfType<FrmUnregisteredReason>().FirstOrDefault(f => f.Visible);
                        // Ticks before the dialog is visible do nothing, so the timer keeps
                        // polling.
                        if (frm == null) return;
                        timer.Stop();
                        // Column 1 of each row holds the shown value. The rows are read before
                        // Close, while the grid still exists.
                        reasons = WinformAppDialogsTests.Field<DataGridView>(frm, "dgvReason").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value as string).ToArray();
                        frm.Close();
                    };
                    timer.Start();
                    // reasonButton is held as Control, which has no public way to click it. The
                    // protected OnClick is therefore invoked by reflection to raise Click.
                    typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(reasonButton, new object[] { EventArgs.Empty });
                    timer.Dispose();
                    Assert.NotNull(reasons);
                    // Rows 0, 1 and 3 are checked; row 2 is not asserted.
                    Assert.Equal(new[] { "未注册", "审核通过" }, reasons.Take(2));
                    Assert.Equal("已支付", reasons[3]);
                }
            });
        }

        [Fact]
        public void Saving_the_edited_detail_of_an_attendee_without_a_mobile_at_a_point_that_edits_it_succeeds()
        {
            var bvent = new Bvent { Id = NewId(), Title = "年会" };
            var point = new CheckinPoint
            {
                Id = NewId(), BventId = bvent.Id, Name = "主会场", Type = CheckinPointTypes.Register, Status = "Enable",
                CheckinRangeType = CheckinRangeType.All, DeliveryMode = DeliveryType.Not.Code, LeftCheckinDisplay = "[Mobile]\r\n[Position]"
            };
            ScanViewTests.SelectEvent(bvent, point);
            // No Mobile is given, so the Mobile editor starts empty and stays empty through the
            // save.
            var attendee = new Attendee
            {
                Id = NewId(), AttendeeId = NewId(), BventId = bvent.Id, MainBventId = bvent.Id, FullName = "孙八",
                Status = RegStatus.Registered.Code, CheckinCode = "7" + NewId().Substring(0, 10)
            };
            new AttendeeRepository().BatchSaveAttendeeAsync(bvent.Id, new List<Attendee> { attendee }, false).Wait();

            PumpedContext.Run(() =>
            {
                // the detail's rows take the main window's tooltip: without one no row is built
                using (var host = new DesignerPageTests.MainWindow { Width = 1300, Height = 800 })
                {
                    var view = new UcScanView(point) { Dock = DockStyle.Fill };
                    host.Controls.Add(view);
                    host.Show();
                    var detail = Assert.IsType<UcCheckinAttendeeDetailView>(ScanViewTests.Scan(view, attendee.CheckinCode));
                    // The save button turning visible is taken as the sign that the editors are
                    // built.
                    Assert.True(WinformAppDialogsTests.PumpUntil(() => WinformAppDialogsTests.Field<Control>(detail, "btnSaveChange").Visible), "no editor shown");
                    // the mobile stays empty; a save that changes nothing is refused, so the position is edited
                    WinformAppDialogsTests.Field<IDictionary<EventJoinEditor, BventField>>(detail, "_editors").Single(p => p.Value.FieldName == "Position").Key.Editor.Text = "经理";

                    // A 100 ms timer collects and closes every message box the save raises. A
                    // warning box adds its Message plus Descrption, and an info box adds its
                    // Message. Any warning therefore makes the final assert fail with its text
                    // shown.
                    var boxes = new List<string>();
                    var timer = new Timer { Interval = 100 };
                    timer.Tick += (s, e) =>
                    {
                        foreach (var box in Application.OpenForms.OfType<Form>().Where(f => f.Visible && (f is FrmWarnMessageBox || f is FrmInfoMessageBox)).ToList())
                        {
                            boxes.Add(box is FrmWarnMessageBox warn ? warn.Message + warn.Descrption : ((FrmInfoMessageBox)box).Message);
                            box.Close();
                        }
                    };
                    timer.Start();
                    // The save handler is called by its method name through the test helper.
                    WinformAppDialogsTests.Click(detail, "BtnSaveChange_Click");
                    // PumpUntil's result is not asserted, so a timeout shows up as an empty list
                    // in the assert below.
                    WinformAppDialogsTests.PumpUntil(() => boxes.Any());
                    timer.Dispose();
                    Assert.Equal(new[] { "保存成功" }, boxes);
                    // The edited position must land in the detail's DataContext.
                    Assert.Equal("经理", detail.DataContext.Position);
                }
            });
        }

        [Fact]
        public void The_attendee_detail_shows_the_registration_status_and_the_attendee_type_by_name()
        {
            // The Email field's RegPathId is reused as the attendee's RegistrationPathId. That
            // puts the field on the attendee's registration path, so the view is expected to build
            // an Email control.
            var bvent = new Bvent { Id = NewId(), Title = "年会", BventFields = new List<BventField> { new BventField { FieldName = "Email", DisplayName = "邮箱", RegPathId = NewId() } } };
            // The selected event is put into the shared settings before the view is built.
            ClientRuntimes.Settings.SelectedBventId = bvent.Id;
            ClientRuntimes.Settings.SelectedBvent = bvent;
            var attendee = new Attendee
            {
                Id = NewId(), AttendeeId = NewId(), BventId = bvent.Id, FullName = "张三", Status = RegStatus.Registered.Code,
                AttendeeTypeId = NewId(), AttendeeTypeName = "普通观众", RegistrationPathId = bvent.BventFields[0].RegPathId
            };

            PumpedContext.Run(() =>
            {
                using (var host = new Form { Width = 800, Height = 800 })
                {
                    var view = new UcAttendeeBaseInfoView(attendee) { Dock = DockStyle.Fill };
                    host.Controls.Add(view);
                    host.Show();
                    // Controls are named after field names, and the Email control appearing marks
                    // the detail as filled. Status then must show the display name of the
                    // Registered code, and AttendeeTypeId must show AttendeeTypeName rather than
                    // the id.
                    Assert.True(WinformAppDialogsTests.PumpUntil(() => view.Controls.ContainsKey("Email")), "the detail stayed empty");
                    Assert.Equal("报名成功", view.Controls["Status"].Text);
                    Assert.Equal("普通观众", view.Controls["AttendeeTypeId"].Text);
                }
            });
        }
    }
}
