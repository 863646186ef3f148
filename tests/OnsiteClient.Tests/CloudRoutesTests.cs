// Jobs of the seeded event that go through the local Web API to the cloud stand-in: an attendee's goods to hand
// out (核销商品), an unpaid order paid offline (现场收费), the exhibitor and certificate-receive pullers, and a
// check-in point archived and exported (签到点); the seeded exhibition event's exhibitor fields, exhibitors and
// organisation point (展商签到); attendees added on site and emergency check-in codes (应急证) of the seeded light event.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ICSharpCode.SharpZipLib.Zip;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.EventArgs;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate.OnsiteAttendee;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Infrastructure.EventDispatch;
using Velraren.OnsiteClient.LocalServicesCore.DataSync;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Repository;
using Velraren.OnsiteClient.Views;
using Xunit;

namespace OnsiteClient.Tests
{
    /// <summary>
    /// Being in the ModelContainer collection keeps these tests from running in parallel with
    /// DesignerPageTests, which also belongs to it. That matters because both classes write
    /// process-wide values such as ClientRuntimes.Settings.SelectedBventId.
    /// </summary>
    [Collection("ModelContainer")]
    public class CloudRoutesTests
    {
        /// <summary>
        /// Ids of records that the seed file given to CloudServer must contain. The assertions
        /// below depend on that seeded data.
        /// </summary>
        private const string SeededBventId = "3a0f0000-0000-4000-8000-0000000000b1";
        private const string ZhangSan = "3a0f0000-0000-4000-8000-000000000501";
        private const string ZhaoLiu = "3a0f0000-0000-4000-8000-000000000504";
        private const string ExhibitionBventId = "3a0f0000-0000-4000-8000-0000000000e1";
        private const string LightBventId = "3a0f0000-0000-4000-8000-0000000000f1";

        /// <summary>
        /// xUnit builds a new instance for each test, so this setup runs before every test, not
        /// once for the class.
        /// </summary>
        public CloudRoutesTests()
        {
            // Lazy in CloudAtSiteUri makes only the first call in the process start the server.
            // Later calls return at once.
            CloudAtSiteUri.EnsureStarted();
            RemoteApiFactory.Initialize();
            // The last test switches this shared setting to LightBventId. Resetting it here keeps
            // every other test on the seeded event, whatever order the tests run in.
            ClientRuntimes.Settings.SelectedBventId = SeededBventId;
        }

        [Fact]
        public async Task An_attendee_s_paid_goods_are_listed_and_a_hand_out_counts_against_them()
        {
            var model = ModelContainer.GetComponent<IDeliveryRecordModel>();
            // Assert.Single requires the seeded attendee to have exactly one item. The later
            // lookup with Single() relies on that too.
            var bag = Assert.Single(await model.GetAttendeeSkuItemsAsync(ZhangSan));
            Assert.Equal("会议资料袋", bag.SkuName);
            Assert.Equal(2, bag.Quantity);

            // One unit of the two is handed out by hand. ItemId and ItemName are copied from the
            // listed item, so the hand-out matches the line just read.
            var record = await model.DeliverAttendeeItemsAsync(new DeliveryAttendeeItemsCommand
            {
                BventId = SeededBventId, AttendeeId = ZhangSan, DeliveryMode = DeliveryType.Hand.Code,
                AttendeeItems = new[] { new DeliveryAttendeeItem { ItemId = bag.SkuId, ItemName = bag.SkuName, Quantity = 1 } }.ToList()
            });

            Assert.Equal(1, record.ItemQuantity);
            // This compares against the count read before the hand-out, not a fixed number. So it
            // checks that exactly one more unit is written off, whatever was handed out earlier.
            Assert.Equal(bag.WriteOffTotal + 1, (await model.GetAttendeeSkuItemsAsync(ZhangSan)).Single().WriteOffTotal);
        }

