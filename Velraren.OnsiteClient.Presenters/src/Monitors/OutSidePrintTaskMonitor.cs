/*
 * Polls a web API once a second for print tasks submitted from outside this client and turns each
 * one into a local print job. Start sets the running flag and starts the timer. Each tick stops
 * the timer, runs RefreshAsync only when NetworkStatusMonitor reports an external network, and
 * restarts the timer only if Stop has not been called, so ticks never overlap. RefreshAsync
 * fetches the waiting tasks and handles them one at a time: it loads the attendee, checks the
 * print limit, picks a badge template, creates a PrintTask on the server, hands it to
 * PrintJobScheduler, and then sends the outside task's new status and linked task id back. A
 * missing attendee, a reached limit or a missing template is reported back as a status string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Model.WebApiClient;
using Velraren.OnsiteClient.Presenters.Print;
using System.Configuration;

namespace Velraren.OnsiteClient.Presenters.Monitors
{
    public class OutSidePrintTaskMonitor
    {
        public static readonly OutSidePrintTaskMonitor Default = new OutSidePrintTaskMonitor();
        private readonly System.Timers.Timer _refreshTimer;
        /// <summary>
        /// Volatile because Start and Stop write it on the caller's thread while the timer callback
        /// reads it on a thread-pool thread.
        /// </summary>
        private volatile bool _isRunning;

        protected IBadgeTemplateCenter BadgeTemplateCenter { get; set; }

        private OutSidePrintTaskMonitor()
        {
            _refreshTimer = new System.Timers.Timer(1_000);
            _refreshTimer.Elapsed += _refreshTimer_Elapsed;
            this.BadgeTemplateCenter = ModelContainer.GetComponent<IBadgeTemplateCenter>();
        }

        /// <summary>
        /// Because this handler is async void, an exception escaping it could not be observed by
        /// any caller, so the whole body sits inside try/catch and errors are logged.
        /// </summary>
        private async void _refreshTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Stopping first keeps a slow refresh from being entered again by the next tick; the
            // finally block restarts the timer after the work, so the 1 s interval counts from the
            // end of one refresh, not from its start.
            _refreshTimer.Stop();
            _refreshTimer.Interval = 1_000;
            try
            {
                if (NetworkStatusMonitor.HasExtranet)
                {
                    await RefreshAsync();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            finally
            {
                // If Stop ran during the refresh, the flag is false and the timer stays stopped.
                if (_isRunning)
                {
                    _refreshTimer.Start();
                }
            }
        }

        public async Task<IEnumerable<OutSidePrintTask>> GetOutSideWaitPrintTasksAsync()
        {
            //获取处于等待打印的任务
            var client = WebApiClient.HttpApi.Resolve<IPrintClientApi>();
            return await client.GetOutSideWaitPrintTasksAsync();
        }

        public async Task<bool> UpdateOutSidePrintTaskStatusAsync(string taskId,string status)
        {
            var client = WebApiClient.HttpApi.Resolve<IPrintClientApi>();
            return await client.UpdateOutSidePrintTaskStatusAsync(taskId,status);
        }

        public async Task<bool> UpdateOutSidePrintTaskRelPrintTaskIdAsync(string taskId, string relPrintTaskId)
        {
            var client = WebApiClient.HttpApi.Resolve<IPrintClientApi>();
            return await client.UpdateOutSidePrintTaskRelPrintTaskIdAsync(taskId, relPrintTaskId);
        }

        public void Start()
        {
            _isRunning = true;
            _refreshTimer.Start();
        }

        public void Stop()
        {
            _isRunning = false;
            _refreshTimer.Stop();
        }

        public async Task RefreshAsync()
        {
            // Null Settings, a null id or a blank id all count as no selected event; the ?? true
            // covers the null Settings case.
            if (ClientRuntimes.Settings?.SelectedBventId.IsNullOrWhiteSpace() ?? true) return;

            var tasks = await GetOutSideWaitPrintTasksAsync();
            if (tasks != null && tasks.Any())
            {
                // Tasks are processed in sequence. An exception from any one of them stops the
                // rest for this tick and is logged by the timer handler.
                foreach (var t in tasks)
                {
                    await CreateOutSidePrintTaskAsync(t);
                }

            }

        }

        private async Task CreateOutSidePrintTaskAsync(OutSidePrintTask task)
        {
            //获取attendee信息,创建任务
            var attendeeClient = WebApiClient.HttpApi.Resolve<IAttendeeClientApi>();
            var attendee = await attendeeClient.GetAttendeeByIdAsync(task.BventId, task.AttendeeId);
            if (attendee == null)
            {
                await this.UpdateOutSidePrintTaskStatusAsync(task.Id, "Failed");
                return;
            }

            //先校验是否可以打印
            int printLimit = 1;
            // A missing or non-numeric PrintLimit setting falls back to 1, and zero or a negative
            // value turns the check off. Example: PrintLimit=2 and PrintCount=2 gives 2 >= 2, so
            // the task is marked over limit. A null PrintCount compares false and passes.
            if (!int.TryParse(ConfigurationManager.AppSettings["PrintLimit"], out printLimit))
            {
                printLimit = 1;
            }
            if (printLimit > 0)
            {
                if (attendee.PrintCount >= printLimit)
                {
                    await UpdateOutSidePrintTaskStatusAsync(task.Id, "OverLimit ");
                    return;
                }
            }

            //先获取attendeeName对应的证件模板
            var templateId = await this.GetBadgeTemplateId(task.BventId, attendee);
            if (string.IsNullOrWhiteSpace(templateId))
            {
                await UpdateOutSidePrintTaskStatusAsync(task.Id, "Failed");
                return;
            }

            // The name ends in the local time formatted as yyyyMMddHHmmss, so two tasks created in
            // the same second get the same name.
            var taskName = "AutoPrint_OutSide" + DateTime.Now.ToString("yyyyMMddHHmmss");
            var relTask = await CreatePrintTaskAsync(taskName, new List<Attendee> { attendee }, templateId); ;
            // When no print task comes back, no status update is sent for the outside task.
            if (relTask != null)
            {
                await UpdateOutSidePrintTaskStatusAsync(task.Id, "Printing");
                await UpdateOutSidePrintTaskRelPrintTaskIdAsync(task.Id, relTask.Id);
            }

        }

        /// <summary>
        /// Prefers the first template matched to the attendee and otherwise falls back to the first
        /// of all card designs for the event. It returns an empty string when both lists are empty,
        /// and the caller treats that as a failure. InitializeAsync runs on every call, before
        /// either lookup.
        /// </summary>
        private async Task<string> GetBadgeTemplateId(string bventId, Attendee attendee)
        {
            var templateId = "";
            await this.BadgeTemplateCenter.InitializeAsync(bventId);


            var templates = this.BadgeTemplateCenter.GetAttendeeTemplates(bventId, attendee);
            if (templates != null && templates.Any())
            {
                return templates.FirstOrDefault().Id;
            }
            else
            {
                var allTemplates = this.BadgeTemplateCenter.GetAllCardDesigns(bventId);
                if (allTemplates != null && allTemplates.Any())
                {
                    var template = allTemplates.FirstOrDefault();
                    templateId = template.Id;
                }
            }


            return templateId;
        }

        private async Task<PrintTask> CreatePrintTaskAsync(string taskName, List<Attendee> attendees, string templateId)
        {
            // The event id comes from the current settings, not from the outside task, while each
            // detail copies attendee.BventId.
            var bventId = ClientRuntimes.Settings.SelectedBventId;
            // The task is created as Batch-prepared with no auto check-in. Its device id is this
            // workstation's MAC address, and the task and each of its details start in WaitPrint.
            var task = new PrintTask
            {
                BventId = bventId,
                IsAutoCheckin = false,
                Name = taskName,
                TotalAttendeeCount = attendees.Count,
                TemplateId = templateId,
                PrintFromType = Entity.Aggregates.DeliveryAggregate.CertificatePreparationMethod.Batch.Code,
                DeviceId = WorkStationInfo.Current.MacAddress,
                Status = "WaitPrint",
                Details = new List<PrintTaskItem>()
            };

            foreach (var attendee in attendees)
            {
                var detail = new PrintTaskItem
                {
                    AttendeeId = attendee.AttendeeId,
                    AttendeeName = attendee.FullName,
                    AttendeeMobile = attendee.Mobile,
                    AttendeeEmail = attendee.Email,
                    BventId = attendee.BventId,
                    AttendeeTypeId = attendee.AttendeeTypeId,
                    PrintStatus = "WaitPrint",
                    TemplateId = templateId
                };
                task.Details.Add(detail);
            }
            var client = WebApiClient.HttpApi.Resolve<IPrintClientApi>();
            
            // The task returned by the server replaces the local one, so the scheduler and the
            // caller receive the Id that the server assigned; that Id is later linked to the
            // outside task.
            task = await client.AddPrintTaskAsync(bventId, task);
            await PrintJobScheduler.Instance.StartPrintTaskAsync(task);
            return task;
        }


    }
}
