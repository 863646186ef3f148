/*
 * Drives a view that lists the registered members of one exhibitor in the selected event and
 * carries out actions on selected rows. The constructor resolves every model from ModelContainer,
 * and the view's paging event and query calls all go through MoveToAsync, which loads the members
 * and filters them in memory by the view's search text, print status and receive status. Other
 * methods search attendees by name, build and schedule batch badge print tasks, write certificate
 * collection records, clear RFID codes and choose the badge template for a check-in point. Most
 * methods read the selected event id from ClientRuntimes.Settings, so settings must hold a
 * selected event before they are called.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.AppInfrastructure.Constants;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Model;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Presenters.Print;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Presenters
{
    /// <summary>
    /// Presenter bound to an IExhibitorMemberListView, with Attendee as the base class's entity
    /// type.
    /// </summary>
    public class ExhibitorMemberListPersenter : AbstractPresenterBase<Attendee>
    {
        protected IExhibitorMemberListView View { get; }
        protected IAttendeeModel AttendeeModel { get; }

        protected IBventModel BventModel { get; }

        protected ICheckinPointModel CheckinPointModel { get; }

        protected IDeliveryModel DeliveryModel { get; }
        protected IPrintTaskModel PrintTaskModel { get; }
        protected IBventFieldModel BventFieldModel { get; }
        protected IExhibitorModel ExhibitorModel { get; }
        protected IBadgeTemplateCenter BadgeTemplateCenter { get; }
        /// <summary>
        /// The base receives the attendee model, and AttendeeModel and View are read back through
        /// casts of CurrentModel and CurrentView. The other models are resolved from ModelContainer
        /// once and kept for the presenter's lifetime.
        /// </summary>
        public ExhibitorMemberListPersenter(IExhibitorMemberListView view) : base(view, ModelContainer.GetComponent<IAttendeeModel>())
        {
            AttendeeModel = (IAttendeeModel)base.CurrentModel;
            BventModel = ModelContainer.GetComponent<IBventModel>();
            View = (IExhibitorMemberListView)base.CurrentView;
            PrintTaskModel = ModelContainer.GetComponent<IPrintTaskModel>();
            CheckinPointModel = ModelContainer.GetComponent<ICheckinPointModel>();
            DeliveryModel = ModelContainer.GetComponent<IDeliveryModel>();
            BventFieldModel = ModelContainer.GetComponent<IBventFieldModel>();
            ExhibitorModel = ModelContainer.GetComponent<IExhibitorModel>();
            BadgeTemplateCenter = ModelContainer.GetComponent<IBadgeTemplateCenter>();
        }
        public async Task<WebAuthCode> GetWebAuthCodeAsync()
        {
            return await ModelContainer.GetComponent<ILoginModel>().GetWebAuthCodeAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Paging handler that forwards the requested page index to MoveToAsync; being async void,
        /// it returns no Task to the event raiser.
        /// </summary>
        async void View_PageMoving(object sender, PageMovingEventArgs e)
        {
            await MoveToAsync(e.MoveToPageIndex);
        }

        protected override async void DoInitView(params string[] args)
        {
            // Sets the view's page size to 200 before the status check.
            View.PageSize = 200;
            CheckPrintTaskStatus();
        }

        public async Task<List<Attendee>> GetTop10AttendeesByNameAsync(string name)
        {
            // A master event is searched under EventConstant.MergeBventId instead of its own id;
            // any other event uses the selected event id.
            var eventId = "";
            if (!ClientRuntimes.Settings.SelectedBvent.IsMaster)
            {
                eventId = ClientRuntimes.Settings.SelectedBventId;
            }
            else
            {
                eventId = EventConstant.MergeBventId;
            }
            // Requests page 1 with 10 rows and only registered attendees; a null result or null
            // list becomes an empty list.
            var paginatedAttendees =  await AttendeeModel.GetAttendeesByNameAsync(eventId, name, 1, 10,RegStatus.Registered.Code);
            return paginatedAttendees?.List?.ToList() ?? new List<Attendee>();
        }

        public async Task MoveToAsync(int index)
        {
            // Fetches the selected event's members for the view's exhibitor in one call; the
            // filters below run in memory, and the whole filtered list becomes the data source.
            var members = await ExhibitorModel.SearchExhibitorMemberAsync(ClientRuntimes.Settings.SelectedBventId,View.Exhibitor.Id);
            if (members != null && members.Any())
            {
                // AsQueryable over the fetched collection keeps later Where calls composable while
                // still running in memory; rows that are not registered are dropped first.
                var queryData = members.AsQueryable().Where(x => x.Status == RegStatus.Registered.Code);
                if (!string.IsNullOrWhiteSpace(View.SearchQuery))
                {
                    // A row matches if the search text is a substring of its email, full name,
                    // FullNamePY or mobile; string.Contains is case-sensitive here, and null
                    // fields never match.
                    queryData = queryData.Where(x => (x.Email != null && x.Email.Contains(View.SearchQuery)) || (x.FullName != null && x.FullName.Contains(View.SearchQuery)) || (x.FullNamePY != null && x.FullNamePY.Contains(View.SearchQuery)) || (x.Mobile != null && x.Mobile.Contains(View.SearchQuery)));
                }
                if (!string.IsNullOrWhiteSpace(View.PrintStatus))
                {
                    int state = 0;
                    // A PrintStatus that does not parse as an integer applies no print filter. For
                    // example "1" keeps rows whose CertificateStatus is "3" or "4", while "0" or
                    // "-1" keeps every other row, including a null status.
                    if (int.TryParse(View.PrintStatus, out state))
                    {
                        if (state > 0)
                        {
                            queryData = queryData.Where(x => "3" == x.CertificateStatus || "4" == x.CertificateStatus);
                        }
                        else
                        {
                            queryData = queryData.Where(x => "3" != x.CertificateStatus && "4" != x.CertificateStatus);
                        }
                    }
                }
                if (!string.IsNullOrWhiteSpace(View.ReceiveStatus))
                {
                    // ReceiveStatus "1" keeps only CertificateStatus "4"; any other non-blank
                    // value keeps all rows except "4". All three filters combine with AND.
                    if (View.ReceiveStatus == "1")
                    {
                        queryData = queryData.Where(x => "4" == x.CertificateStatus);
                    }
                    else
                    {
                        queryData = queryData.Where(x => "4" != x.CertificateStatus);
                    }
                }
                View.DataSource = queryData.ToList();

            }
            else
            {
                // A null or empty member list still gives the view an empty list, not null.
                View.DataSource = new List<Attendee>();
            }
        }

        /// <summary>
        /// Always asks for page index 1.
        /// </summary>
        public async Task MoveToFirstAsync()
        {
            await MoveToAsync(1);
        }

        /// <summary>
        /// A new query restarts from the first page.
        /// </summary>
        public async Task QueryAsync()
        {
            await MoveToFirstAsync();
        }

        public async Task<bool> FullRefreshAsync(bool isReSyncESAttendee)
        {
            // With resync requested, the result comes from the event model's resync; otherwise the
            // attendee model refreshes and true is returned.
            if (isReSyncESAttendee)
            {
                return await ReSyncESAttendeeAsync();
            }
            await AttendeeModel.FullRefreshAsync();
            return true;
        }

        async Task<bool> ReSyncESAttendeeAsync()
        {
            // Same master-event rule as the name search: a master event resyncs under the merged
            // id.
            var eventId = "";
            if (!ClientRuntimes.Settings.SelectedBvent.IsMaster)
            {
                eventId = ClientRuntimes.Settings.SelectedBventId;
            }
            else
            {
                eventId = EventConstant.MergeBventId;
            }
           return  await BventModel.ReSyncESAttendeeAsync(eventId);
        }

        public async Task<List<Attendee>> GetViewAllAttendeesAsync()
        {
            // Page size equals View.Total, cast to int, so one page holds every attendee matching
            // the view's condition. A null body gives null, not an empty list.
            var body = await AttendeeModel.GetPaginatedAttendeesAsync(1, (int)View.Total, ClientRuntimes.Settings.SelectedBventId, View.BuildCondition());
            return body?.List?.ToList();
        }

        public async Task<List<Attendee>> GetAttendeeByIdsAsync(string[] attendeeIds)
        {
            // One AND group with a single IN condition on AttendeeId whose value is the ids joined
            // by commas, e.g. ["a1","a2"] gives "a1,a2".
            var group = new AttendeeConditionGroup
            {
                GroupOperator = "AND",
                Conditions = new List<AttendeeCondition> {
                        new AttendeeCondition{
                                GroupOperator = "AND",
                                FieldConditions = new List<AttendeeFieldCondition>
                                {
                                    new AttendeeFieldCondition {FieldName="AttendeeId",FieldValue=string.Join(",", attendeeIds),Operator="IN",FieldType="Textbox" }
                                }
                            }
                    }
            };
            // Page size is the number of ids, so all matches arrive on page 1.
            var attList = (await AttendeeModel.GetPaginatedAttendeesAsync(1, attendeeIds.Length, ClientRuntimes.Settings.SelectedBventId, group)).List;
            return attList?.ToList();
        }

        public async Task<PrintTask> PrintBadgeAsync(List<Attendee> attendees, string templateId, string taskName, bool autoReciveCertificate = false, string checkinName = "", string checkinPhone = "")
        {
            var bventId = ClientRuntimes.Settings.SelectedBventId;

            // The task is a batch print, waiting to print, with auto check-in off, and tagged with
            // the workstation's MAC address as device id.
            var task = new PrintTask
            {
                BventId = bventId,
                IsAutoCheckin = false,
                IsAutoReciveCertificate = autoReciveCertificate,
                ReciveName = checkinName,
                RecivePhone = checkinPhone,
                Name = taskName,
                TotalAttendeeCount = attendees.Count,
                TemplateId = templateId,
                PrintFromType = CertificatePreparationMethod.Batch.Code,
                DeviceId = WorkStationInfo.Current.MacAddress,
                Status = "WaitPrint",
                Details = new List<PrintTaskItem>()
            };
            foreach (var attendee in attendees)
            {
                // Each item takes the attendee's MainBventId rather than the selected event id,
                // and starts waiting to print with the task's template.
                task.Details.Add(new PrintTaskItem
                {
                    BventId = attendee.MainBventId,
                    AttendeeId = attendee.AttendeeId,
                    AttendeeName = attendee.FullName,
                    AttendeeTypeId = attendee.AttendeeTypeId,
                    AttendeeMobile = attendee.Mobile,
                    AttendeeEmail = attendee.Email,
                    PrintStatus = "WaitPrint",
                    TemplateId = templateId
                });
            }
            // The task returned by the model replaces the local one, so the scheduler receives the
            // saved version.
            task = await PrintTaskModel.AddPrintTaskAsync(bventId, task);

            await PrintJobScheduler.Instance.StartPrintTaskAsync(task);
            return task;
        }

        public void CheckPrintTaskStatus()
        {
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException if two types share an Id.
        /// </summary>
        async Task<Dictionary<string, string>> GetBventAttendeeTypesAsync()
        {
            var types = await BventModel.GetBventAttendeeTypesAsync();
            var dictionary = new Dictionary<string, string>();
            foreach (var type in types)
            {
                dictionary.Add(type.Id, type.Name);
            }
            return dictionary;
        }

        /// <summary>
        /// Clerks get only check-in points tied to the logged-in user's CheckinPointId; other users
        /// get points filtered by "Enable". Both request page 1 with int.MaxValue rows to get
        /// everything in one page.
        /// </summary>
        public async Task<List<CheckinPoint>> GetCheckinList(bool isClerk)
        {
            PaginatedItemsBody<CheckinPoint> body = null;
            var bventId = ClientRuntimes.Settings.SelectedBventId;
            if (!isClerk)
            {
                body = await CheckinPointModel.GetPaginatedCheckinPointsAsync(1, int.MaxValue, bventId, "", "Enable", "", "");
            }
            else
            {
                var loginUser = ClientRuntimes.Settings.CurrentLoginUser;
                body = await CheckinPointModel.GetPaginatedClerkCheckinPointsAsync(1, int.MaxValue, bventId, loginUser.CheckinPointId, "");
            }
            // A null body or empty list gives an empty list.
            if (body != null && !body.List.IsEmpty())
            {
                return body.List.ToList();
            }
            return new List<CheckinPoint>();
        }

        async Task<Dictionary<string, string>> GetBventTicketsAsync()
        {
            var skuItems = await AttendeeModel.GetBventTicketsAsync();
            var dictionary = new Dictionary<string, string>();
            // Blank ids are skipped, and with the indexer a repeated id keeps the last name
            // instead of throwing.
            foreach (var item in skuItems)
            {
                if (!string.IsNullOrWhiteSpace(item.Id))
                {
                    dictionary[item.Id] = item.Name;
                }
            }
            return dictionary;
        }

        public  UploadAvatarResponse GetFileInfo(string id)
        {
            return  AttendeeModel.GetFileInfo(id);
        }
        /// <summary>
        /// Only attendees with a CertificateId produce a record; that id fills both certificateId
        /// and certificateNo, the receiver name and phone come from the view, and isInstead is 1. A
        /// null list or no qualifying attendee returns false without calling the model.
        /// </summary>
        public async Task<bool> BatchCreateCertificateRecordAsync(List<Attendee> attendees)
        {
            if (attendees != null)
            {
                var certificateRecords = new List<CertificateRecord>();
                foreach (var attendee in attendees)
                {
                    if (!string.IsNullOrWhiteSpace(attendee.CertificateId))
                    {
                        certificateRecords.Add(new CertificateRecord
                        {
                            AttendeeId = attendee.AttendeeId,
                            AttendeeRole = attendee.AttendeeRole,
                            BventId = attendee.MainBventId,
                            CheckinCode = attendee.CheckinCode,
                            certificateId = attendee.CertificateId,
                            receiveName = View.CheckinName,
                            receiveMobile = View.CheckinPhone,
                            certificateNo = attendee.CertificateId,
                            isInstead = 1
                        });
                    }
                }
                if (certificateRecords.Any())
                {
                    return await ExhibitorModel.BatchCreateCertificateRecordAsync(certificateRecords);
                }
            }
            return false;
        }

        public async Task<bool> ClearAttendeeRfidCodeAsync(List<Attendee> attendees)
        {
            // Every attendee is processed even after a failure; the result is false if any clear
            // failed, and true for an empty list.
            var success = true;
            foreach (var attendee in attendees)
            {
                if (!await ClearRfidCode(attendee))
                {
                    success = false;
                }
            }
            return success;
        }
        async Task<bool> ClearRfidCode(Attendee attendee)
        {
            // Clearing is a single modify log that sets the RfidCode field to an empty string for
            // that attendee.
            var logs = new List<AttendeeModifyLog>();
            logs.Add(new AttendeeModifyLog
            {
                OrganizationId=attendee.AttendeeOrganizationId,
                BventId = attendee.MainBventId,
                AttendeeId = attendee.AttendeeId,
                FieldName = "RfidCode",
                AttendeeRole = $"{attendee.AttendeeRole}",
                DisplayName = "RFID",
                FieldType = "Textbox",
                Value = "",
                Remark = "解绑RfidCode"
            });
           return  await AttendeeModel.SaveModifyAsync(logs, false);
        }

        /// <summary>
        /// Checks run in order: a null attendee or check-in point throws; a point with no template
        /// id returns null; otherwise the event's templates load and an empty set or a missing
        /// design throws. For example, a point with template "T1" and type "Fixed" returns T1; any
        /// other type returns the attendee's first matching template, or T1 when none matches.
        /// </summary>
        public async Task<BadgeTemplate> GetBadgeTemplateAsync(CheckinPoint checkinPoint, Attendee attendee)
        {
            if (attendee == null)
            {
                throw new AppException("参会人信息不能为空，无法获取胸卡模板！");
            }
            if (checkinPoint == null)
            {
                throw new AppException("签到点信息不能为空，无法获取胸卡模板！");
            }
            if (string.IsNullOrWhiteSpace(checkinPoint.PrintTemplateId))
            {
                return null;
            }
            // Initialising the template center for the selected event must come before the design
            // lookups below.
            await BadgeTemplateCenter.InitializeAsync(ClientRuntimes.Settings.SelectedBventId);
            var designs = BadgeTemplateCenter.GetAllCardDesigns(ClientRuntimes.Settings.SelectedBventId);
            if (designs.IsEmpty())
            {
                throw new AppException("当前会议没有胸卡模板可以打印，请先设计一个胸卡模板！");
            }
            var design = designs.FirstOrDefault(x => x.Id == checkinPoint.PrintTemplateId);

            if (design == null)
            {
                throw new AppException("当前签到点设置的默认胸卡模板不存在或已删除,请重新设置胸卡模板！");
            }
            if (checkinPoint.PrintTemplateType == "Fixed")
            {
                return design;
            }
            var templates = BadgeTemplateCenter.GetAttendeeTemplates(ClientRuntimes.Settings.SelectedBventId, attendee);
            if (templates != null && templates.Any())
            {
                return templates.FirstOrDefault();
            }
            return design;
        }

    }
}