        [Fact]
        public async Task An_unpaid_order_paid_offline_leaves_the_attendee_paid_and_registered()
        {
            // Waits up to 15 s for NetConnectionMonitor to report a connection before the order
            // calls.
            CloudAtSiteUri.AwaitConnected();
            var model = ModelContainer.GetComponent<IAttendeeModel>();

            // Each entry pairs a key with a list of orders. The seeded attendee has one unpaid
            // entry holding one order of 200.
            var unpaid = Assert.Single(await model.GetUnPaidOrderListAsync(SeededBventId, ZhaoLiu));
            Assert.Equal(200, unpaid.Value.Single().TotalAmount);

            // The entry's key identifies what is paid offline. The same key indexes the order list
            // read back below.
            Assert.True(await model.BatchChangeOrderToOfflinePayAsync(ZhaoLiu, ZhaoLiu, new[] { unpaid.Key }, null));

            Assert.Empty(await model.GetUnPaidOrderListAsync(SeededBventId, ZhaoLiu));
            Assert.Equal(OrderStatus.Paid.Code, (await model.GetOrderListAsync(SeededBventId, ZhaoLiu))[unpaid.Key].Single().Status);
            // This reads through a fresh AttendeeRepository, so it checks what was written to the
            // local store, not the model's in-memory result.
            var stored = await new AttendeeRepository().GetAttendeeByIdAsync(SeededBventId, ZhaoLiu);
            Assert.Equal(new[] { PayStatus.Paid.Code, RegStatus.Registered.Code }, new[] { stored.PayStatus, stored.Status });
        }

        [Fact]
        public async Task The_exhibitor_puller_stores_the_event_s_exhibitors()
        {
            var sync = new ExhibitorAggregateDataSync(SeededBventId, new DataTransferStatusRepository(), new ExhibitorRepository(new AttendeeRepository()));
            // Resets the transfer status stored for this event before pulling, so the result does
            // not depend on any earlier pull of it.
            await sync.ResetStatusAsync();

            var pulled = Assert.Single(await sync.PullExhibitorsAsync());

            Assert.Equal("演示展商", pulled.Name);
            // Reading back through a new repository shows the pulled exhibitor was stored with its
            // check-in code.
            Assert.Equal("20000001", (await new ExhibitorRepository(new AttendeeRepository()).GetAsync(pulled.Id)).CheckinCode);
        }

        [Fact]
        public async Task The_certificate_receive_puller_stores_the_event_s_records()
        {
            var repository = new CertificateReceiveRecordRepository(new AttendeeRepository());
            var sync = new CertificateReceiveRecordDataSync(SeededBventId, new DataTransferStatusRepository(), repository);
            await sync.ResetStatusAsync();

            // The seeded event has exactly one certificate-receive record. Its AttendeeId is the
            // key passed to GetRecordByCertificateIdAsync below.
            var pulled = Assert.Single(await sync.PullCertificateReceiveRecordsAsync());

            Assert.Equal("孙八", (await repository.GetRecordByCertificateIdAsync(SeededBventId, pulled.AttendeeId)).ReceiveName);
        }

        /// <summary>
        /// A list view holding only what CheckinPointListPersenter reads and writes. The test sets
        /// IsFiled and reads the presenter's page back from DataSource.
        /// </summary>
        private class FakeCheckinPointListView : FakePagedView, ICheckinPointListView
        {
            public string CheckinPointType { get; set; } = "";
            /// <summary>
            /// Set to true by the test, so the first page lists archived points.
            /// </summary>
            public bool IsFiled { get; set; }
            public string SearchQuery { get; set; } = "";
            public string ScreenQuery { get; set; } = "";
            public long TotalCount { get; set; }
            /// <summary>
            /// Left empty: the test does not check the per-type counts.
            /// </summary>
            public void ShowCheckinPointTypeCountStatistics(List<CheckinPointTypeCountStatistics> statistics, int filedCount) { }
        }

        /// <summary>
        /// Gives CheckinPointDetailPersenter the id of the point to archive.
        /// </summary>
        private class FakeCheckinPointDetailView : FakeView, ICheckinPointDetailView
        {
            public string CheckinPointId { get; set; }
        }

