/*
 * Runs a single background scheduler that takes queued badge print tasks one at a time and prints
 * their attendees in batches. Public calls wrap each task in a plan and queue it, then wake a
 * one-second timer. Each tick resumes the interrupted plan first, then drains the queue. Every
 * attendee is prepared, logged and buffered, and the buffer goes to the printer when it is full or
 * the plan runs out. Timer ticks and the batch-cancel calls share the timer object as a lock, so
 * only one of them changes the queue and the working plan at a time. Pause and cancel work through
 * flags that the running plan checks before each attendee.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using Velraren.OnsiteClient.AppInfrastructure;
using static Velraren.OnsiteClient.AppInfrastructure.Builtin;
using Velraren.OnsiteClient.AppInfrastructure.EventArgs;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Infrastructure.EventDispatch;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Presenters.Print.EventArgs;

namespace Velraren.OnsiteClient.Presenters.Print
{
    /// <summary>
    /// Only one instance exists, reached through the static field, so every queue, flag and buffer
    /// below is shared by all callers.
    /// </summary>
    public sealed class PrintJobScheduler : IDisposable
    {
        /// <summary>
        /// Holds one task's template and its attendees not yet taken for printing. It hands them
        /// out one PrintJob at a time and can put one back at the head on pause.
        /// </summary>
        class PrintPlan
        {
            /// <summary>
            /// Not readonly because a paused job is put back by building a new queue that replaces
            /// this one.
            /// </summary>
            private ConcurrentQueue<PrintTaskItem> _waintPrintDetails;

            /// <summary>
            /// Every job ever handed out is kept here, in the order it was handed out.
            /// </summary>
            private readonly List<PrintJob> _printJobs =
                new List<PrintJob>();

            public PrintPlan(PrintTask task, BadgeTemplate template, IEnumerable<PrintTaskItem> details)
            {
                Task = task;
                Template = template;
                _waintPrintDetails = new ConcurrentQueue<PrintTaskItem>(details);
            }

            public PrintTask Task { get; private set; }

            public BadgeTemplate Template { get; private set; }

            public bool IsSinglePrint { get; set; }

            public IEnumerable<PrintJob> PrintJobs => _printJobs;

            /// <summary>
            /// Returns false once the queue is empty. Each item taken becomes a job bound to this
            /// plan and its template, so a failed job is still never handed out again.
            /// </summary>
            public bool TryGetNextJob(out PrintJob job)
            {
                job = null;
                PrintTaskItem taskItem;
                if (_waintPrintDetails.TryDequeue(out taskItem))
                {
                    job = new PrintJob(this, taskItem, Template);
                    _printJobs.Add(job);

                    return true;
                }
                return false;
            }

            /// <summary>
            /// 是否还有下一个可打印的胸卡
            /// </summary>
            /// <returns></returns>
            public bool HaveNextJob()
            {
                return _waintPrintDetails != null && _waintPrintDetails.Any();
            }

            /// <summary>
            /// A ConcurrentQueue cannot add at its head, so the queue is rebuilt with the job's
            /// item at index 0. This way the attendee that was interrupted is printed first when
            /// the plan resumes. With queue [B, C], returning A gives [A, B, C].
            /// </summary>
            public void ReturnPausedJob(PrintJob job)
            {
                if (_waintPrintDetails.Any())
                {
                    var temp = _waintPrintDetails.ToList();
                    temp.Insert(0, job.TaskItem);
                    _waintPrintDetails = new ConcurrentQueue<PrintTaskItem>(temp);
                }
                else
                    _waintPrintDetails.Enqueue(job.TaskItem);
            }

            /// <summary>
            /// Drains the remaining items and marks each one Cancelled. Items already taken as jobs
            /// keep the status they had.
            /// </summary>
            public void Cancel()
            {
                Task.Status = "Cancelled";
                PrintTaskItem taskItem;
                while (_waintPrintDetails.TryDequeue(out taskItem))
                {
                    taskItem.PrintStatus = "Cancelled";
                }
            }
        }

        /// <summary>
        /// Tracks one attendee's print attempt. It writes status, count and time onto the task item
        /// it wraps, and those values are later saved by the scheduler.
        /// </summary>
        class PrintJob
        {
            public PrintJob(PrintPlan plan, PrintTaskItem taskItem, BadgeTemplate template)
            {
                Plan = plan;
                TaskItem = taskItem;
                Template = template;
            }

            public PrintPlan Plan { get; private set; }
            public PrintTaskItem TaskItem { get; private set; }
            public BadgeTemplate Template { get; private set; }

            public Attendee Attendee { get; private set; }

            /// <summary>
            /// Stays null until PrintSuccess or PrintFail is called. ExcutePrintPlanAsync counts
            /// the job only when this is true.
            /// </summary>
            public bool? IsSucceed { get; private set; }
            public void BeginPrint(Attendee attendee)
            {
                Attendee = attendee;
                TaskItem.PrintStatus = "Printing";
                EventBus.Publish("PrintAttendeeBadgeStarted", new PrintAttendeeBadgeStartedEventArgs(Plan.Task, Attendee, Template, Plan.IsSinglePrint));
            }

            public void PrintSuccess()
            {
                // PrintSuccess needs BeginPrint to have run first, because the attendee is only
                // set there.
                if (Attendee == null)
                    throw new NotSupportedException("还未开始打印");
                TaskItem.PrintStatus = "Succeed";
                // A null count is treated as zero, so the first success stores 1.
                TaskItem.PrintCount = TaskItem.PrintCount == null ? 1 : TaskItem.PrintCount + 1;
                TaskItem.LastPrintTime = DateTime.Now;
                Plan.Task.LastPrintTime = DateTime.Now;
                IsSucceed = true;
            }

            public void PrintFail(string failedMessage)
            {
                IsSucceed = false;
                TaskItem.PrintStatus = "Failed";
                TaskItem.FailedMessage = failedMessage;
            }
        }

        public static readonly PrintJobScheduler Instance = new PrintJobScheduler();

        private PrintJobScheduler()
        {
            // The timer is created disabled. StartScheduler turns it on when work is queued, and
            // ticks come every 1000 ms after that.
            _timer = new Timer();
            _timer.Elapsed += _timer_Elapsed;
            _timer.Interval = 1000;
            _attendeeModel = ModelContainer.GetComponent<IAttendeeModel>();
            _printTaskModel = ModelContainer.GetComponent<IPrintTaskModel>();
            _printModel = ModelContainer.GetComponent<IPrintModel>();
            // Replaces the field's default of 10 with the configured batch size.
            BatchPrintCount = Application.GetBatchPrintCount();
        }

        /// <summary>
        /// Each tick first resumes the plan that was interrupted by pause or cancel. It then takes
        /// queued plans one after another until none remain or one of them stops early.
        /// </summary>
        private void _timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // If another tick or a batch cancel holds the timer lock, this tick does nothing. That
            // keeps two plans from running at once.
            if (!System.Threading.Monitor.TryEnter(_timer))
            {
                return;
            }
            try
            {
                // A pause or cancel turns the timer off. Start or the cancel methods turn it back
                // on.
                if (IsPaused || _cancelling)
                {
                    StopScheduler();
                    return;
                }
                // The first pass uses _workingPlan. Later passes set plan to null, so the
                // condition then takes a new plan from the queue.
                for (PrintPlan plan = _workingPlan; plan != null || TryGetNewPlan(out plan); plan = null)
                {
                    if (IsPaused || _cancelling)
                    {
                        plan.Task.Status = "Cancelled";
                        _workingPlan = plan;
                        return;
                    }
                    _emptyCount = 0;
                    System.Threading.Thread.Sleep(200);
                    // False means the plan stopped for pause or cancel, or its final save failed.
                    // The tick then ends and leaves the rest of the queue for a later tick.
                    var result = ExcutePrintPlanAsync(plan).RunAsSynchronously();
                    if(!result)
                    {
                        return;
                    }
                }
                // Counts ticks in a row with nothing left to print, because each plan resets it.
                // On the 11th such tick, about 11 seconds at the 1000 ms interval, the timer stops
                // and the completed-plan count starts again from zero.
                _emptyCount++;
                if (_emptyCount > 10)
                {
                    StopScheduler();
                    _printedPlans = new ConcurrentBag<PrintPlan>();
                    _emptyCount = 0;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            finally
            {
                System.Threading.Monitor.Exit(_timer);
            }
        }

        /// <summary>
        /// 无锁获取一个待需要打印的任务
        /// </summary>
        /// <param name="plan"></param>
        /// <returns></returns>
        private bool TryGetNewPlan(out PrintPlan plan)
        {
            // While paused, no new plan is taken, even if the timer still fires.
            if (IsPaused)
            {
                plan = null;
                return false;
            }
            lock (_queueLock)
            {
                return _waittingPrintQueue.TryDequeue(out plan);
            }
        }

        private void StartScheduler()
        {
            // Once disposed, the timer is never touched again, because Dispose has already
            // released it.
            if (!_disposed && !_timer.Enabled)
            {
                _timer.Enabled = true;
            }
        }

        private void StopScheduler()
        {
            if (!_disposed && _timer.Enabled)
            {
                _timer.Enabled = false;
            }
        }

        /// <summary>
        /// Runs one plan until its queue is empty or a pause or cancel interrupts it. It returns
        /// true only when the finished task was saved.
        /// </summary>
        private async Task<bool> ExcutePrintPlanAsync(PrintPlan plan)
        {
            // Recorded first so that a pause, a cancel or GetPrintTaskCount can see the plan while
            // it runs.
            _workingPlan = plan;
            // A task resumed after a pause was marked Cancelled, so it comes through here again.
            // Its status is saved once more and PrintTaskStarted is published again.
            if (plan.Task.Status != "Printing")
            {
                plan.Task.Status = "Printing";
                var started = await _printTaskModel.BatchUpdatePrintTaskStatusAsync(plan.Task.BventId, new List<string>() { plan.Task.Id }, "Printing");
                if (started)
                {
                    EventBus.Publish("PrintTaskStarted", new PrintTaskStartedEventArgs(plan.Task));
                }
            }
            while (true)
            {
                if (!plan.TryGetNextJob(out PrintJob job))
                {
                    break;
                }
                // This check comes after a job is taken, so the job is put back at the head of the
                // plan and printed first on resume. _workingPlan stays set for the next tick to
                // pick up.
                if (_cancelling || IsPaused)
                {
                    plan.Task.Status = "Cancelled";
                    plan.ReturnPausedJob(job);
                    return false;
                }
                await BatchPrintAsync(job);
                // Flushes the buffer when it reaches the batch size or when this was the plan's
                // last attendee. With a batch size of 10 and 23 attendees, and no failures, the
                // printer gets batches after attendees 10, 20 and 23.
                if (_printAttendees.Count >= BatchPrintCount || !plan.HaveNextJob())
                {
                    Logger.Info($"开始批量打印{_printAttendees.Count}：{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}");
                    try
                    {
                        await DoBatchPrintBadgeAsync(plan.Template);
                        Logger.Info($"结束批量打印{_printAttendees.Count}：{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}");
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex);
                        foreach (var bufferedJob in plan.PrintJobs.Where(t => t.IsSucceed == true && _printAttendees.Any(p => p.Attendee == t.Attendee)).ToList())
                        {
                            bufferedJob.TaskItem.PrintCount--;
                            if (bufferedJob != job)
                            {
                                plan.Task.PrintedCount--;
                            }
                            bufferedJob.PrintFail(ex.Message);
                            await UpdatePrintTaskStatusAsync(plan, bufferedJob);
                        }
                        plan.Task.PrintedAttendeeCount = plan.Task.Details?.Count(t => t.PrintStatus == "Succeed");
                    }
                    finally
                    {
                        _printAttendees.Clear();
                    }
                }
                if (job.IsSucceed != null)
                {
                    if (job.IsSucceed.Value)
                    {
                        plan.Task.PrintedCount = plan.Task.PrintedCount == null ? 1 : plan.Task.PrintedCount + 1;
                        // Counted again from all details, so attendees that succeeded in earlier
                        // runs of the task are included.
                        plan.Task.PrintedAttendeeCount = plan.Task.Details?.Count(t => t.PrintStatus == "Succeed");
                    }
                }
                System.Threading.Thread.Sleep(50);
            }
            if (!plan.IsSinglePrint)
            {
                // Any detail whose PrintCount is still null or zero keeps the task in Printing.
                // For example, with 5 details where 1 failed and was never counted, the task is
                // not marked Completed.
                if (plan.Task.Details.Any(t => t.PrintCount == null || t.PrintCount.Value == 0))
                {
                    plan.Task.Status = "Printing";
                }
                else
                {
                    plan.Task.Status = "Completed";
                }
            }
            // The task is flagged for upload whatever the outcome, then saved in full.
            plan.Task.NeedUpload = true;
            // Cleared before saving, so a later tick does not resume a plan that has already
            // finished.
            _workingPlan = null;
            _printedPlans.Add(plan);
            var success = await _printTaskModel.UpdatePrintTaskAsync(plan.Task);
            if (success)
            {
                EventBus.Publish("PrintTaskCompleted", new PrintTaskCompletedEventArgs(plan.Task, plan.Task.Status));
                return true;
            }
            else
            {
                return false;
            }
        }

        private async Task PrintAsync(PrintJob job)
        {
            try
            {
                ShowProgress(10, "正在开始打印...");
                BadgeTemplate template = job.Template;
                if (template == null)
                    template = await GetBadgeTemplateAsync(job.TaskItem.BventId, job.TaskItem.TemplateId);
                if (template == null)
                {
                    throw new AppException("没有查到参会人要打印的胸卡模板，请检查胸卡模板是否已经删除！");
                }

                Attendee attendee = await GetPrintAttendeeAsync(job.TaskItem);
                if (attendee == null)
                {
                    throw new AppException("没有查到要打印的参会人信息，请检查参会人是否已经删除！");
                }
                ShowProgress(60, "正在打印[" + attendee.FullName + "]...");
                job.BeginPrint(attendee);

                var certificateNo = Guid.NewGuid().ToString("N"); // 通过guid 生成证件号，保证唯一
                await DoPrintBadgeAsync(certificateNo, attendee, template);

                job.PrintSuccess();

                ShowProgress(90, "输出到打印机队列完成...");

                await RecordPrintCardLogAsync(job.Plan, job.Attendee, job.TaskItem, certificateNo);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                job.PrintFail(ex.Message);
            }
            finally
            {
                try
                {
                    ShowProgress(95, "正在更新参会者打印信息...");
                    await PrintPostProcessHandleAsync(job.Plan, job);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
                ShowProgress(100, "打印完成...");
            }
        }

        /// <summary>
        /// 批量打印
        /// </summary>
        /// <param name="job"></param>
        /// <returns></returns>
        private async Task BatchPrintAsync(PrintJob job)
        {
            try
            {
                Logger.Info($"获取打印的模板开始：{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}");
                BadgeTemplate template = job.Template;
                // A plan built without a template falls back to looking it up for each attendee.
                // If that also finds nothing, this attendee is marked failed.
                if (template == null)
                    template = await GetBadgeTemplateAsync(job.TaskItem.BventId, job.TaskItem.TemplateId);
                if (template == null)
                {
                    throw new AppException("没有查到参会人要打印的胸卡模板，请检查胸卡模板是否已经删除！");
                }
                Logger.Info($"获取打印的参会人开始：{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}");
                Attendee attendee = await GetPrintAttendeeAsync(job.TaskItem);
                if (attendee == null)
                {
                    throw new AppException("没有查到要打印的参会人信息，请检查参会人是否已经删除！");
                }
                //判断模板中是否有微信卡片二维码
                var fieldNames = template.FieldNames;
                // The extra image URL is only fetched when the template uses the Weixin card image
                // field, which saves a call for templates that do not need it.
                if (fieldNames != null && fieldNames.Any() && fieldNames.Contains(Velraren.OnsiteClient.Entity.Aggregates.BventAggregate.BventField.WeixinCardImageField.FieldName))
                {
                    //获取二微吗图片
                    var fsEntity = await _attendeeModel.GetWeixinCardQrCodeImageUrlAsync(job.TaskItem.BventId, job.TaskItem.AttendeeId);
                    if (fsEntity != null)
                        attendee.WeixinCardQrImage = fsEntity.FsId;
                }
                ShowProgress(60, "正在打印[" + attendee.FullName + "]...");
                job.BeginPrint(attendee);
                var certificateNo = Guid.NewGuid().ToString("N"); // 通过guid 生成证件号，保证唯一
                _printAttendees.Add(new PrintAttendee() { Attendee = attendee, CertificateNo = certificateNo });
                // The job is marked succeeded as soon as the attendee is buffered, and the
                // print-card log is written straight after.
                job.PrintSuccess();
                ShowProgress(90, "输出到打印机队列完成...");
                Logger.Info($"生成打印记录开始：{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}");
                await RecordPrintCardLogAsync(job.Plan, job.Attendee, job.TaskItem, certificateNo);
                Logger.Info($"生成打印记录结束：{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}");
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                job.PrintFail(ex.Message);
            }
            finally
            {
                try
                {
                    ShowProgress(95, "正在更新参会者打印信息...");
                    await PrintPostProcessHandleAsync(job.Plan, job);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
                ShowProgress(100, "打印完成...");
            }
        }

        private async Task<Attendee> GetPrintAttendeeAsync(PrintTaskItem user)
        {
            return await _attendeeModel.GetAttendeeByIdAsync(user.BventId, user.AttendeeId);
        }

        /// <summary>
        /// The template center is initialized for the event before each lookup.
        /// </summary>
        private async Task<BadgeTemplate> GetBadgeTemplateAsync(string bventId, string templateId)
        {
            var badgeTemplateCenter = ModelContainer.GetComponent<IBadgeTemplateCenter>();
            await badgeTemplateCenter.InitializeAsync(bventId);
            return badgeTemplateCenter.GetBadgeTemplateById(bventId, templateId);
        }

        private async Task DoPrintBadgeAsync(string certificateNo, Attendee attendee, BadgeTemplate template)
        {
            await Task.Run(() =>
            {
                IBadgePrinter printer = BadgePrinterFactory.GetBadgePrinter(template);
                List<PrintAttendee> users = new List<PrintAttendee>()
                {
                    new PrintAttendee(){Attendee=attendee,CertificateNo=certificateNo}
                };
                printer.PrintToPrinter(users, false, "");
            });
        }

        /// <summary>
        /// Sends the whole shared buffer to the printer on a worker thread. The caller clears the
        /// buffer after this finishes.
        /// </summary>
        private async Task DoBatchPrintBadgeAsync(BadgeTemplate template)
        {
            await Task.Run(() =>
            {
                Logger.Info($"开始批量打印DoBatchPrintBadgeAsync开始：{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}");
                    IBadgePrinter printer = BadgePrinterFactory.GetBadgePrinter(template);
                Logger.Info($"开始批量打印PrintToPrinter开始：{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}");
                printer.PrintToPrinter(_printAttendees, false, "");
            });
        }

        /// <summary>
        /// Saves one local print record for a buffered attendee. The parameter named job is the
        /// PrintPlan, and it supplies the template and task fields.
        /// </summary>
        private async Task RecordPrintCardLogAsync(PrintPlan job, Attendee attendee, PrintTaskItem taskItem, string certificateNo)
        {
            var now = DateTime.Now;
            string clerkUserName = "";

            // The clerk's name is used when one is set. Otherwise the logged-in user's name is
            // used.
            if (ClientRuntimes.IsClerk())
            {
                if (!ClientRuntimes.Settings.CurrentClerkUser.Name.IsNullOrWhiteSpace())
                {
                    clerkUserName = ClientRuntimes.Settings.CurrentClerkUser.Name;
                }
            }
            if (clerkUserName.IsNullOrWhiteSpace())
            {
                clerkUserName = ClientRuntimes.Settings.CurrentLoginUser.UserName;
            }

            var hasCode = job.Template.HasCode();

            // Attendee ids starting with "OffLine" are not uploaded. AttendeeRole 256 maps to the
            // exhibitor certificate type, 32 to working personnel, and any other value to badge.
            // CanActive is true only when the template is person-coded and has a code.
            PrintRecordDetail detail = new PrintRecordDetail
            {
                NeedUpload = !attendee.AttendeeId.StartsWith("OffLine"),
                BventId = attendee.MainBventId,
                CreatedDate = now,
                AttendeeId = attendee.AttendeeId,
                CertificateId = attendee.CertificateId,
                AttendeeTypeId = attendee.AttendeeTypeId,
                AttendeeOrganizationTypeId = attendee.AttendeeOrganizationTypeId,
                CertificateNo = certificateNo,
                IsAutoReciveCertificate = job.Task.IsAutoReciveCertificate,
                ReciveName = job.Task.ReciveName,
                RecivePhone = job.Task.RecivePhone,
                CheckinCode = attendee.CheckinCode,
                CertificateType = attendee.AttendeeRole == 256 ? CertificateType.ExhibitorCertificate.Code : (attendee.AttendeeRole == 32 ? CertificateType.WorkingPersonnel.Code : CertificateType.Badge.Code), //是展商还是工作人员还是参会人胸卡
                PreparationTime = now,
                CertificatePreparationMethod = job.Task.PrintFromType,
                PreparationAccount = ClientRuntimes.Settings.CurrentLoginUser.AccountName,//操作账号
                PreparationName = clerkUserName,
                CheckinPointId = "",
                TemplateId = job.Template.Id,
                PrintTaskId = job.Task.Id,
                PrintTaskName = job.Task.Name,
                PrintTaskDetailId = taskItem.Id,
                DeviceId = WorkStationInfo.Current.MacAddress,
                DeviceName = WorkStationInfo.Current.ComputerName,
                ActiveTime = now,
                ActiveStatus = true,
                HasCode = hasCode,
                CanActive = job.Template.IsPersonCode && hasCode
            };
            //save in local db
            await _printModel.SavePrintRecordAsync(detail);
        }

        private async Task PrintPostProcessHandleAsync(PrintPlan job, PrintJob detail)
        {
                await UpdatePrintTaskStatusAsync(job, detail);
        }

        private async Task UpdateAttendeeByPrintSucceedAsync(Attendee attendee)
        {
            attendee.PrintCount = attendee.PrintCount != null ? attendee.PrintCount + 1 : 1;
            var remark = "";
            if (ClientRuntimes.IsClerk())
            {
                remark = ClientRuntimes.Settings.CurrentClerkUser.Name ?? "";
                if (!remark.IsNullOrWhiteSpace())
                {
                    remark += "-";
                }
            }

            List<AttendeeModifyLog> modifyLogs = new List<AttendeeModifyLog>()
            {
                new AttendeeModifyLog()
                {
                    BventId = attendee.MainBventId,
                    AttendeeId = attendee.AttendeeId,
                    FieldName = "PrintCount",
                    Value = string.Format("{0}", attendee.PrintCount),
                    Remark = remark
                }

            };
            var success = await _attendeeModel.SaveModifyAsync(modifyLogs);
            if (success)
            {
                Velraren.OnsiteClient.Infrastructure.EventDispatch.EventBus.Publish("AttendeeDataChanged", new AddOrUpdateSuccessedEventArgs(attendee));
            }
        }

        /// <summary>
        /// Saves the item's current status, whether Succeed or Failed. PrintAttendeeBadgeCompleted
        /// is published only if that save worked.
        /// </summary>
        private async Task UpdatePrintTaskStatusAsync(PrintPlan plan, PrintJob job)
        {
            var success = await _printTaskModel.UpdatePrintTaskItemStatusAsync(job.TaskItem);
            if (success)
            {
                Velraren.OnsiteClient.Infrastructure.EventDispatch.EventBus.Publish("PrintAttendeeBadgeCompleted",
                    new PrintAttendeeBadgeCompletedEventArgs(plan.Task, job.Attendee, plan.Template,
                        job.TaskItem.PrintStatus, plan.IsSinglePrint));
            }

        }

        /// <summary>
        /// 开始打印任务
        /// </summary>
        /// <param name="task"></param>
        public async Task StartPrintTaskAsync(PrintTask task)
        {
            if (task == null)
            {
                throw new ArgumentNullException(nameof(task));
            }
            if (task.Details == null || task.Details.Count == 0)
            {
                throw new ArgumentException("打印任务详情不能为空");
            }
            // Because && binds tighter than ||, this rejects a task that is either the plan now
            // running or already waiting in the queue.
            if (_workingPlan != null && task.Id == _workingPlan.Task.Id || _waittingPrintQueue.FirstOrDefault(t => t.Task.Id == task.Id) != null)
            {
                throw new Exception("打印任务[" + task.Name + "]已经存在打印队列中！");
            }
            //获取打印信息
            var plan = await CreateJobAsync(task);
            lock (_queueLock)
            {
                _waittingPrintQueue.Enqueue(plan);
            }
            StartScheduler();
        }

        /// <summary>
        /// 取消打印指定的任务
        /// </summary>
        /// <param name="task"></param>
        public async Task CancelPrintTaskAsync(PrintTask task)
        {
            // Only affects a plan still waiting in the queue. Setting _cancelling makes a running
            // tick stop after its current attendee.
            if (task == null)
                return;
            _cancelling = true;
            try
            {
                PrintPlan plan;
                lock (_queueLock)
                {
                    plan = _waittingPrintQueue.FirstOrDefault(t => t.Task.Id == task.Id);
                    var _newList = _waittingPrintQueue.Where(t => t.Task.Id != task.Id);
                    // The queue is replaced with a filtered copy, because ConcurrentQueue cannot
                    // remove an item from its middle.
                    _waittingPrintQueue = new ConcurrentQueue<PrintPlan>(_newList);
                }
                if (plan != null)
                {
                    plan.Cancel();
                    var success = await _printTaskModel.UpdatePrintTaskAsync(task);
                    if (success)
                    {
                        EventBus.Publish("PrintTaskCompleted",
                            new PrintTaskCompletedEventArgs(task, "Cancelled"));
                    }
                }
            }
            finally
            {
                _cancelling = false;
                // The timer is restarted only when queued or interrupted plans remain.
                if (!_waittingPrintQueue.IsEmpty || _workingPlan != null)
                {
                    StartScheduler();
                }
            }
        }

        /// <summary>
        /// 批量取消打印任务
        /// </summary>
        /// <param name="taskIds">指定的打印任务ID集合</param>
        /// <returns>成功取消的打印任务ID集合</returns>
        public List<PrintTask> BatchCancelPrintTasks(List<string> taskIds)
        {
            // Returns the tasks whose plans were cancelled, whether they were queued or running.
            if (taskIds.IsEmpty())
            {
                return new List<PrintTask>();
            }
            _cancelling = true;
            // Waits for the running tick to release the timer lock. Setting _cancelling first
            // makes that tick stop after its current attendee.
            lock (_timer)
            {
                StopScheduler();
                try
                {
                    List<PrintPlan> cancelledPlans;
                    lock (_queueLock)
                    {
                        cancelledPlans = _waittingPrintQueue.Where(t => taskIds.Contains(t.Task.Id)).ToList();
                        var newQueue = _waittingPrintQueue.Where(t => !taskIds.Contains(t.Task.Id));
                        _waittingPrintQueue = new ConcurrentQueue<PrintPlan>(newQueue);
                    }
                    foreach (var plan in cancelledPlans)
                    {
                        plan.Cancel();
                    }
                    if (_workingPlan != null && taskIds.Contains(_workingPlan.Task.Id))
                    {
                        _workingPlan.Cancel();
                        _printAttendees.Clear();
                        cancelledPlans.Add(_workingPlan);
                        _workingPlan = null;
                    }
                    if (cancelledPlans.Any())
                    {
                        var cancelledTasks = cancelledPlans.Select(t => t.Task).ToList();
                        // Blocks until the status update finishes. It uses the first task's event
                        // id for every task in the list.
                        var success = _printTaskModel.BatchUpdatePrintTaskStatusAsync(cancelledTasks[0].BventId, cancelledTasks.Select(t => t.Id).ToList(), "Cancelled").Result;
                        if (success)
                        {
                            EventBus.Publish("PrintTaskBatchCancelled", new PrintTaskBatchCancelledEventArgs(cancelledTasks));
                        }


                        return cancelledTasks;
                    }
                }
                finally
                {
                    // A pause ends by itself when nothing is left, waiting or running. The field
                    // is set directly, so no state-change event is published.
                    if (IsPaused && GetPrintTaskCount(true) == 0)
                    {
                        _isPaused = false;
                    }
                    _cancelling = false;
                    StartScheduler();
                }
            }
            return new List<PrintTask>();
        }

        public async Task PrintSingleAttendeeAsync(PrintTask task, string attendeeId)
        {
            if (task == null)
            {
                throw new ArgumentNullException(nameof(task));
            }

            if (string.IsNullOrWhiteSpace(attendeeId))
            {
                throw new ArgumentNullException(nameof(attendeeId));
            }
            // The attendee must already be a detail of the task. The plan holds only that
            // attendee, whatever its print status, and no duplicate check is made.
            var attendee = task.Details?.FirstOrDefault(t => t.AttendeeId == attendeeId);
            if (attendee == null)
            {
                throw new ArgumentException("当前打印任务中没有这个参会人");
            }
            var job = await CreateJobAsync(task, attendeeId);
            job.IsSinglePrint = true;
            lock (_queueLock)
            {
                _waittingPrintQueue.Enqueue(job);
            }
            StartScheduler();
        }

        /// <summary>
        /// A plan that is running stops before its next attendee and is resumed by Start.
        /// </summary>
        public void Pause()
        {
            IsPaused = true;
            StopScheduler();
        }

        /// <summary>
        /// The next tick resumes the interrupted plan before taking any new one.
        /// </summary>
        public void Start()
        {
            IsPaused = false;
            StartScheduler();
        }

        /// <summary>
        /// Empties the queue and drops the running plan. The cancelled tasks are returned, and
        /// their status is saved only when saveCancelState is true.
        /// </summary>
        public List<PrintTask> CancelAll(bool saveCancelState = false)
        {
            _cancelling = true;
            lock (_timer)
            {
                StopScheduler();
                try
                {
                    var cancelledTasks = new List<PrintTask>();

                    if (!_waittingPrintQueue.IsEmpty)
                    {
                        while (_waittingPrintQueue.TryDequeue(out PrintPlan plan))
                        {
                            plan.Cancel();
                            cancelledTasks.Add(plan.Task);
                        }
                    }
                    // The running plan's task is marked Cancelled and no longer tracked. Items
                    // left in its queue keep their status.
                    if (_workingPlan != null)
                    {
                        _workingPlan.Task.Status = "Cancelled";
                        _printAttendees.Clear();
                        cancelledTasks.Add(_workingPlan.Task);
                        _workingPlan = null;
                    }
                    if (saveCancelState && cancelledTasks.Any())
                    {
                        var success = _printTaskModel.BatchUpdatePrintTaskStatusAsync(cancelledTasks[0].BventId, cancelledTasks.Select(t => t.Id).ToList(), "Cancelled").Result;
                        if (success)
                        {
                            EventBus.Publish("PrintTaskBatchCancelled", new PrintTaskBatchCancelledEventArgs(cancelledTasks));
                        }
                    }
                    return cancelledTasks;
                }
                finally
                {
                    // The timer is restarted while _cancelling is still set, so a tick that fires
                    // at once just turns it off again. The pause is cleared without publishing an
                    // event.
                    StartScheduler();
                    _cancelling = false;
                    if (IsPaused)
                    {
                        _isPaused = false;
                    }
                }
            }
        }

        /// <summary>
        /// Publishes PrintJobSchedulerStateChanged only when the value really changes.
        /// </summary>
        public bool IsPaused
        {
            get { return _isPaused; }
            private set
            {
                if (value != _isPaused)
                {
                    _isPaused = value;
                    EventBus.Publish("PrintJobSchedulerStateChanged", new System.EventArgs());
                }
            }
        }

        /// <summary>
        /// 总任务数量
        /// </summary>
        /// <param name="includePrintingTask">是否包含正在进行的打印任务</param>
        /// <returns></returns>
        public int GetPrintTaskCount(bool includePrintingTask = true)
        {
            // For example, 3 queued plans plus one running gives 4, or 3 when includePrintingTask
            // is false.
            return _waittingPrintQueue.Count + (includePrintingTask && _workingPlan != null ? 1 : 0);
        }

        /// <summary>
        /// 已完成数量
        /// </summary>
        /// <returns></returns>
        public int GetCompletedTaskCount()
        {
            // Counts plans finished since the bag was last reset, which happens after the
            // scheduler has been idle for a while.
            return _printedPlans.Count;
        }

        /// <summary>
        /// Replaced as a whole by the cancel methods, so readers should read the field again rather
        /// than keep a reference to it.
        /// </summary>
        private ConcurrentQueue<PrintPlan> _waittingPrintQueue = new ConcurrentQueue<PrintPlan>();

        /// <summary>
        /// Reset after about 11 idle ticks, so the completed count covers only the current stretch
        /// of printing.
        /// </summary>
        private ConcurrentBag<PrintPlan> _printedPlans = new ConcurrentBag<PrintPlan>();

        private readonly System.Timers.Timer _timer;

        private readonly object _queueLock = new object();

        /// <summary>
        /// Non-null from the start of a plan until it finishes or is cancelled. A tick resumes it
        /// before taking anything from the queue.
        /// </summary>
        private PrintPlan _workingPlan;

        private readonly IAttendeeModel _attendeeModel;

        private readonly IPrintTaskModel _printTaskModel;

        private readonly IPrintModel _printModel;
        /// <summary>
        /// Counts ticks in a row that found nothing to print.
        /// </summary>
        private int _emptyCount;

        private bool _disposed;

        /// <summary>
        /// Set for the length of a cancel call, so any running plan stops before its next attendee.
        /// </summary>
        private bool _cancelling;

        private bool _isPaused;

        /// <summary>
        /// Attendees waiting for the next batch print. They are added in BatchPrintAsync and
        /// printed and cleared in ExcutePrintPlanAsync.
        /// </summary>
        private List<PrintAttendee> _printAttendees = new List<PrintAttendee>();

        /// <summary>
        /// How many buffered attendees trigger a batch print. The constructor overwrites it with
        /// the configured value.
        /// </summary>
        private int BatchPrintCount = 10;

        /// <summary>
        /// Writes to the console and also publishes ProgressChanged for listeners.
        /// </summary>
        private void ShowProgress(int progress, string message)
        {
            System.Console.WriteLine($"{message}... {progress}%");
            Velraren.OnsiteClient.Infrastructure.EventDispatch.EventBus.Publish("ProgressChanged", new ProgressChangedEventArgs(progress, message));
        }

        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }
            // Set before CancelAll so the StartScheduler call in its finally block leaves the
            // timer off before it is disposed.
            _disposed = true;
            CancelAll();
            _timer.Dispose();
        }

        ~PrintJobScheduler()
        {
            Dispose();
        }

        /// <summary>
        /// Builds a plan with only the details still waiting to print. The template may be null,
        /// and each job then looks it up again.
        /// </summary>
        private async Task<PrintPlan> CreateJobAsync(PrintTask task)
        {
            var template = await GetBadgeTemplateAsync(task.BventId, task.TemplateId);
            return new PrintPlan(task, template, task.Details.Where(t => t.PrintStatus == "WaitPrint"));
        }

        /// <summary>
        /// Builds a plan for one attendee's details, whatever their current print status.
        /// </summary>
        private async Task<PrintPlan> CreateJobAsync(PrintTask task, string attendeeId)
        {
            var template = await GetBadgeTemplateAsync(task.BventId, task.TemplateId);
            return new PrintPlan(task, template, task.Details.Where(t => t.AttendeeId == attendeeId));
        }
    }
}
