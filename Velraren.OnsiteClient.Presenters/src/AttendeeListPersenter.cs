/*
 * Presents a paged, filterable attendee list and carries out batch actions on the attendees it
 * shows: badge printing, RFID unbinding, full refresh or re-sync, and name lookup. The constructor
 * pulls every model from ModelContainer, subscribes to the view's page-moving event and loads the
 * visible field set. Paging always goes through MoveToAsync, which asks the view for its current
 * filter condition and writes the resulting page back to the view. Badge printing builds PrintTask
 * records, saves them through the print-task model and hands the saved task to the shared
 * PrintJobScheduler. Where an operation depends on the event, it reads the selected event from
 * ClientRuntimes settings; when that event is a master event, name search and re-sync use the
 * merge event id instead.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Constants = Velraren.OnsiteClient.AppInfrastructure.Constants;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Presenters.Print;
using Velraren.OnsiteClient.Views.EventArgs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Presenters
{
    public class AttendeeListPersenter : AbstractPresenterBase<Attendee>
    {
        protected Views.IAttendeeListView View { get; }
        protected IAttendeeModel AttendeeModel { get; }
        protected IBventModel BventModel { get; }

        protected ICheckinPointModel CheckinPointModel { get; }

        protected IDeliveryModel DeliveryModel { get; }

        protected IPrintTaskModel PrintTaskModel { get; }
        protected IBventFieldModel BventFieldModel { get; }
        protected IBadgeTemplateCenter BadgeTemplateCenter { get; }

        /// <summary>
        /// The base class receives the attendee model and the view, and CurrentModel and
        /// CurrentView are cast back to their specific interfaces. The page-moving handler is
        /// attached before InitShowFields runs, and DoInitView loads the fields again later.
        /// </summary>
        public AttendeeListPersenter(Views.IAttendeeListView view) : base(view, ModelContainer.GetComponent<IAttendeeModel>())
        {
            AttendeeModel = (IAttendeeModel)CurrentModel;
            BventModel = ModelContainer.GetComponent<IBventModel>();
            View = (Views.IAttendeeListView)CurrentView;
            View.PageMoving += View_PageMoving;
            PrintTaskModel = ModelContainer.GetComponent<IPrintTaskModel>();
            CheckinPointModel=ModelContainer.GetComponent<ICheckinPointModel>();
            DeliveryModel=ModelContainer.GetComponent<IDeliveryModel>();
            BventFieldModel=ModelContainer.GetComponent<IBventFieldModel>();
            BadgeTemplateCenter=ModelContainer.GetComponent<IBadgeTemplateCenter>();
            InitShowFields();
        }

        public async Task<WebAuthCode> GetWebAuthCodeAsync()
        {
            return await ModelContainer.GetComponent<ILoginModel>().GetWebAuthCodeAsync().ConfigureAwait(false);
        }
        /// <summary>
        /// The attendee-type and ticket lookups are reloaded before every page move, so the view's
        /// filter options reflect the server before the new page is fetched.
        /// </summary>
        private async void View_PageMoving(object sender, PageMovingEventArgs e)
        {
            View.AttendeeTypes =await GetBventAttendeeTypesAsync();
            View.Tickets = await GetBventTicketsAsync();
            await MoveToAsync(e.MoveToPageIndex);
        }

        /// <summary>
        /// The print-status indicator is updated first, then the field configuration is reloaded,
        /// and the list always restarts at page 1.
        /// </summary>
        protected override async void DoInitView(params string[] args)
        {
            CheckPrintTaskStatus();
            //获取字段配置
            InitShowFields();
            await MoveToFirstAsync();
        }

        /// <summary>
        /// Both branches wait synchronously for the async field query, so the calling thread blocks
        /// until the fields arrive.
        /// </summary>
        public void InitShowFields()
        {
            string fieldprocessTypeCode = "";
            List<BventField> bventFields;
            if (View.ExhibitionAttendeeFilter==AttendeeExhibitionFilters.OnlyExhibiton)//现场工作人员
            {
                //获取工作人员字段配置
                fieldprocessTypeCode = ProcessTypeEnum.AttendeeOrganizationMembers.Code;
                bventFields =BventFieldModel.GetBventFieldsByProcessTypeAsync(fieldprocessTypeCode).ConfigureAwait(false).GetAwaiter()
                    .GetResult();
            }

            else
            {
                bventFields =BventFieldModel.GetRegFieldsAsync(ClientRuntimes.Settings.SelectedBventId).ConfigureAwait(false).GetAwaiter()
                    .GetResult();
            }
            // Fields named in BventFieldExt.OnsiteAttendeeFields are removed from the list. If the
            // model returns null, ShowFields is set to null rather than to an empty list.
            View.ShowFields = bventFields?.Where(p =>!BventFieldExt.OnsiteAttendeeFields.Contains( p.FieldName)).ToList();
        }

        /// <summary>
        /// The search covers only registered attendees and returns at most 10 matches from page 1.
        /// A null page, or a null list inside it, becomes an empty list.
        /// </summary>
        public async Task<List<Attendee>> GetTop10AttendeesByNameAsync(string name)
        {
            var bventId = "";
            if (!ClientRuntimes.Settings.SelectedBvent.IsMaster)
            {
                bventId = ClientRuntimes.Settings.SelectedBventId;
            }
            else
            {
                bventId = Constants.EventConstant.MergeBventId;
            }

            var paged = await AttendeeModel.GetAttendeesByNameAsync(bventId, name, 1, 10, RegStatus.Registered.Code)
                .ConfigureAwait(false);
            return paged?.List?.ToList()??new List<Attendee>();
        }
        /// <summary>
        /// CurrentPageIndex is set before BuildCondition is called, so the view already holds the
        /// target index when the condition is built and when the page arrives. Page indexes start
        /// at 1.
        /// </summary>
        public async Task MoveToAsync(int index)
        {
            View.CurrentPageIndex = index;
            AttendeeConditionGroup condition = View.BuildCondition();
            PaginatedItemsBody<Attendee> paged = await AttendeeModel.GetPaginatedAttendeesAsync(index, View.PageSize, View.SelectedSubBventId, condition);
            View.DataSource = paged;
        }


        public async Task MoveToFirstAsync()
        {
            await MoveToAsync(1);
        }

        public async Task QueryAsync()
        {
            await MoveToFirstAsync();
        }

        /// <summary>
        /// With re-sync requested, the result is whatever the event model reports. A plain full
        /// refresh always returns true once it completes.
        /// </summary>
        public async Task<bool> FullRefreshAsync(bool isReSyncESAttendee)
        {
            if (isReSyncESAttendee)
            {
                return await ReSyncESAttendeeAsync();
            }
            await AttendeeModel.FullRefreshAsync();
            return true;
        }

        /// <summary>
        /// The event-id choice matches the name search: a master event is re-synced under the merge
        /// event id.
        /// </summary>
        private async Task<bool> ReSyncESAttendeeAsync()
        {
            var bventId = "";
            if (!ClientRuntimes.Settings.SelectedBvent.IsMaster)
            {
                bventId = ClientRuntimes.Settings.SelectedBventId;
            }
            else
            {
                bventId = Constants.EventConstant.MergeBventId;
            }
            return await BventModel.ReSyncESAttendeeAsync(bventId);
        }

        /// <summary>
        /// Fetches everything the current filter matches as one page, using the view's Total as the
        /// page size. For example, a Total of 245 becomes page 1 with 245 rows.
        /// </summary>
        public async Task<List<Attendee>> GetViewAllAttendeesAsync()
        {
            AttendeeConditionGroup condition = View.BuildCondition();
            PaginatedItemsBody<Attendee> paged = await AttendeeModel.GetPaginatedAttendeesAsync(1, (int)View.Total, View.SelectedSubBventId, condition);
            return paged?.List?.ToList();
        }

        /// <summary>
        /// Builds a single AND condition whose AttendeeId field uses the IN operator with the ids
        /// joined by "|". For example, ["a","b"] gives "a|b", requested as page 1 with a page size
        /// of 2.
        /// </summary>
        public async Task<List<Attendee>> GetAttendeeByIdsAsync(string[] attendeeIds)
        {
            AttendeeConditionGroup condition = new AttendeeConditionGroup
            {
                GroupOperator = "AND",
                Conditions = new List<AttendeeCondition>()
            };
            condition.Conditions.Add(new AttendeeCondition
            {
                GroupOperator="AND",
                FieldConditions=new List<AttendeeFieldCondition>()
                {
                    new AttendeeFieldCondition
                       {
                           FieldName=nameof(Attendee.AttendeeId),
                           FieldValue=string.Join("|",attendeeIds),
                           Operator="IN",
                           FieldType="Textbox"
                       }
                }
            });

            IReadOnlyCollection<Attendee> attendees =(await AttendeeModel.GetPaginatedAttendeesAsync(1, attendeeIds.Length, View.SelectedSubBventId, condition)).List;
            return attendees?.ToList();
        }

        /// <summary>
        /// Without autoSelectTemplate, one task prints every attendee with templateId and that task
        /// is returned. With it, attendees are split into runs of consecutive attendees that share
        /// a resolved template, one task is created per run, and null is returned. An empty list
        /// creates no task in that mode.
        /// </summary>
        public async Task<PrintTask> PrintBadgeAsync(List<Attendee> attendees, string templateId, string taskName,bool autoSelectTemplate=false)
        {
            if (autoSelectTemplate)//每个参会人如果配置了模板则用对应的模板打印
            {
                // The template center is initialized for the selected event before
                // GetAttendeeBadgeTemplate reads templates from it in the loop.
                await BadgeTemplateCenter.InitializeAsync(ClientRuntimes.Settings.SelectedBventId);
                string _thisTaskAttendeeTempId = "";
                List<Attendee> _thisTaskAttendees = new List<Attendee>();
                for (int i = 0; i < attendees.Count; i++)
                {
                    var _thisAttendeeTemp = GetAttendeeBadgeTemplate(attendees[i],templateId);

                    if (string.IsNullOrWhiteSpace(_thisTaskAttendeeTempId))
                    {
                        _thisTaskAttendeeTempId = _thisAttendeeTemp.Id;
                    }
                    if (_thisAttendeeTemp.Id == _thisTaskAttendeeTempId)
                    {
                        _thisTaskAttendees.Add(attendees[i]);
                    }
                    // A change of template closes the current run. For templates T1, T1, T2, at
                    // i=2 a task for the first two attendees is created with T1 and a new run
                    // starts with the third. Only consecutive matches are grouped, so T1, T2, T1
                    // gives three tasks.
                    if (_thisAttendeeTemp.Id != _thisTaskAttendeeTempId)
                    {
                        string thisTaskName = $"{taskName}_{i}";
                        await CreatePrintTaskAsync(thisTaskName, _thisTaskAttendees, _thisTaskAttendeeTempId);
                        _thisTaskAttendeeTempId = _thisAttendeeTemp.Id;
                        _thisTaskAttendees = new List<Attendee>() { attendees[i] };
                    }
                    //最后
                    if (i == attendees.Count-1)
                    {
                        string thisTaskName = $"{taskName}_{i}";
                        await CreatePrintTaskAsync(thisTaskName, _thisTaskAttendees, _thisTaskAttendeeTempId);
                    }
                }

                return null;
            }
            return await CreatePrintTaskAsync(taskName, attendees, templateId);
        }

        
        /// <summary>
        /// The task and each of its items start with the status "WaitPrint", and the task records
        /// this workstation's MAC address as its device. The task uses the selected event id, while
        /// each item carries its attendee's own BventId.
        /// </summary>
        private async Task<PrintTask> CreatePrintTaskAsync(string taskName, List<Attendee> attendees, string templateId)
        {
            var bventId = ClientRuntimes.Settings.SelectedBventId;
            var task = new PrintTask
            {
                BventId = bventId,
                IsAutoCheckin = false,
                Name = taskName,
                TotalAttendeeCount = attendees.Count,
                TemplateId = templateId,
                PrintFromType = CertificatePreparationMethod.Batch.Code,
                DeviceId=WorkStationInfo.Current.MacAddress,
                Details = new List<PrintTaskItem>(),
                Status="WaitPrint"
            };
            foreach (var each in attendees)
            {
                var thisTaskItem = new PrintTaskItem
                {
                    BventId = each.BventId,
                    AttendeeId = each.AttendeeId,
                    AttendeeName = each.FullName,
                    AttendeeMobile = each.Mobile,
                    AttendeeEmail = each.Email,
                    AttendeeTypeId = each.AttendeeTypeId,
                    PrintStatus="WaitPrint",
                    TemplateId= templateId
                };
                task.Details.Add(thisTaskItem);
            }
            // The object returned by the model replaces the local one, so the scheduler starts the
            // saved task rather than the unsaved draft.
            task = await PrintTaskModel.AddPrintTaskAsync(bventId, task);
            //开始打印
            await PrintJobScheduler.Instance.StartPrintTaskAsync(task);

            return task;
        }

        /// <summary>
        /// An event with no templates at all fails first. Next come the templates tied to the
        /// attendee, falling back to defaultTemplateId only when none are tied and the id is not
        /// blank. If there is still nothing, the method throws, and otherwise it returns the first
        /// candidate.
        /// </summary>
        private BadgeTemplate GetAttendeeBadgeTemplate(Attendee attendee, string defaultTemplateId)
        {
            var bventbadgeTemplates = BadgeTemplateCenter.GetAllCardDesigns(ClientRuntimes.Settings.SelectedBventId);
            if (bventbadgeTemplates.IsEmpty())
            {
                throw new AppException("当前会议没有胸卡模板可以打印，请先设计一个胸卡模板！");
            }
            var attendeeTempaltes = BadgeTemplateCenter.GetAttendeeTemplates(ClientRuntimes.Settings.SelectedBventId, attendee);
            //如果没有找到参会人对应的模板，则使用任务指定的ID
            if (attendeeTempaltes.IsEmpty() && !string.IsNullOrWhiteSpace(defaultTemplateId))
            {
                // The default id is matched only against the event's own templates, so an id from
                // another event leaves the list empty and leads to the second exception.
                var task_temp = bventbadgeTemplates.FirstOrDefault(x => x.Id == defaultTemplateId);
                if (task_temp != null)
                {
                    attendeeTempaltes.Add(task_temp);
                }
            }

            if (attendeeTempaltes.IsEmpty())
            {
                throw new AppException("当前会议没有参会人类别对应的胸卡模板可以打印，请先设计一个胸卡模板！");
            }

            return attendeeTempaltes.FirstOrDefault();
        }

        public void CheckPrintTaskStatus()
        {
            //根据打印任务更新打印按钮的状态
            View.ShowOrHidePrintTaskStatusView(PrintJobScheduler.Instance.GetPrintTaskCount(true) > 0);
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException if two attendee types share an Id.
        /// </summary>
        private async Task<Dictionary<string, string>> GetBventAttendeeTypesAsync()
        {
            List<AttendeeType> attendeeTypes = await BventModel.GetBventAttendeeTypesAsync();
            Dictionary<string, string> result = new Dictionary<string, string>();
            foreach (var attendeeType in attendeeTypes)
            {
                result.Add(attendeeType.Id, attendeeType.Name);
            }
            return result;
        }

        /// <summary>
        /// Requesting int.MaxValue rows from page 1 fetches every point in one page. A clerk sees
        /// only the points linked to their own CheckinPointId, while other users get the event's
        /// points filtered by "Enable". A null page or an empty list becomes an empty list.
        /// </summary>
        public async Task<List<CheckinPoint>> GetCheckinList(bool isClerk)
        {
            PaginatedItemsBody<CheckinPoint> checkinPoints = null;
            var bventId = ClientRuntimes.Settings.SelectedBventId;
            if (!isClerk)
            {
                checkinPoints = await CheckinPointModel.GetPaginatedCheckinPointsAsync(1, int.MaxValue, bventId, "", "Enable", "", "");
                
            }
            else{
                checkinPoints = await CheckinPointModel.GetPaginatedClerkCheckinPointsAsync(1, int.MaxValue, bventId, ClientRuntimes.Settings.CurrentLoginUser.CheckinPointId,"");
            }

            if(checkinPoints !=null && !checkinPoints.List.IsEmpty())
            {
                return checkinPoints.List.ToList();

            }
            return new List<CheckinPoint>();
        }


        /// <summary>
        /// Tickets with a blank Id are skipped, and the indexer assignment lets a later ticket with
        /// the same Id overwrite an earlier one instead of throwing.
        /// </summary>
        private async Task<Dictionary<string, string>> GetBventTicketsAsync()
        {
            List<SkuItem> tickets = await AttendeeModel.GetBventTicketsAsync();
            Dictionary<string, string> result = new Dictionary<string, string>();
            foreach (var ticket in tickets)
            {
                if (!string.IsNullOrWhiteSpace(ticket.Id))
                {
                    result[ticket.Id] = ticket.Name;
                }
            }
            return result;
        }



        public UploadAvatarResponse GetFileInfo(string id)
        {
            return AttendeeModel.GetFileInfo(id);
        }

        /// <summary>
        /// Attendees are processed one at a time, and a failure does not stop the loop. The result
        /// is false if any attendee failed and true for an empty list.
        /// </summary>
        public async Task<bool> ClearAttendeeRfidCodeAsync(List<Attendee> attendees)
        {
            var result = true;
            foreach (var attendee in attendees)
            {
                if (!await ClearRfidCode(attendee))
                {
                    result = false;
                }
            }
            return result;
        }
        /// <summary>
        /// The RFID code is cleared by saving a modify-log entry that sets RfidCode to an empty
        /// value under the attendee's main event id. The second argument passed to SaveModifyAsync
        /// is false.
        /// </summary>
        private async Task<bool> ClearRfidCode(Attendee attendee)
        {
            var changes = new List<AttendeeModifyLog>();
            changes.Add(new AttendeeModifyLog
            {
                BventId = attendee.MainBventId,
                OrganizationId = attendee.AttendeeOrganizationId,
                AttendeeId = attendee.AttendeeId,
                FieldName = "RfidCode",
                AttendeeRole=$"{attendee.AttendeeRole}",
                DisplayName= "RFID",
                FieldType = "Textbox",
                Value="",
                Remark = "解绑RfidCode"
            });
            return  await AttendeeModel.SaveModifyAsync(changes, false);
        }

    }
}