        [Fact]
        public async Task A_point_archived_from_its_details_is_listed_as_archived_and_their_export_zips_each_point_s_auth_qr_code()
        {
            const string branchPoint = "3a0f0000-0000-4000-8000-000000000402";
            // The point is archived through the detail presenter before the list is loaded, so the
            // list must show it.
            Assert.True(await new CheckinPointDetailPersenter(new FakeCheckinPointDetailView { CheckinPointId = branchPoint }).ArchiveAsync());
            var view = new FakeCheckinPointListView { IsFiled = true };
            var presenter = new CheckinPointListPersenter(view);
            await presenter.MoveToFirstAsync();
            // The presenter puts its page into DataSource as a PaginatedItemsBody<CheckinPoint>.
            // The list is copied so it can be reused for the export.
            var archived = ((PaginatedItemsBody<CheckinPoint>)view.DataSource).List.ToList();
            Assert.Contains(archived, p => p.Id == branchPoint);

            // A GUID in the file name keeps runs from colliding on the same temp file.
            var file = Path.Combine(Path.GetTempPath(), "points-" + Guid.NewGuid().ToString("N") + ".zip");
            var done = new ManualResetEventSlim();
            // The export reports its progress on EventBus. Only the Completed status releases the
            // wait below.
            EventHandler<ExportCheckinPointStateChangedEventArgs> onState = (s, e) => { if (e.ExportDataStatus == ExportDataStatusEnum.Completed.Code) done.Set(); };
            // Subscribed before ExportAsync starts, so a completion raised early is not missed.
            EventBus.Subscribe("ExportCheckinPointStateChanged", onState);
            try
            {
                await presenter.ExportAsync(file, archived);
                // Waits up to 60 s. The zip is only opened after completion has been reported.
                Assert.True(done.Wait(60000));
            }
            finally
            {
                // Removed in finally, so the handler does not stay on the static bus for later
                // tests even when the wait fails.
                EventBus.UnSubscribe("ExportCheckinPointStateChanged", onState);
            }
            using (var zip = new ZipFile(file))
            {
                // Only entries whose names end in "_wx.jpg" are read. Each one is copied into
                // memory and decoded as a barcode with ZXing.
                var codes = zip.Cast<ZipEntry>().Where(e => e.Name.EndsWith("_wx.jpg")).Select(e =>
                {
                    var image = new MemoryStream();
                    zip.GetInputStream(e).CopyTo(image);
                    return new ZXing.BarcodeReader().Decode(new Bitmap(image)).Text;
                }).ToList();
                // Every exported point needs exactly one decoded code ending in "checkinPointId="
                // plus its id, so a missing or duplicated image fails.
                Assert.All(archived, p => Assert.Single(codes, c => c.EndsWith("checkinPointId=" + p.Id)));
            }
        }

        [Fact]
        public async Task A_scanned_exhibitor_s_details_are_formatted_with_the_exhibition_event_s_exhibitor_fields()
        {
            var bvents = ModelContainer.GetComponent<IBventModel>();
            // The exhibition event is refreshed first. Its fields, single check-in point and
            // exhibitors are then pulled into the local store.
            Assert.True(await bvents.RefreshAsync(ExhibitionBventId));
            var statuses = new DataTransferStatusRepository();
            // Both syncs share one DataTransferStatusRepository. Each is reset before pulling, so
            // earlier pulls of this event do not filter the results.
            var bventSync = new BventAggregateDataSync(ExhibitionBventId, statuses, new BventRepository(), new CheckinPointRepository());
            await bventSync.ResetStatusAsync();
            await bventSync.PullBventFieldsAsync();
            var point = Assert.Single(await bventSync.PullCheckinPointsAsync());
            var exhibitorSync = new ExhibitorAggregateDataSync(ExhibitionBventId, statuses, new ExhibitorRepository(new AttendeeRepository()));
            await exhibitorSync.ResetStatusAsync();
            // The exhibitor is picked by check-in code from everything pulled, as a scan would
            // find it.
            var scanned = (await exhibitorSync.PullExhibitorsAsync()).Single(e => e.CheckinCode == "30000001");
            // The formatter runs with the exhibition event's details as the selected event.
            ClientRuntimes.Settings.SelectedBvent = await bvents.GetDetailAsync(ExhibitionBventId);

            var shown = await new CheckinSuccessOrganizationFormater(point, scanned).GetFormattedLeftDisplayInfo();

            // The text is one line per exhibitor field, in the form label：value, joined by \r\n.
            Assert.Equal("展商名称：星河电子\r\n联系人：周九\r\n联系电话：13900000011", shown.DisplayText);
        }

