/*
 * Drives the new-attendee screen. On init it loads the event's attendee types into the view,
 * narrowed or ordered by any scanned check-in code, and ID card reader data from the device
 * monitor fills the form. QuickyCreateAttendeeAsync turns the form fields into an Attendee and
 * submits it; on failure it shows a warning and returns null. PrintBadgeAsync then looks up the
 * saved attendee online, retrying a few times. It wraps the attendee in a one-item print task,
 * registers the task and hands it to the print scheduler.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Enums;
using Velraren.OnsiteClient.AppInfrastructure.ExternalDevice;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Presenters.Print;
using Velraren.OnsiteClient.Views;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Presenters
{
    public class CreateAttendeePersenter : AbstractPresenterBase<Attendee>
    {
        protected ICreateAttendeeView View { get; }
        protected IAttendeeModel AttendeeModel { get; }

        protected IPrintTaskModel PrintTaskModel { get; }

        protected IBventModel BventModel { get; }
        protected IBventFieldModel BventFieldModel { get; private set; }

        /// <summary>
        /// The base receives the IAttendeeModel, so casting CurrentModel back to it succeeds. The
        /// other models come from the same container, and each new presenter adds its own handler
        /// to the device monitor.
        /// </summary>
        public CreateAttendeePersenter(ICreateAttendeeView view) : base(view, ModelContainer.GetComponent<IAttendeeModel>())
        {
            View = view;
            AttendeeModel = (IAttendeeModel)this.CurrentModel;
            BventFieldModel = ModelContainer.GetComponent<IBventFieldModel>();
            BventModel = ModelContainer.GetComponent<IBventModel>();
            PrintTaskModel = ModelContainer.GetComponent<IPrintTaskModel>();
            ExternalDeviceMonitor.Instance.ReciveDeviceData += Instance_ReciveDeviceData;

        }
        /// <summary>
        /// Only ID card reader events are handled. The payload is cast to RecordData, and its
        /// Source JSON is deserialized into IdCardInfo for the view. A failed cast or malformed
        /// JSON is logged and dropped, so the form just stays unfilled.
        /// </summary>
        private void Instance_ReciveDeviceData(object sender, ReciveDeviceDataEventArgs e)
        {
            if (e.DeviceData.DeviceType == DeviceType.IdCardReader)
            {
                try
                {
                    var idCardInfo = JsonConvert.DeserializeObject<IdCardInfo>(((RecordData)e.DeviceData).Source);
                    this.View.RenderIdCardInf(idCardInfo);
                }
                catch (Exception ex)
                {
                    Logger.Error<AddAttendeePresenter>("ReciveDeviceData", ex);
                }
            }
        }

        protected override async void DoInitView(params string[] args)
        {
            View.Title = ResourceVisitor.GetString("ScanView_Btn_CreateAttendee", "新增参会人");
            // The types are awaited before RenderView, so the rendered view already has them.
            View.AttendeeTypes = await GetBventTicketsAsync();
            View.RenderView();
        }
        /// <summary>
        /// Returns an empty list when the model gives null or no types. If the scanned check-in
        /// code names an existing attendee type with tickets, only that type is returned. Otherwise
        /// the ordered list is built, and types outside the Personal and Work categories are left
        /// out.
        /// </summary>
        private async Task<List<AttendeeType>> GetBventTicketsAsync()
        {
            List<AttendeeType> attendeeTypes = new List<AttendeeType>();
            var list = await BventModel.GetBventAttendeeTypesAsync();
            if (list != null && list.Any())
            {

                if (View.CheckinCodeInfo != null && !string.IsNullOrWhiteSpace(View.CheckinCodeInfo.AttendeeTypeId))
                {
                    var viewers = list.FirstOrDefault(x => x.Id == View.CheckinCodeInfo.AttendeeTypeId);
                    if (viewers != null && viewers.Tickets != null)
                    {
                        if (!string.IsNullOrWhiteSpace(View.CheckinCodeInfo.TicketCode))
                        {
                            // A matching ticket code replaces that type's Tickets in place with
                            // just that ticket. For example, a type with tickets A and B and code
                            // B keeps only B. A code that matches nothing keeps every ticket.
                            var ticket = viewers.Tickets.FirstOrDefault(x => x.TicketCode == View.CheckinCodeInfo.TicketCode);
                            if (ticket != null)
                            {
                                viewers.Tickets = new List<AttendeeTypeItem> { ticket };
                            }
                        }

                        attendeeTypes.Add(viewers);
                        return attendeeTypes;
                    }
                }

                //排序：观众类型、个人、工作人员类型
                var viewer = list.FirstOrDefault(x => x.GroupCategoriesCode == AttendeeTypeGroupCategory.Personal.Code && x.Name == "观众");
                if (viewer != null)
                {
                    attendeeTypes.Add(viewer);
                }
                var attendees = list.Where(x => x.GroupCategoriesCode == AttendeeTypeGroupCategory.Personal.Code && x.Name != "观众");
                if (attendees != null && attendees.Any())
                {
                    attendeeTypes.AddRange(attendees.ToList());
                }

                var staff = list.Where(x => x.GroupCategoriesCode == AttendeeTypeGroupCategory.Work.Code);
                if (staff != null && staff.Any())
                {
                    attendeeTypes.AddRange(staff.ToList());
                }
            }
            return attendeeTypes;
        }


        public async Task<Attendee> QuickyCreateAttendeeAsync()
        {
            // The new attendee is stored on the view's DataContext before it is submitted. BventId
            // and MainBventId both take the selected event id, which is null if Settings is null.
            this.View.DataContext = new Attendee
            {
                AttendeeTypeId = View.AttendeeTypeId,
                TicketId = View.TicketId,
                FullName = View.FullName,
                FirstName = View.FirstName,
                MiddleName = View.MiddleName,
                LastName = View.LastName,
                Mobile = View.Mobile,
                Email = View.Email,
                Company = View.Company,
                Position = View.Position,
                IdType = View.IdType,
                IdNumber = this.View.IdNumber,
                Country = View.Country,
                Province = View.Province,
                Remark = View.Remark,
                BventId = ClientRuntimes.Settings?.SelectedBventId,
                MainBventId = ClientRuntimes.Settings?.SelectedBventId
            };
            // The check-in code is copied only when it is non-blank, so attendees created without
            // a scan carry none.
            if (View.CheckinCodeInfo != null && !string.IsNullOrWhiteSpace(View.CheckinCodeInfo.CheckinCode))
            {
                View.DataContext.CheckinCode = View.CheckinCodeInfo.CheckinCode;
            }
            try
            {
                return await AttendeeModel.CreateAttendeeAsync(View.DataContext);
            }
            catch (Exception ex)
            {
                // The inner exception's message is shown when there is one, otherwise the outer
                // one. The null return is how callers learn the creation failed.
                if (ex.InnerException != null)
                {
                    View.ShowWarning(ex.InnerException.Message, "警告");
                }
                else
                {
                    View.ShowWarning(ex.Message, "警告");
                }

                return null;
            }


        }
        public async Task<PrintTask> PrintBadgeAsync(string attendeeId, string templateId, string taskName)
        {
            Attendee attendee = null;

            // Up to three lookups, with a 500 ms pause after each miss. If all three miss, about
            // 1.5 s of delays pass before the exception below.
            for (int i = 0; i < 3; i++)
            {
                attendee = await GetAttendeeAsync(attendeeId);
                if (attendee is not null)
                {
                    break;
                }
                await Task.Delay(500);
            }
            if (attendee is null)
                throw new Exception("未查询到参会人");
            // The task's event id comes from settings, while the detail's BventId uses the
            // attendee's MainBventId. The device id is this workstation's MAC address.
            string bventId = ClientRuntimes.Settings.SelectedBventId;
            var task = new PrintTask
            {
                BventId = bventId,
                IsAutoCheckin = false,
                Name = taskName,
                TotalAttendeeCount = 1,
                TemplateId = templateId,
                PrintFromType = CertificatePreparationMethod.CreateAndPrint.Code,
                DeviceId = WorkStationInfo.Current.MacAddress,
                Status = "WaitPrint",
                Details = new List<PrintTaskItem>
                            {
                                new PrintTaskItem
                                {
                                   BventId=attendee.MainBventId,
                                   AttendeeId=attendee.AttendeeId,
                                   AttendeeName=attendee.FullName,
                                   AttendeeMobile=attendee.Mobile,
                                   AttendeeEmail=attendee.Email,
                                   AttendeeTypeId=attendee.AttendeeTypeId,
                                    PrintStatus="WaitPrint",
                                    TemplateId=templateId
                                }
                            }
            };
            // The task returned by the model replaces the local one before it is started, so the
            // scheduler and the caller both get the stored version. Errors from either call reach
            // the caller.
            task = await PrintTaskModel.AddPrintTaskAsync(bventId, task);
            await PrintJobScheduler.Instance.StartPrintTaskAsync(task);

            return task;
        }

        public async Task<Attendee> GetAttendeeAsync(string attendeeId)
        {
            // Always queries online for the currently selected event. A null result means not
            // found, which PrintBadgeAsync retries.
            return await AttendeeModel.GetAttendeeOnlineAsync(ClientRuntimes.Settings.SelectedBventId, attendeeId);
        }
    }
}
