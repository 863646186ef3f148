/*
 * Presenter for the attendee check-in detail view. The constructor resolves its models from
 * ModelContainer, and the methods read shared state from the view, chiefly DataContext (the
 * attendee) and CheckinPoint. The presenter cancels check-ins, saves edits and reloads the
 * attendee, chooses a badge template and prints it, tracks whether a badge exists, and runs item
 * write-off in the background after check-in. HasBadge starts false in DoInitView and is set true
 * by a successful print or by CheckAttendeeHasBadge. Most remaining public methods forward
 * directly to a model.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Presenters.Print;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using System.Linq;
using System.ComponentModel;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.Entity.Aggregates.Certificate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.AppInfrastructure.Constants;

namespace Velraren.OnsiteClient.Presenters
{
    public partial class CheckinAttendeeDetailPersenter : AbstractPresenterBase<Attendee>
    {
        protected ICheckinAttendeeDetailView CheckinAttendeeDetailView { get; }

        protected IAttendeeModel AttendeeModel { get; }

        protected IAttendeeConditionModel AttendeeConditionModel { get; }

        protected IBadgeTemplateModel BadgeTemplateModel { get; }
        protected IDeliveryModel DeliveryModel { get; }

        protected IExhibitorModel ExhibitorModel { get; }

        /// <summary>
        /// The base class receives the IAttendeeModel as CurrentModel, and AttendeeModel is
        /// recovered from it with an `as` cast, so it is null if CurrentModel is not an
        /// IAttendeeModel.
        /// </summary>
        public CheckinAttendeeDetailPersenter(ICheckinAttendeeDetailView view) : base(view, ModelContainer.GetComponent<IAttendeeModel>())
        {
            this.CheckinAttendeeDetailView = view;
            this.AttendeeModel = this.CurrentModel as IAttendeeModel;
            this.AttendeeConditionModel = ModelContainer.GetComponent<IAttendeeConditionModel>();
            this.BadgeTemplateModel = ModelContainer.GetComponent<IBadgeTemplateModel>();
            this.DeliveryModel = ModelContainer.GetComponent<IDeliveryModel>();
            this.ExhibitorModel = ModelContainer.GetComponent<IExhibitorModel>();
        }

        protected override void DoInitView(params string[] args)
        {
            // HasBadge is only ever set to true elsewhere in this class, so this is the only place
            // it becomes false.
            CheckinAttendeeDetailView.HasBadge = false;
        }

        /// <summary>
        /// The view must have DataContext and CheckinPoint set. For a non-master event the request
        /// uses the selected event id, and BindAttendeeId equals AttendeeId. For a master event
        /// with no event bound to the check-in point, EventConstant.MergeBventId is used instead.
        /// If an event is bound, its id is used, and the attendee's BventList entry for it supplies
        /// BindAttendeeId. Example: bound event "B2" with a BventList entry {BventId "B2",
        /// AttendeeId "A9"} gives BventId "B2" and BindAttendeeId "A9".
        /// </summary>
        public async Task<bool> CancelCheckinAsync()
        {
            var attendeeId = CheckinAttendeeDetailView.DataContext.AttendeeId;
            var checkinPointId = CheckinAttendeeDetailView.CheckinPoint.Id;
            var bventId = Settings.SelectedBventId;
            var bindAttendeeId = attendeeId;
            if (Settings.SelectedBvent.IsMaster)
            {
                var bindBventId = CheckinAttendeeDetailView.CheckinPoint.BindBventId;
                if (bindBventId.IsNullOrWhiteSpace())
                {
                    bventId = EventConstant.MergeBventId;
                }
                else
                {
                    bventId = bindBventId;
                    var bventMerge = CheckinAttendeeDetailView.DataContext.BventList.FirstOrDefault(p => p.BventId == bventId);
                    if (bventMerge != null && !bventMerge.AttendeeId.IsNullOrWhiteSpace())
                    {
                        bindAttendeeId = bventMerge.AttendeeId;
                    }
                }
            }
            var cancelCheckinRquest = new CancelCheckinRquest
            {
                BventId = bventId,
                AttendeeId = attendeeId,
                CheckinPointId = checkinPointId,
                AttendeeRole = CheckinAttendeeDetailView.DataContext.AttendeeRole,
                BindAttendeeId = bindAttendeeId
            };
            return await AttendeeModel.CancelCheckinAsync(cancelCheckinRquest);
        }

        public async Task<bool> SaveModifyAsync()
        {
            // The edit logs come from the view and are keyed by the current attendee id.
            var logs = CheckinAttendeeDetailView.GetEditResult(CheckinAttendeeDetailView.DataContext.AttendeeId);
            try
            {
                if (await AttendeeModel.SaveModifyAsync(logs))
                {
                    // After a successful save, DataContext is replaced by a fresh fetch so the
                    // view shows stored values; if this fetch throws, the save has already
                    // happened but the method still returns false.
                    this.CheckinAttendeeDetailView.DataContext = await this.AttendeeModel.GetAttendeeByIdAsync(this.CheckinAttendeeDetailView.DataContext.BventId, this.CheckinAttendeeDetailView.DataContext.AttendeeId);
                    return true;
                }
            }
            catch (System.Exception ex)
            {
                Infrastructure.Logger.Error<CheckinAttendeeDetailPersenter>(nameof(SaveModifyAsync), ex);
            }

            return false;
        }

        /// <summary>
        /// Initializes the badge template center for MainBventId before any lookup. Type
        /// "Attendees" ignores the configured template id. Without an id, a type other than "Fixed"
        /// picks candidates matching the attendee. Type "Fixed" keeps the candidate list empty and
        /// so throws the second AppException.
        /// </summary>
        public async Task<BadgeTemplate> GetBadgeTemplate()
        {
            var attend = CheckinAttendeeDetailView.DataContext;
            var checkPoint = CheckinAttendeeDetailView.CheckinPoint;
            var badgeTemplateCenter = ModelContainer.GetComponent<IBadgeTemplateCenter>();
            await badgeTemplateCenter.InitializeAsync(attend.MainBventId);
            var templateId = checkPoint.PrintTemplateId;
            if (checkPoint.PrintTemplateType == "Attendees")
            {
                templateId = "";
            }
            if (templateId.IsNullOrWhiteSpace())
            {
                var badgeTemplates = badgeTemplateCenter.GetAllCardDesigns(checkPoint.BventId);
                if (badgeTemplates.IsEmpty())
                {
                    throw new AppException("当前会议没有胸卡模板可以打印，请先设计一个胸卡模板！");
                }

                var queryTemplates = new List<BadgeTemplate>();
                if (checkPoint.PrintTemplateType != "Fixed")
                {
                    queryTemplates = badgeTemplateCenter.GetAttendeeTemplates(checkPoint.BventId, attend);

                    // This fallback is reachable only for type "Attendees": for the other types it
                    // would need a nonblank PrintTemplateId, and such an id skips the whole block.
                    if (queryTemplates.IsEmpty() && !string.IsNullOrWhiteSpace(checkPoint.PrintTemplateId))
                    {
                        var defaultTemplate = badgeTemplates.FirstOrDefault(x => x.Id == checkPoint.PrintTemplateId);
                        if (defaultTemplate != null)
                        {
                            queryTemplates.Add(defaultTemplate);
                        }
                    }
                }
                if (queryTemplates.IsEmpty())
                {
                    throw new AppException("当前会议没有参会人类别对应的胸卡模板可以打印，请先设计一个胸卡模板！");
                }
                // Exactly one candidate is used directly; with several, the view chooses, and a
                // blank choice makes the method return null.
                if (queryTemplates.Count() == 1)
                {
                    templateId = queryTemplates[0].Id;
                }
                else
                {
                    templateId = CheckinAttendeeDetailView.SelectPrintBadgeTemplate(attend, queryTemplates);
                }
            }

            if (!templateId.IsNullOrWhiteSpace())
            {
                // The final lookup is by MainBventId, while the design lists above were read by
                // the check-in point's BventId.
                return badgeTemplateCenter.GetBadgeTemplateById(attend.MainBventId, templateId);
            }

            return null;
        }

        public void PrintToPrinter(BadgeTemplate template)
        {
            var attend = CheckinAttendeeDetailView.DataContext;
            var checkPoint = CheckinAttendeeDetailView.CheckinPoint;
            // Print mode "Auto" maps to the Auoto preparation code; any other value maps to Hand.
            var printWorker = new QuickPrintWorker(attend, template, checkPoint.PrintMode == "Auto" ? CertificatePreparationMethod.Auoto.Code : CertificatePreparationMethod.Hand.Code, checkPoint);
            // A new worker is created and subscribed on each call, so each print raises its own
            // success callback.
            printWorker.PrintSuccessed += PrintWorker_PrintSuccessed;
            printWorker.Print(false);
        }

        /// <summary>
        /// Marks the badge as present and, when the attendee has a certificate with status "2",
        /// moves the view's status to "3".
        /// </summary>
        private void PrintWorker_PrintSuccessed(object sender, PrintSucceedEventArgs e)
        {
            CheckinAttendeeDetailView.HasBadge = true;
            if (!string.IsNullOrWhiteSpace(CheckinAttendeeDetailView.DataContext.CertificateId) && CheckinAttendeeDetailView.DataContext.CertificateStatus == "2")
            {
                CheckinAttendeeDetailView.UpdateAttendeeCertificateStatus("3");
            }

        }

        /// <summary>
        /// Only sets HasBadge to true for a positive PrintCount; a zero count leaves the current
        /// value unchanged.
        /// </summary>
        public void CheckAttendeeHasBadge()
        {
            if (CheckinAttendeeDetailView.DataContext.PrintCount > 0)
            {
                CheckinAttendeeDetailView.HasBadge = true;
            }
        }

        /// <summary>
        /// Nothing runs when the check-in point's delivery mode is Not. Otherwise a
        /// BackgroundWorker fetches the attendee's SKU items. Hand mode then only shows the
        /// delivering button, while any other mode auto-delivers and reports the result.
        /// </summary>
        public void HandleAttendeeUndleiveredItems()
        {
            var attendee = CheckinAttendeeDetailView.DataContext;
            var checkinPoint = CheckinAttendeeDetailView.CheckinPoint;
            var checkinRecord = CheckinAttendeeDetailView.CheckinRecord;
            BackgroundWorker bgWorker = new BackgroundWorker();
            bgWorker.DoWork += (s, e) =>
            {
                // Blocking on .Result is done on the worker thread, and any failure propagates to
                // RunWorkerCompleted through e.Error.
                var writeOrWriteOff = ModelContainer.GetComponent<IDeliveryRecordModel>().GetAttendeeSkuItemsAsync(attendee.AttendeeId).Result;
                if (checkinPoint.DeliveryMode == DeliveryType.Hand.Code)
                {
                    CheckinAttendeeDetailView.ShowDeliveringButton();
                }
                else
                {
                    var deliverUndeliveredItemResult = AutoDeliveringAttendeeItemsAsync(checkinPoint, attendee, checkinRecord, writeOrWriteOff).Result;
                    if (deliverUndeliveredItemResult != null && !deliverUndeliveredItemResult.Details.IsEmpty())
                    {
                        var message = "";
                        foreach (var detail in deliverUndeliveredItemResult.Details)
                        {
                            // Builds "name x quantity," entries; for example, items Pen 1 and Bag
                            // 2 give "Penx1,Bagx2," with a trailing comma.
                            message += $"{detail.ItemName}x{detail.Quantity},";
                        }

                        CheckinAttendeeDetailView.ShowWarning(message, "核销成功");
                    }
                }
            };
            bgWorker.RunWorkerCompleted += (s, e) =>
            {
                if (e.Error != null)
                {
                    // GetBaseException unwraps the AggregateException that .Result produces, so
                    // the innermost error message is shown.
                    CheckinAttendeeDetailView.ShowWarning(e.Error.GetBaseException().Message, "提示");
                }
            };
            if (checkinPoint.DeliveryMode != DeliveryType.Not.Code)
            {
                bgWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// When no item qualifies, shows a message and returns null, which the caller treats as
        /// nothing delivered. Otherwise sends one Auto-mode command carrying all eligible items,
        /// the check-in record id (checkinRecord must not be null) and this workstation's MAC
        /// address as DeviceId.
        /// </summary>
        private async Task<DeliveryRecord> AutoDeliveringAttendeeItemsAsync(CheckinPoint checkinPoint, Attendee attendee, CheckinRecord checkinRecord, List<AttendeeSkuItemModel> attendeeSkuItems)
        {
            var canDeliveringItems = GetRealCanAutoDeliveryItems(checkinPoint, attendeeSkuItems);
            if (!canDeliveringItems.Any())
            {
                this.CheckinAttendeeDetailView.ShowMessage("无可核销商品！", "提示");
            }
            if (canDeliveringItems.Any())
            {
                var component = ModelContainer.GetComponent<IDeliveryRecordModel>();
                var deliveryAttendeeItemsCommand = new DeliveryAttendeeItemsCommand
                {
                    BventId = attendee.MainBventId,
                    AttendeeId = attendee.AttendeeId,
                    CheckinCode = attendee.CheckinCode,
                    CheckinPointId = checkinPoint.Id,
                    DeliveryMode = DeliveryType.Auto.Code,
                    CheckinRecordId = checkinRecord.Id,
                    DeviceId = WorkStationInfo.Current.MacAddress,
                    AttendeeItems = new List<DeliveryAttendeeItem>()
                };
                foreach (var item in canDeliveringItems)
                {
                    deliveryAttendeeItemsCommand.AttendeeItems.Add(new DeliveryAttendeeItem
                    {
                        ItemId = item.ItemId,
                        ItemName = item.ItemName,
                        Quantity = item.Quantity,
                        Remark = item.Remark
                    });
                }
                return await component.DeliverAttendeeItemsAsync(deliveryAttendeeItemsCommand);
            }

            return null;
        }

        /// <summary>
        /// A null DeliverySettings list yields no items. Each setting is matched to the first SKU
        /// whose SkuId equals the setting's ItemId. Remaining is Quantity minus WriteOffTotal, and
        /// items with nothing remaining are skipped. "Custom" delivers AutoDeliveryQuantity, capped
        /// at the remaining amount with an explanatory remark; any other type delivers everything
        /// remaining.
        /// </summary>
        private List<DeliveryAttendeeItem> GetRealCanAutoDeliveryItems(CheckinPoint checkinPoint, List<AttendeeSkuItemModel> attendeeSkuItems)
        {
            var canDeliveringItems = new List<DeliveryAttendeeItem>();
            foreach (var setting in (checkinPoint.DeliverySettings ?? new List<CheckinDeliverySetting>()))
            {
                var item = attendeeSkuItems.FirstOrDefault(t => t.SkuId == setting.ItemId);
                if (item != null)
                {
                    var canDeliveryValue = item.Quantity - item.WriteOffTotal;
                    if (canDeliveryValue > 0)
                    {
                        var canDeliveryItem = new DeliveryAttendeeItem
                        {
                            ItemId = item.SkuId,
                            ItemName = item.SkuName,
                        };
                        // Example: Quantity 5 and WriteOffTotal 3 leave 2. Custom 1 delivers 1;
                        // Custom 3 is capped to 2 and gets the remark; a non-Custom type delivers
                        // 2.
                        var configDeliveryValue = setting.DeliveryQuantityType == "Custom" ? (decimal)setting.AutoDeliveryQuantity : canDeliveryValue;
                        if (canDeliveryValue >= configDeliveryValue)
                        {
                            canDeliveryItem.Quantity = configDeliveryValue;
                        }
                        else
                        {
                            canDeliveryItem.Quantity = canDeliveryValue;
                            canDeliveryItem.Remark = $"实际可核销数量[{canDeliveryValue}]，小于自动核销数量[{configDeliveryValue}]，本地自动核销[{canDeliveryValue}]";
                        }

                        // Two settings for the same item each add their own entry, so that item
                        // appears twice in the command.
                        canDeliveringItems.Add(canDeliveryItem);
                    }
                }
            }

            return canDeliveringItems;
        }

        /// <summary>
        /// Forwards to DeliveryModel unchanged; the methods from here down are thin pass-throughs
        /// to a model.
        /// </summary>
        public async Task<List<CheckinRecord>> GetCheckinRecordByAttendeeId(string attendeeId, string direction, string checkinPointId)
        {
            return await this.DeliveryModel.GetCheckinRecordByAttendeeIdAsync(attendeeId, direction, checkinPointId);
        }

        public async Task<string> UploadAvatarAsync(UploadAvatarRequest requst)
        {
            return await this.AttendeeModel.UploadAvatarAsync(requst);
        }

        public async Task<Dictionary<string, List<OrderInfo>>> GetUnPaidOrderListAsync(string bventId, string attendeeId)
        {
            return await AttendeeModel.GetUnPaidOrderListAsync(bventId, attendeeId);
        }

        public async Task<Dictionary<string, List<OrderInfo>>> GetOrderListAsync(string bventId, string attendeeId)
        {
            return await AttendeeModel.GetOrderListAsync(bventId, attendeeId);
        }

        public async Task<bool> BatchChangeOrderToOfflinePayAsync(string attendeeId, string reqAttendeeId, string[] orderIds, CheckinPoint checkinPoint)
        {
            return await AttendeeModel.BatchChangeOrderToOfflinePayAsync(attendeeId, reqAttendeeId, orderIds, checkinPoint);
        }

        public async Task<Attendee> GetAttendeeDetailsAsync(string bventId, string attendeeId)
        {
            // Uses the same model call that SaveModifyAsync uses to reload the attendee after a
            // save.
            return await AttendeeModel.GetAttendeeByIdAsync(bventId, attendeeId);
        }

        public async Task<Attendee> GetAttendeeOnlineAsync(string bventId, string attendeeId)
        {
            // Calls a separate online lookup on the model rather than GetAttendeeByIdAsync.
            return await AttendeeModel.GetAttendeeOnlineAsync(bventId, attendeeId);
        }

        public UploadAvatarResponse GetFileInfo(string id)
        {
            return this.AttendeeModel.GetFileInfo(id);
        }
    }
}
