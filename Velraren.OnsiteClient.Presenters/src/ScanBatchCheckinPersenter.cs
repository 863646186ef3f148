/*
 * Drives the batch check-in screen: it loads the custom registration fields to display, exports
 * the selected attendees to an Excel file, records proxy badge collection, and creates badge print
 * tasks. Export and certificate collection both start from the view's selected attendees.
 * Certificate collection filters those attendees and runs a chain of view confirmations, any of
 * which can cancel, before records are sent to the exhibitor model. Export reads View.ShowFields,
 * which InitShowFields sets. Printing either sends every attendee to one task under one template,
 * or splits the list into runs of consecutive attendees that share a resolved badge template, one
 * task per run.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Model;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Presenters.Print;
using Velraren.OnsiteClient.Views;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Presenters
{
    /// <summary>
    /// 批量扫描签到
    /// </summary>
    public class ScanBatchCheckinPersenter : AbstractPresenterBase<Attendee>
    {
        #region 属性

        protected IScanBatchCheckinView View { get; }
        protected IAttendeeModel Model { get; }
        protected IBventFieldModel BventFieldModel { get;  }
        protected IExhibitorModel ExhibitorModel { get; }
        protected IPrintTaskModel PrintTaskModel { get; }
        protected IBadgeTemplateCenter BadgeTemplateCenter { get; }
        /// <summary>
        /// Read from Settings on every access, so it reflects the event selected at that moment.
        /// </summary>
        protected string BventId => Settings.SelectedBventId;

        #endregion 属性

        #region 构造

        /// <summary>
        /// The attendee model resolved here is passed to the base class, then read back through
        /// CurrentModel. The other models come straight from ModelContainer.
        /// </summary>
        public ScanBatchCheckinPersenter(IScanBatchCheckinView view)
            : base(view, ModelContainer.GetComponent<IAttendeeModel>())
        {
            View = view;
            Model = (IAttendeeModel)this.CurrentModel;
            BventFieldModel = ModelContainer.GetComponent<IBventFieldModel>();
            ExhibitorModel = ModelContainer.GetComponent<IExhibitorModel>();
            PrintTaskModel = ModelContainer.GetComponent<IPrintTaskModel>();
            BadgeTemplateCenter = ModelContainer.GetComponent<IBadgeTemplateCenter>();
        }

        #endregion 构造

        #region 重写 : DoInitView

        /// <summary>
        /// The caller cannot await an async void method, so ShowFields may still be unset when
        /// DoInitView returns.
        /// </summary>
        protected override async void DoInitView(params string[] args)
        {
            await this.InitShowFields();
        }

        #endregion 重写 : DoInitView

        /// <summary>
        /// 初始化要显示的自定义字段
        /// </summary>
        /// <returns></returns>
        public async Task InitShowFields()
        {
            List<BventField> regFields = await this.BventFieldModel.GetRegFieldsAsync(Settings.SelectedBventId);
            // Drops fields listed in OnsiteAttendeeFields. If no field list comes back, ShowFields
            // becomes null, and ExportAsync then exports only the name column.
            this.View.ShowFields = regFields?
                .Where(p => !BventFieldExt.OnsiteAttendeeFields.Contains(p.FieldName))
                .ToList();
        }

        /// <summary>
        /// 导出选中人员的信息
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public async Task<bool> ExportAsync(string fileName)
        {
            // The method has no await of its own, so the export runs synchronously on the caller's
            // thread.
            var attendees = this.View.GetSelectedAttendees();
            if (attendees == null || !attendees.Any())
            {
                this.View.ShowWarning("请选择需要下载的人员", "警告");
                return false;
            }
            DataTable attendeesDataTable = new DataTable();
            // Column 0 is the full name. Each custom field column follows in the same order as
            // ShowFields, which the row loop depends on.
            attendeesDataTable.Columns.Add(new DataColumn($"{BventFieldExt.GetAttendeeFieldDisplayName("FullName")}"));

            if (View.ShowFields != null && View.ShowFields.Any())
            {
                for (int i = 0; i < View.ShowFields.Count; i++)
                {
                    BventField field = View.ShowFields[i];
                    string columnName = field.DisplayName;
                    // A repeated display name gets the field name appended to keep column names
                    // unique. For example, a second "Phone" field named "WorkPhone" becomes column
                    // "PhoneWorkPhone".
                    if (attendeesDataTable.Columns.Contains(columnName))
                    {
                        columnName += field.FieldName;
                    }
                    attendeesDataTable.Columns.Add(new DataColumn(columnName));
                }
            }

            foreach (Attendee attendee in attendees)
            {
                DataRow dr = attendeesDataTable.NewRow();
                dr[$"{BventFieldExt.GetAttendeeFieldDisplayName("FullName")}"] = attendee.FullName;
                if (View.ShowFields != null && View.ShowFields.Any())
                {
                    for (int i = 0; i < View.ShowFields.Count; i++)
                    {
                        BventField field = View.ShowFields[i];
                        // Both the raw lookup and the formatting are done with the view mask off,
                        // so the export carries unmasked values.
                        var value = attendee.GetAttendeeFieldValue(field, showViewMask: false);
                        value = attendee.GetFormatedFieldValue(field, value, showViewMask: false);
                        // Cells are set by position, not by name, because some column names were
                        // suffixed above. Offset 1 skips the name column.
                        dr[i + 1] = value;
                    }
                }
                attendeesDataTable.Rows.Add(dr);
            }
            ExportHelper.ExportDataTableToExcel(attendeesDataTable, fileName);
            return true;
        }

        /// <summary>
        /// 先创建领证记录
        /// </summary>
        /// <returns></returns>
        public async Task<bool> BatchCreateCertificateRecordAsync()
        {
            // Checks run in order: a selection exists, at least one selected attendee can collect,
            // the user confirms when only some can, the user confirms when some are unprinted, and
            // receiver details are entered. Returning false at any step creates nothing.
            var _allAttendees = this.View.GetSelectedAttendees();
            if (_allAttendees == null || !_allAttendees.Any())
            {
                string tips = ResourceVisitor.GetString("BatchCollectBadges_Tips_NoAttendeeSelected", "请选择需要领证的人员");
                string dialogTitle = ResourceVisitor.GetString("BatchCollectBadges_Tips_NoAttendeeSelected_Remark", "选择的人未注册成功或未生成证件");
                this.View.ShowWarning(tips, dialogTitle);
                return false;
            }

            var _attendeesRealityCanCollectCertificate = _allAttendees.Where(p => p.CanCollectCertificate).ToList();
            int _attendeesRealityCanCollectCertificateCount = _attendeesRealityCanCollectCertificate.Count;
            if (_attendeesRealityCanCollectCertificateCount <= 0)
            {
                string code = ResourceVisitor.GetString("BatchCollectBadges_Tips_CanNotCollectAll", "您选择的人员无法领取证件");
                string dialogTitle = ResourceVisitor.GetString("BatchCollectBadges_Tips_CanNotCollectAll_Remark", "未注册成功或已领取");
                this.View.ShowWarning(code, dialogTitle);
                return false;
            }

            //可领取条件不满足的
            if (_allAttendees.Count != _attendeesRealityCanCollectCertificateCount)
            {
                // For example, with 10 selected and 7 eligible, the view is called with (10, 7). A
                // false answer cancels.
                if (!this.View.ShowCannotReceiveCertificateWarning(_allAttendees.Count, _attendeesRealityCanCollectCertificateCount))
                {
                    return false;
                }
            }

            //需要打印证件
            var notPrintedCount = _attendeesRealityCanCollectCertificate.Count(p => p.CertificateStatus == "1" || p.CertificateStatus == "2");
            // The count covers only eligible attendees whose CertificateStatus is "1" or "2". The
            // dialog still receives the total selected count as its first argument.
            if (notPrintedCount > 0)
            {
                if (!this.View.ShowCollectBadgeWarningOfNotPrinted(_allAttendees.Count, notPrintedCount))
                {
                    return false;
                }
            }           

            // This runs just before the records are built, and those records read View.ReceiveName
            // and View.ReceiveMobile.
            if (!this.View.SetCertificatRecieveInfo())
            {
                return false;
            }
            // Resolves to the private List<Attendee> overload, so only eligible attendees are
            // passed on.
            return await this.BatchCreateCertificateRecordAsync(_attendeesRealityCanCollectCertificate);
        }

        /// <summary>
        /// 为批量分配的参会人，创建领证记录
        /// </summary>
        /// <param name="attendees"></param>
        /// <returns></returns>
        private async Task<bool> BatchCreateCertificateRecordAsync(List<Attendee> attendees)
        {
            // Returns false when the list is null or when no attendee has a CertificateId. In
            // those cases no model call is made.
            if (attendees != null)
            {
                var records = new List<CertificateRecord>();
                foreach (Attendee attendee in attendees)
                {
                    if (string.IsNullOrWhiteSpace(attendee.CertificateId))
                    {
                        continue;
                    }

                    // CertificateId fills both certificateId and certificateNo. isInstead 1 marks
                    // every record as collected on the attendee's behalf.
                    records.Add(new CertificateRecord
                    {
                        AttendeeId = attendee.AttendeeId,
                        AttendeeRole = attendee.AttendeeRole,
                        BventId = attendee.MainBventId,
                        CheckinCode = attendee.CheckinCode,
                        certificateId = attendee.CertificateId,
                        receiveName = this.View.ReceiveName,
                        receiveMobile = this.View.ReceiveMobile,
                        certificateNo = attendee.CertificateId,
                        isInstead = 1,//代领
                    });
                }

                if (records.Any())
                {
                    // The success flag comes straight from the exhibitor model's batch call.
                    return await this.ExhibitorModel.BatchCreateCertificateRecordAsync(records);
                }
            }
            return false;
        }

        /// <summary>
        /// 批量打印证件
        /// </summary>
        /// <param name="attendees"></param>
        /// <param name="templateId"></param>
        /// <param name="taskName"></param>
        /// <param name="autoSelectTemplate"></param>
        /// <returns></returns>
        public async Task<PrintTask> PrintBadgeAsync(List<Attendee> attendees, string templateId, string taskName, bool autoSelectTemplate = false)
        {
            // Only consecutive attendees sharing a template are grouped; the list is not sorted
            // first. Trace with templates A, A, B, A and taskName "T": at i=2, task "T_2" is made
            // with the first two attendees under A. At i=3, task "T_3" is made with attendee 2
            // under B. Also at i=3, being the last index, a second "T_3" is made with attendee 3
            // under A.
            if (autoSelectTemplate)
            {
                // The template center is initialized for the current event before the per-attendee
                // lookups below.
                await this.BadgeTemplateCenter.InitializeAsync(Settings.SelectedBventId);
                string _thisTaskAttendeeTempId = "";
                var _thisTaskAttendees = new List<Attendee>();
                for (int i = 0; i < attendees.Count; i++)
                {
                    // An AppException thrown here stops the loop, and any tasks created for
                    // earlier runs remain.
                    var _thisAttendeeTemp = this.GetAttendeeBadgeTemplate(attendees[i], templateId);
                    // On the first iteration the running template id is empty, so it takes the
                    // first attendee's template.
                    if (string.IsNullOrWhiteSpace(_thisTaskAttendeeTempId))
                    {
                        _thisTaskAttendeeTempId = _thisAttendeeTemp.Id;
                    }
                    if (_thisAttendeeTemp.Id == _thisTaskAttendeeTempId)
                    {
                        _thisTaskAttendees.Add(attendees[i]);
                    }
                    if (_thisAttendeeTemp.Id != _thisTaskAttendeeTempId)
                    {
                        var _thisTaskName = $"{taskName}_{i}";
                        await CreatePrintTaskAsync(_thisTaskName, _thisTaskAttendees, _thisTaskAttendeeTempId);
                        _thisTaskAttendeeTempId = _thisAttendeeTemp.Id;
                        _thisTaskAttendees = new List<Attendee>() { attendees[i] };
                    }
                    if (i == attendees.Count - 1)
                    {
                        var _thisTaskName = $"{taskName}_{i}";
                        await CreatePrintTaskAsync(_thisTaskName, _thisTaskAttendees, _thisTaskAttendeeTempId);
                    }
                }
                // In this mode the created tasks are not returned. An empty list creates no task
                // and still returns null.
                return null;
            }
            else
            {
                return await CreatePrintTaskAsync(taskName, attendees, templateId);
            }
        }

        /// <summary>
        /// 创建打印任务
        /// </summary>
        /// <param name="taskName"></param>
        /// <param name="attendees"></param>
        /// <param name="templateId"></param>
        /// <returns></returns>
        private async Task<PrintTask> CreatePrintTaskAsync(string taskName, List<Attendee> attendees, string templateId)
        {
            // This local hides the BventId property but reads the same setting.
            string BventId = Settings.SelectedBventId;
            // The task is tagged with this workstation's MAC address and the batch preparation
            // method, and it starts in WaitPrint status.
            var task = new PrintTask()
            {
                BventId = BventId,
                IsAutoCheckin = false,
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
                // Each item takes its BventId from the attendee, while the task uses the selected
                // event.
                var printTaskDetail = new PrintTaskItem
                {
                    BventId = attendee.BventId,
                    AttendeeId = attendee.AttendeeId,
                    AttendeeName = attendee.FullName,
                    AttendeeMobile = attendee.Mobile,
                    AttendeeEmail = attendee.Email,
                    AttendeeTypeId = attendee.AttendeeTypeId,
                    PrintStatus = "WaitPrint",
                    TemplateId = templateId
                };

                task.Details.Add(printTaskDetail);
            }

            // The task returned by the model replaces the local one, and that returned task is
            // what gets scheduled and returned.
            task = await this.PrintTaskModel.AddPrintTaskAsync(BventId, task);
            await PrintJobScheduler.Instance.StartPrintTaskAsync(task);
            return task;
        }

        /// <summary>
        /// Throws if the event has no badge designs. Otherwise it uses the templates matched to the
        /// attendee, falling back to defaultTemplateId only when none match. Throws if that still
        /// yields nothing, and returns the first remaining template.
        /// </summary>
        private BadgeTemplate GetAttendeeBadgeTemplate(Attendee attendee, string defaultTemplateId)
        {
            var allTemplates = this.BadgeTemplateCenter.GetAllCardDesigns(Settings.SelectedBventId);
            if (allTemplates.IsEmpty())
            {
                throw new AppException("当前会议没有胸卡模板可以打印，请先设计一个胸卡模板！");
            }
            var templates = this.BadgeTemplateCenter.GetAttendeeTemplates(Settings.SelectedBventId, attendee);

            if (templates.IsEmpty() && !string.IsNullOrWhiteSpace(defaultTemplateId))
            {
                var template = allTemplates.FirstOrDefault(x => x.Id == defaultTemplateId);
                if (template != null)
                {
                    templates.Add(template);
                }
            }
            if (templates.IsEmpty())
            {
                throw new AppException("当前会议没有参会人类别对应的胸卡模板可以打印，请先设计一个胸卡模板！");
            }
            return templates.FirstOrDefault();
        }

        /// <summary>
        /// 根据认证码获取人员是否领过证书的信息
        /// </summary>
        /// <param name="certificateId"></param>
        /// <returns></returns>
        public async Task<CertificateReceiveRecord> GetBadgeCollectedInfoAsync(string certificateId)
        {
            // A direct pass-through to the exhibitor model.
            return await this.ExhibitorModel.GetBadgeCollectedInfoAsync(certificateId);
        }
    }
}
