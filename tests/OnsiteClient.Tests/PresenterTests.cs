/*
 * Tests presenters and the print worker against the repositories and the local Web API shared by
 * the ModelContainer collection. Each test inserts a fresh event under new GUID ids and selects it
 * in the static ClientRuntimes.Settings, so data left by other tests never matches. Fake views
 * implement only what the presenters read or write. The tests cover attendee paging and literal
 * search, a badge template's NotEq ticket condition, offline check-in validation, and a quick
 * print that must leave one new PDF in the CUPS-PDF output folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.BadgeDesigner.Layers;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Presenters.Print;
using Velraren.OnsiteClient.Repository;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;
using Xunit;

namespace OnsiteClient.Tests
{
    /// <summary>
    /// The presenters over the local Web API that the ModelContainer collection starts at LocalApiSiteUri.
    /// </summary>
    [Collection("ModelContainer")]
    public class PresenterTests
    {
        /// <summary>
        /// "N" format gives 32 hex digits with no hyphens.
        /// </summary>
        private static string NewId() => Guid.NewGuid().ToString("N");

        /// <summary>The attendee list as a view shows it: the presenter sets DataSource; the condition is the event's own.</summary>
        private class FakeAttendeeListView : FakePagedView, IAttendeeListView
        {
            public string SearchQuery { get; set; }
            public string ScreenQuery { get; set; }
            /// <summary>
            /// Reads the event selected in the settings, so SelectNewBventAsync must run before the
            /// presenter asks for the condition.
            /// </summary>
            public AttendeeConditionGroup BuildCondition() => ClientRuntimes.Settings.SelectedBvent.BuildCondition(null, SearchQuery);
            public Dictionary<string, string> AttendeeTypes { get; set; }
            public Dictionary<string, string> Tickets { get; set; }
            /// <summary>
            /// A no-op, since no status view exists here.
            /// </summary>
            public void ShowOrHidePrintTaskStatusView(bool show) { }
            public List<BventField> ShowFields { get; set; }
            /// <summary>
            /// No rows are ever selected in these tests.
            /// </summary>
            public Task<List<Attendee>> GetSelectedAttendeesAsync() => Task.FromResult(new List<Attendee>());
            public string SelectedSubBventId { get; set; }
            public AttendeeExhibitionFilters ExhibitionAttendeeFilter { get; set; }
        }

        /// <summary>The scan page as its presenter sees it: the point it scans at and the code typed.</summary>
        private class FakeScanView : FakeView, IScanView
        {
            public CheckinPoint DataContext { get; set; }
            /// <summary>
            /// The point being scanned at is always the one set as DataContext.
            /// </summary>
            public CheckinPoint ActivedCheckinPoint => DataContext;
            public string CheckinInput { get; set; }
            /// <summary>
            /// Fixed direction, so every scan here is an entry.
            /// </summary>
            public string Direction => "In";
        }

        /// <summary>
        /// Stores both the id and the object in the settings, so readers of either find the new
        /// event.
        /// </summary>
        private static async Task<Bvent> SelectNewBventAsync()
        {
            var bvent = new Bvent { Id = NewId(), Title = "年会" };
            await new BventRepository().InsertAsync(bvent);
            ClientRuntimes.Settings.SelectedBventId = bvent.Id;
            ClientRuntimes.Settings.SelectedBvent = bvent;
            return bvent;
        }

        /// <summary>
        /// CheckinCode is "8" plus ten hex characters, eleven characters in all, unique per
        /// attendee.
        /// </summary>
        private static Attendee NewAttendee(string bventId, string name, string status) => new Attendee
        {
            Id = NewId(), AttendeeId = NewId(), BventId = bventId, MainBventId = bventId, FullName = name, Status = status,
            CheckinCode = "8" + Guid.NewGuid().ToString("N").Substring(0, 10)
        };

        [Fact]
        public async Task Attendee_list_loads_a_page_of_the_events_attendees_matching_the_search_without_cancelled_ones()
        {
            var bvent = await SelectNewBventAsync();
            await new AttendeeRepository().BatchSaveAttendeeAsync(bvent.Id, new List<Attendee>
            {
                NewAttendee(bvent.Id, "张三", RegStatus.Registered.Code),
                NewAttendee(bvent.Id, "张四", RegStatus.Unregistered.Code),
                NewAttendee(bvent.Id, "张五", RegStatus.Cancelled.Code),
                NewAttendee(bvent.Id, "李六", RegStatus.Registered.Code)
            }, false);
            // The search "张" matches three of the four names; the cancelled one must still be left
            // out.
            var view = new FakeAttendeeListView { SelectedSubBventId = bvent.Id, PageSize = 10, SearchQuery = "张" };
            var presenter = new AttendeeListPersenter(view);

            // Moving to the first page fills DataSource and sets the page index to 1, so the index
            // is 1-based.
            await presenter.MoveToFirstAsync();

            var page = Assert.IsType<PaginatedItemsBody<Attendee>>(view.DataSource);
            // Sorted before comparing, because the order the query returns is not asserted.
            Assert.Equal(new[] { "张三", "张四" }, page.List.Select(a => a.FullName).OrderBy(n => n));
            Assert.Equal(2, page.TotalCount);
            Assert.Equal(1, view.CurrentPageIndex);
        }

        [Fact]
        public async Task Attendee_list_search_takes_wildcards_and_brackets_in_the_query_literally()
        {
            var bvent = await SelectNewBventAsync();
            await new AttendeeRepository().BatchSaveAttendeeAsync(bvent.Id, new List<Attendee>
            {
                NewAttendee(bvent.Id, "王_五[北京]", RegStatus.Registered.Code),
                NewAttendee(bvent.Id, "王x五[北京]", RegStatus.Registered.Code)
            }, false);
            // Read as a pattern, "_" would match the "x" and "[" could open a character class;
            // taken literally, only the first name matches.
            var view = new FakeAttendeeListView { SelectedSubBventId = bvent.Id, PageSize = 10, SearchQuery = "王_五[" };

            await new AttendeeListPersenter(view).MoveToFirstAsync();

            var page = Assert.IsType<PaginatedItemsBody<Attendee>>(view.DataSource);
            Assert.Equal("王_五[北京]", Assert.Single(page.List).FullName);
        }

        [Fact]
        public void A_badge_template_for_all_tickets_but_one_is_not_chosen_for_an_attendee_holding_that_ticket()
        {
            // 条件里存的是票种名称，和“等于”一样按名称比较
            var conditions = new List<BadgeTempCondition>
            {
                new BadgeTempCondition { FieldName = "TicketId", FieldAction = "NotEq", FieldValue = "VIP", DataType = "Ticket" }
            };
            // Null dependencies are enough, since only condition matching is called.
            var center = new BadgeTemplateCenter(null, null);

            // Both attendees differ by ticket id, but only the one whose TicketName equals "VIP"
            // fails the NotEq condition.
            Assert.False(center.IsMathConditionByAttendee(new Attendee { TicketId = "t1", TicketName = "VIP" }, new BadgeTemplate(), conditions));
            Assert.True(center.IsMathConditionByAttendee(new Attendee { TicketId = "t2", TicketName = "普通票" }, new BadgeTemplate(), conditions));
        }

        [Fact]
        public async Task Offline_check_in_records_a_valid_code_and_refuses_an_invalid_one()
        {
            var bvent = await SelectNewBventAsync();
            // Offline check-in is enabled on the point, and the input is twelve digits.
            var view = new FakeScanView { DataContext = new CheckinPoint { Id = NewId(), BventId = bvent.Id, UseOffLineCheckIn = true }, CheckinInput = "123456789012" };
            var presenter = new CheckinPersenter(view);

            // The argument is only the source label stored with the scan.
            var result = await presenter.OffLineCheckinAsync("回车签到");

            Assert.Equal(MatchStatus.Success, result.CheckinMatchStatus);
            Assert.Equal("123456789012", result.ScanRecord.ScanCode);
            view.CheckinInput = "abc";
            // xUnit's ThrowsAsync<Exception> matches only the exact Exception type, not a
            // subclass.
            await Assert.ThrowsAsync<Exception>(() => presenter.OffLineCheckinAsync("回车签到"));
        }

        [Fact]
        public async Task QuickPrintWorker_prints_a_stored_template_for_an_attendee_to_the_default_cups_pdf_queue()
        {
            // 与主程序启动时相同：胸卡设计器提供纸张的绘制
            BadgeTemplateExt.CanvasPainter = new BadgeCanvasPainter();
            var bvent = await SelectNewBventAsync();
            var attendee = NewAttendee(bvent.Id, "王五", RegStatus.Registered.Code);
            await new AttendeeRepository().BatchSaveAttendeeAsync(bvent.Id, new List<Attendee> { attendee }, false);
            // Turns the FullName field into a text element of the badge canvas.
            var nameDetail = CanvasConverter.ConvertFromBventField(new BventField { FieldName = nameof(Attendee.FullName), DisplayName = "姓名" });
            nameDetail.Left = 5; nameDetail.Top = 5; nameDetail.Width = 80; nameDetail.Height = 10;
            var paperId = NewId();
            // A 90 by 120 canvas holding the one name layer, sharing paperId with it.
            var canvas = new Canvas(paperId, new Size(90, 120), new List<LayerBase> { LayerFactory.CreateLayer(paperId, NewId(), nameDetail) });
            var templateId = NewId();
            // The canvas becomes the template's front paper and is linked to it through
            // TemplateId.
            var paper = CanvasConverter.ConvertToBadgeStyle(canvas, BadgePaperTypes.Front);
            paper.TemplateId = templateId;
            await new BadgeRepository().BatchSaveBadgeTemplatesAsync(new List<BadgeTemplate>
            {
                new BadgeTemplate { Id = templateId, BventId = bvent.Id, Title = "胸卡", Papers = new List<BadgePaper> { paper } }
            });
            // The template is read back through the model, so the worker gets it as the app would
            // load it.
            var template = await ModelContainer.GetComponent<IBadgeTemplateModel>().GetBadgeTemplate(templateId);
            // The folder under HOME where the CUPS-PDF queue writes its files.
            var pdfFolder = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            // Files already present are noted, so only PDFs written by this print count.
            var before = Directory.Exists(pdfFolder) ? Directory.GetFiles(pdfFolder, "*.pdf") : new string[0];
            var succeeded = 0;
            var worker = new QuickPrintWorker(attendee, template, "QuickPrint");
            // Interlocked, because the event may be raised on a thread other than the test's.
            worker.PrintSuccessed += (s, e) => Interlocked.Increment(ref succeeded);

            worker.Print();

            // The success count is checked right after Print, so Print must raise the event before
            // it returns.
            Assert.Equal(1, succeeded);
            string[] added = new string[0];
            // 打印机对象建了预览窗体，当前线程的同步上下文成了 WinForms 的(没有消息循环)，此后不再 await
            for (var i = 0; i < 60 && added.Length == 0; i++)
            {
                // Polls every 500 ms up to 60 times, about 30 seconds, for the print queue to
                // write the file.
                Thread.Sleep(500);
                added = Directory.Exists(pdfFolder) ? Directory.GetFiles(pdfFolder, "*.pdf").Except(before).ToArray() : added;
            }
            // Exactly one new, non-empty PDF must appear.
            Assert.Single(added);
            Assert.True(new FileInfo(added[0]).Length > 0);
        }
    }
}
