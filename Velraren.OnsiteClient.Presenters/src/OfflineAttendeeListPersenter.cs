/*
 * Drives an offline attendee list view. It loads paged offline attendees from the offline attendee
 * model into the view, using the view's current filters and the event id held in Settings. When
 * the view raises PageMoving, the presenter first refreshes the view's attendee type and ticket
 * lists and then loads the requested page. It also turns selected attendees into a batch badge
 * print task and starts that task on the print scheduler. Other members trigger either a local or
 * a server-side attendee refresh, and clear attendee RFID codes by saving modify logs. Every
 * collaborator is fetched from ModelContainer in the constructor.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.AppInfrastructure.Constants;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate.OnsiteAttendee;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Presenters.Print;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Presenters
{
    /// <summary>
    /// The base is typed to OffLineAttendee and receives the view together with the offline
    /// attendee model, which it then exposes as CurrentView and CurrentModel.
    /// </summary>
    public class OfflineAttendeeListPersenter : AbstractPresenterBase<OffLineAttendee>
    {
        protected IOfflineAttendeeListView View { get; }
        protected IAttendeeModel AttendeeModel { get; }
        protected IOfflineAttendeeModel OfflineAttendeeModel { get; }
        protected IBventModel BventModel { get; }
        protected ICheckinPointModel CheckinPointModel { get; }
        protected IDeliveryModel DeliveryModel { get; }
        protected IPrintTaskModel PrintTaskModel { get; }
        protected IBventFieldModel BventFieldModel { get; }
        protected IBadgeTemplateCenter BadgeTemplateCenter { get; }
        public OfflineAttendeeListPersenter(IOfflineAttendeeListView view) : base(view, ModelContainer.GetComponent<IOfflineAttendeeModel>())
        {
            // These casts depend on CurrentModel and CurrentView being the instances passed to the
            // base constructor, so their runtime types match the interfaces cast to here.
            this.OfflineAttendeeModel = (IOfflineAttendeeModel)this.CurrentModel;
            this.View = (IOfflineAttendeeListView)this.CurrentView;
            this.AttendeeModel = ModelContainer.GetComponent<IAttendeeModel>();
            this.BventModel = ModelContainer.GetComponent<IBventModel>();
            // Once this subscription is made, every page change requested by the view goes through
            // View_PageMoving for as long as the presenter lives.
            this.View.PageMoving += View_PageMoving;
            this.PrintTaskModel = ModelContainer.GetComponent<IPrintTaskModel>();
            this.CheckinPointModel = ModelContainer.GetComponent<ICheckinPointModel>();
            this.DeliveryModel = ModelContainer.GetComponent<IDeliveryModel>();
            this.BventFieldModel = ModelContainer.GetComponent<IBventFieldModel>();
            this.BadgeTemplateCenter= ModelContainer.GetComponent<IBadgeTemplateCenter>();
        }
        #region webAppCode
        /// <summary>
        /// 获取授权码
        /// </summary>
        /// <returns></returns>
        public async Task<WebAuthCode> GetWebAuthCodeAsync()
        {
            return await ModelContainer.GetComponent<ILoginModel>().GetWebAuthCodeAsync().ConfigureAwait(false);
        }

        #endregion
        /// <summary>
        /// Each page move reloads both filter sources before the page query runs, in this order:
        /// attendee types, then tickets, then MoveToAsync. The page query reads its filter values
        /// from the view's selections.
        /// </summary>
        private async void View_PageMoving(object sender, PageMovingEventArgs e)
        {
            View.AttendeeTypes = await GetBventAttendeeTypesAsync();
            View.Tickets = await GetBventTicketsAsync();
            await MoveToAsync(e.MoveToPageIndex);
        }

        /// <summary>
        /// Initialization runs CheckPrintTaskStatus and then loads page 1.
        /// </summary>
        protected override async void DoInitView(params string[] args)
        {
            CheckPrintTaskStatus();
            await MoveToFirstAsync();
        }

        public async Task MoveToAsync(int index)
        {
            // The page number and page size go both into the query and into the call's own
            // arguments, and each filter is read from the view at the moment of the call.
            QueryOfflineAttendeeRequest query = new QueryOfflineAttendeeRequest
            {
                PageNo = index,
                PageSize = View.PageSize,
                BventId = Settings.SelectedBventId,
                AttendeeTypeId = View.SelectedAttendeeTypeId,
                IsPrint = View.IsPrint,
                KeyWords = View.SearchQuery,
                TicketId = View.SelectedTicketId
            };
            // The bventId argument is an empty string here. The event id is carried in the query
            // object instead.
            var items = await OfflineAttendeeModel.GetPaginatedOfflineAttendeesAsync(index, View.PageSize, "", query);
           
            // Assigning the result replaces the page the view is showing.
            View.DataSource = items;  
        }
        public async Task MoveToFirstAsync()
        {
            await MoveToAsync(1);
        }
        /// <summary>
        /// A new search always restarts at page 1, so changed filters are never applied to a page
        /// index left over from the previous result set.
        /// </summary>
        public async Task QueryAsync()
        {
            await MoveToFirstAsync();
        }
        /// <summary>
        /// 生成离线人员的读者规则
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public async Task<bool> GenerateRuleCodeAsync(CreateOfflineAttendeeRequest request)
        {
            // The rule code is generated for whichever event is currently selected in Settings.
            return await OfflineAttendeeModel.GenerateRuleCodeAsync(Settings.SelectedBventId, request);
        }

        /// <summary>
        /// 全量刷新参会人员
        /// </summary>
        /// <returns></returns>
        public async Task<bool> FullRefreshAsync(bool isReSyncESAttendee)
        {
            // With re-sync requested, the method returns whatever the server call reports.
            // Otherwise it refreshes attendees locally and returns true, because that refresh
            // gives back no result.
            if (isReSyncESAttendee)
            {
                //向服务端请求重发职员库人员
                return await ReSyncESAttendeeAsync();
            }
            //本地全量刷新参会人员
            await AttendeeModel.FullRefreshAsync();
            return true;
        }
        /// <summary>
        /// 向服务端请求重发职员库人员
        /// </summary>
        /// <returns></returns>
        private async Task<bool> ReSyncESAttendeeAsync()
        {
            var bventId = "";
            // A master event asks for the re-send under the shared merge event id constant. Any
            // other event uses its own selected id.
            if (!Settings.SelectedBvent.IsMaster)
            {
                bventId = Settings.SelectedBventId;
            }
            else
            {
                bventId = EventConstant.MergeBventId;
            }
            return await BventModel.ReSyncESAttendeeAsync(bventId);
        }
        /// <summary>
        /// 获取列表中的所有数据，用于人员导出
        /// </summary>
        /// <returns></returns>
        public async Task<List<OffLineAttendee>> GetViewAllAttendeesAsync()
        {
            // A Total of zero or less returns an empty list without querying the model.
            if (View.Total <= 0) return new List<OffLineAttendee>();
            // The page size is set to the view's Total so that one page holds everything. For
            // example, a Total of 250 gives a single request for page 1 with size 250, using the
            // same filters as the list.
            QueryOfflineAttendeeRequest query = new QueryOfflineAttendeeRequest
            {
                PageNo = 1,
                PageSize = (int)View.Total,
                BventId = Settings.SelectedBventId,
                AttendeeTypeId = View.SelectedAttendeeTypeId,
                IsPrint = View.IsPrint,
                KeyWords = View.SearchQuery,
                TicketId = View.SelectedTicketId
            };
            //一次性得到所有数据
            var items = await OfflineAttendeeModel.GetPaginatedOfflineAttendeesAsync(1, (int)View.Total, Settings.SelectedBventId, query);
            
            // A result whose List is null is turned into an empty list, so callers never receive
            // null.
            if (items.List != null) return items.List.ToList();

            return new List<OffLineAttendee>();
        }

        /// <summary>
        /// 创建新的打印授权
        /// </summary>
        /// <param name="attendees"></param>
        /// <param name="templateId"></param>
        /// <param name="taskName"></param>
        /// <param name="autoSelectTemplate"></param>
        /// <returns></returns>
        public async Task<PrintTask> PrintBadgeAsync(List<OffLineAttendee> attendees, string templateId, string taskName, bool autoSelectTemplate = false)
        {
          // The arguments are forwarded in the order taskName, attendees, templateId.
          return   await CreatePrintTaskAsync(taskName,attendees, templateId);
        }

        /// <summary>
        /// 当新建打印授权时，调用此方法
        /// </summary>
        /// <param name="taskName"></param>
        /// <param name="attendees"></param>
        /// <param name="templateId"></param>
        /// <returns></returns>
        private async Task<PrintTask> CreatePrintTaskAsync(string taskName, List<OffLineAttendee> attendees, string templateId)
        {
            var bventId = Settings.SelectedBventId;
            // The task is a batch job tied to this workstation's MAC address and starts in the
            // WaitPrint state. Its TotalAttendeeCount equals the number of attendees; for example,
            // three attendees give a count of 3 and three detail items.
            var task = new PrintTask
            {
                BventId = bventId,
                IsAutoCheckin = false,
                Name = taskName,
                TotalAttendeeCount = attendees.Count,
                TemplateId = templateId,
                PrintFromType = CertificatePreparationMethod.Batch.Code,
                DeviceId = WorkStationInfo.Current.MacAddress,
                Status = "WaitPrint",
                Details = new List<PrintTaskItem>()
            };
            foreach (var a in attendees)
            {
                // Each item is given the attendee id with an "OffLine_" prefix, so an attendee
                // with Id 42 becomes "OffLine_42". Every item also repeats the task's template id
                // and its WaitPrint status.
                var item = new PrintTaskItem
                {
                    AttendeeId = "OffLine_" + a.Id,
                    AttendeeName = a.FullName,
                    AttendeeMobile = a.Mobile,
                    AttendeeEmail = a.Email,
                    BventId = a.BventId,
                    AttendeeTypeId = a.AttendeeTypeId,
                    PrintStatus = "WaitPrint",
                    TemplateId = templateId
                };


                task.Details.Add(item);
            }
            // The task is saved first, and the instance returned by the model replaces the local
            // one. That returned instance is the one passed to the scheduler and back to the
            // caller.
            task = await PrintTaskModel.AddPrintTaskAsync(bventId, task);
            await PrintJobScheduler.Instance.StartPrintTaskAsync(task);
            return task;
        }

        /// <summary>
        /// Throws if the event has no badge designs at all. When the attendee has no matching
        /// templates, the method falls back to defaultTemplateId, but only if that id is non-blank
        /// and matches one of the event's designs. It throws again if the list is still empty, and
        /// otherwise returns the first template.
        /// </summary>
        private BadgeTemplate GetAttendeeBadgeTemplate(Attendee attendee, string defaultTemplateId)
        {
            var tmpl = BadgeTemplateCenter.GetAllCardDesigns(Settings.SelectedBventId);
            if (tmpl.IsEmpty()) throw new AppException("当前会议没有胸卡模板可以打印，请先设计一个胸卡模板！");

            var templateList = BadgeTemplateCenter.GetAttendeeTemplates(Settings.SelectedBventId, attendee);
            if (templateList.IsEmpty() && !string.IsNullOrWhiteSpace(defaultTemplateId))
            {
                var defaultTemplate = tmpl.FirstOrDefault(x => x.Id == defaultTemplateId);
                // The default template is added to the list object that GetAttendeeTemplates
                // returned.
                if (defaultTemplate != null) templateList.Add(defaultTemplate);
            }
            if (templateList.IsEmpty()) throw new AppException("当前会议没有参会人类别对应的胸卡模板可以打印，请先设计一个胸卡模板！");

            return templateList.FirstOrDefault();
        }
        
        /// <summary>
        /// 检查打印任务的状态
        /// </summary>
        public void CheckPrintTaskStatus()
        { 
        }

        #region A.Get Some Data For Autocomplete
        private async Task<List<AttendeeType>> GetBventAttendeeTypesAsync()
        {
            var attendeeTypes = await BventModel.GetBventAttendeeTypesAsync();
            // A null or empty result is replaced with a new empty list, so the view is never given
            // null attendee types.
            if (attendeeTypes == null || !attendeeTypes.Any()) attendeeTypes = new List<AttendeeType>();
            return attendeeTypes;
        }
        public async Task<List<CheckinPoint>> GetCheckinList(bool isClerk)
        {
            PaginatedItemsBody<CheckinPoint> items = null;
            var bventId = Settings.SelectedBventId;
            if (!isClerk)
            {
                // A page size of int.MaxValue fetches every point in one page. Non-clerks get the
                // event's points in the "Enable" state, while clerks get only the points tied to
                // the logged-in user's CheckinPointId.
                items = await CheckinPointModel.GetPaginatedCheckinPointsAsync(1, int.MaxValue, bventId, "", "Enable", "", "");
            }
            else
            {
                items = await CheckinPointModel.GetPaginatedClerkCheckinPointsAsync(1, int.MaxValue, bventId, Settings.CurrentLoginUser.CheckinPointId, "");
            }
            // A null response, or a list that IsEmpty reports as empty, produces a new empty list.
            if (items != null && !items.List.IsEmpty()) return items.List.ToList();

            return new List<CheckinPoint>();
        }

        private async Task<Dictionary<string, string> > GetBventTicketsAsync()
        {
            //获取所有收费项
            var fees = await AttendeeModel.GetBventTicketsAsync();
            var dict = new Dictionary<string, string>();
           
            // Fees with a blank Id are skipped. When two fees share an Id, the indexer overwrites
            // the earlier entry, so fees "A"→X followed by "A"→Y leave "A"→Y.
            foreach (var skuItem in fees)
            {
                if (!string.IsNullOrWhiteSpace(skuItem.Id))
                {
                    dict[skuItem.Id] = skuItem.Name;
                }
            }
            return dict;
        }

        /// <summary>
        ///获取文件
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public UploadAvatarResponse GetFileInfo(string id)
        {
            return AttendeeModel.GetFileInfo( id);
        }
        #endregion
      
        #region Attendee RfidCode Operator
        /// <summary>
        /// Every attendee is attempted even after a failure. The result is false if any single
        /// clear fails, and true for an empty list.
        /// </summary>
        public async Task<bool> ClearAttendeeRfidCodeAsync(List<Attendee> attendees)
        {
            var result = true;
            foreach (var item in attendees)
            {
                if (!await ClearRfidCode(item)) result = false;
            }
            return result;
        }
        async Task<bool> ClearRfidCode(Attendee attendee)
        {

            // One modify log is built per attendee, setting the RfidCode field to an empty string
            // and using the attendee's MainBventId as the event id.
            var models = new List<AttendeeModifyLog>
                {
                        new AttendeeModifyLog{
                        BventId = attendee.MainBventId,
                        AttendeeId = attendee.AttendeeId,
                        OrganizationId = attendee.AttendeeOrganizationId,
                        FieldName ="RfidCode",
                        AttendeeRole = $"{attendee.AttendeeRole }",
                        DisplayName = "RFID",
                        FieldType = "Textbox",
                        Value = "" ,
                        Remark = "解绑RfidCode"
                        }
                    };

            return await AttendeeModel.SaveModifyAsync(models, false);
        }
        #endregion
    }
}