        [Fact]
        public async Task Attendees_added_on_site_come_back_in_the_pull_and_generated_emergency_codes_are_listed()
        {
            // Seeded attendee type and ticket ids of the light event.
            const string type = "3a0f0000-0000-4000-8000-000000000f31", ticket = "3a0f0000-0000-4000-8000-000000000f61";
            var attendees = ModelContainer.GetComponent<IAttendeeModel>();
            // Switches the shared setting to the light event. The constructor sets it back for the
            // next test.
            ClientRuntimes.Settings.SelectedBventId = LightBventId;
            Assert.True(await ModelContainer.GetComponent<IBventModel>().RefreshAsync(LightBventId));
            var quick = await attendees.QuickyCreateAttendeeAsync(new Attendee { FullName = "孙九", TicketId = ticket, BventId = LightBventId, MainBventId = LightBventId });
            // Attendee types are pulled before AddAttendeeAsync, whose JSON names the type by id.
            await new BventAggregateDataSync(LightBventId, new DataTransferStatusRepository(), new BventRepository(), new CheckinPointRepository()).PullAttendeeTypesAsync();
            // In this interpolated string {{ and }} produce single braces. The argument reads
            // {'AttendeeTypeId':'…','TicketId':'…','FieldValues':{'FullName':'…'}}, with
            // single-quoted JSON.
            var added = await attendees.AddAttendeeAsync($"{{'AttendeeTypeId':'{type}','TicketId':'{ticket}','FieldValues':{{'FullName':'钱七'}}}}", false);
            var offline = ModelContainer.GetComponent<IOfflineAttendeeModel>();
            // Six hex digits from a new GUID make a name that the keyword search at the listing
            // matches only for codes generated in this run.
            var name = "Temp" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Assert.True(await offline.GenerateRuleCodeAsync(LightBventId, new CreateOfflineAttendeeRequest
            {
                AttendeeRole = AttendeeRole.Registrant, AttendeeTypeId = type, TicketId = ticket, TicketCode = "T01", FullName = name, Count = 2
            }));
            var listed = await offline.GetPaginatedOfflineAttendeesAsync(1, 20, LightBventId, new QueryOfflineAttendeeRequest { PageNo = 1, PageSize = 20, BventId = LightBventId, KeyWords = name });
            // With Count = 2, the two listed codes must be distinct and both begin with "41".
            Assert.Equal(2, listed.List.Select(o => o.CheckinCode).Distinct().Count(c => c.StartsWith("41")));

            // 参会人拉取略过 2 秒内更新的；快捷创建的本地没有租户，拉取后为会议的
            await Task.Delay(2500);
            // The full refresh must succeed before the two attendees are read back from the local
            // store.
            Assert.True(await attendees.FullRefreshAsync());
            // The expected tenant is the id that EventSyncTests names SeededTopOrgId.
            Assert.Equal("3a0f0000-0000-4000-8000-000000000001", (await new AttendeeRepository().GetAttendeeByIdAsync(LightBventId, quick.AttendeeId)).TenantId);
            Assert.Equal("钱七", (await new AttendeeRepository().GetAttendeeByIdAsync(LightBventId, added.AttendeeId)).FullName);
        }
    }
}
