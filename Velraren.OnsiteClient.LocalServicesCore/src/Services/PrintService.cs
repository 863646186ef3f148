/*
 * Local print service that records badge print history, manages print tasks and outside print
 * tasks, and looks up print records by certificate number. Most methods pass straight through to
 * the print task, outside print task or print record repositories. InsertPrintRecordAsync goes
 * further: before storing a record locally it may report a certificate status change and a
 * received certificate to the remote exhibitor API, and it raises the print count for offline
 * attendees. GetPrintRecordDetialByCertificationNoAsync reads locally first and falls back to the
 * remote print proxy only when the internet is reachable, caching what it finds.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate;
using Velraren.OnsiteClient.Entity.Requests.BadgePrint;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.LocalServicesCore.Interfaces;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery.Exhibitor;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.ResponseMessage;
using Velraren.OnsiteClient.Repository;
using Velraren.OnsiteClient.Repository.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using WebApiClient;

namespace Velraren.OnsiteClient.LocalServicesCore.Services;
public class PrintService : AbstractBaseService<PrintRecordDetail>, IPrintService
{
    private readonly IPrintTaskRepository _printTaskRepository;
    private readonly IOutSidePrintTaskRepository _outSidePrintTaskRepository;
    private readonly IPrintRecordDetailRepository _printRecordDetailRepository;
    private readonly IAttendeeRepository _attendeeRepository;
    private readonly IAttendeeService _attendeeService;
    private readonly IOffLineAttendeeRepository _offLineAttendeeRepository;

    public PrintService(IPrintRecordDetailRepository printRecordDetailRepository,
        IOutSidePrintTaskRepository outSidePrintTaskRepository,
        IPrintTaskRepository printTaskRepository,
        IAttendeeRepository attendeeRepository,
        IAttendeeService attendeeService,
        IOffLineAttendeeRepository offLineAttendeeRepository) : base(printRecordDetailRepository)
    {
        this._printTaskRepository = printTaskRepository;
        this._outSidePrintTaskRepository = outSidePrintTaskRepository;
        this._attendeeRepository = attendeeRepository;
        this._printRecordDetailRepository = printRecordDetailRepository;
        this._attendeeService = attendeeService;
        this._offLineAttendeeRepository = offLineAttendeeRepository;
    }



    /// <summary>
    /// The remote calls run before the local insert and no exception is caught here, so a failing
    /// API call stops the record from being stored and the offline print count from being updated.
    /// </summary>
    public async Task<bool> InsertPrintRecordAsync(PrintRecordDetail record)
    {
        #region 上传胸卡记录中更新人员类型
        if (!string.IsNullOrWhiteSpace(record.CertificateId))
        {
            //获取接口
            var api = HttpApi.Resolve<IExhibitorApi>();

            //获取人员
            var attendee = await this._attendeeService.GetAttendeeByIdAsync(record.BventId, "", record.AttendeeId);

            if (attendee != null)
            {
                // Only certificate statuses "2" and "3" trigger the remote status change, which is
                // reported with the Print event.
                if (attendee.CertificateStatus == "2" || attendee.CertificateStatus == "3")
                {
                    //修改人员类型状态
                    await api.ChangeCertificateStatusAsync(new ChangeCertificateStatusQuery
                    {
                        BventId = attendee.MainBventId,
                        AttendeeId = attendee.AttendeeId,
                        CheckinCode = attendee.CheckinCode,
                        AttendeeRole = attendee.AttendeeRole,
                        certificateId = record.CertificateId,
                        @event = (int)StatuschangReason.Print
                    });

                    // A receive record is created remotely only when the print record is marked
                    // for automatic receipt, and it carries the receiver name and phone from that
                    // record.
                    if (record.IsAutoReciveCertificate)
                    {
                        //新增人员记录
                        await api.BatchCreateCertificateRecordAsync(record.BventId,
                            new List<CertificateRecord>()
                            {
                                new CertificateRecord()
                                {
                                    // The attendee's MainBventId goes into the record while
                                    // record.BventId is the call's first argument; certificateNo
                                    // repeats CertificateId and isInstead is fixed at 1.
                                    BventId = attendee.MainBventId,
                                    AttendeeId = attendee.AttendeeId,
                                    CheckinCode = attendee.CheckinCode,
                                    AttendeeRole = attendee.AttendeeRole,
                                    certificateId = record.CertificateId,
                                    receiveName = record.ReciveName,
                                    receiveMobile = record.RecivePhone,
                                    certificateNo = record.CertificateId,
                                    isInstead = 1
                                }
                            }
                        );
                    }
                }
            }
        }
        #endregion

        // Offline attendees are recognised by the OffLine prefix, and stripping OffLine_ gives the
        // offline repository key, e.g. "OffLine_42" becomes "42", whose print count rises by 1.
        if (record.AttendeeId.StartsWith("OffLine")) await this._offLineAttendeeRepository.UpdatePrintCountAsync(record.AttendeeId.Replace("OffLine_", ""), 1);

        // The cast relies on the base service having been given the print record detail
        // repository, as the constructor does.
        return await ((IPrintRecordDetailRepository)this.Repository).InsertPrintRecordAsync(record);
    }

    public async Task<List<PrintRecordDetail>> GetAttendeePrintRecordsAsync(string bventId, string attendeeId)
    {
        return await ((IPrintRecordDetailRepository)this.Repository).GetAttendeePrintRecordsAsync(bventId, attendeeId);
    }

    public async Task<PrintRecordDetail> GetPrintRecordDetialByCertificationNoAsync(string bventId, string certificationCode)
    {
        var record = await ((IPrintRecordDetailRepository)this.Repository).GetPrintRecordByCertificationNoAsync(bventId, certificationCode);
        if (record != null) return record;
        // Offline, a local miss returns null without trying the remote API.
        if (!NetConnectionMonitor.Instance.IsConnectedToInternet) return null;

        var recordOnline = await HttpApi.Resolve<IPrintProxyApi>()
                                        .GetPrintRecordDetialByCertificationNoAsync(bventId, certificationCode);

        // A remote result with a blank Id counts as not found.
        if (recordOnline == null || recordOnline.Id.IsNullOrWhiteSpace()) return null;
        // Saving the remote record locally lets the next lookup for the same certificate number be
        // answered from the repository.
        await Repository.BatchSaveAsync(new() { recordOnline });
        return recordOnline;
    }

    public async Task<PrintTask> AddPrintTaskAsync(string bventId, PrintTask task)
    {
        // The repository returns the new id, which is written back onto the caller's task instance
        // before that same instance is returned.
        var taskId = await this._printTaskRepository.InsertAsync(task);
        task.Id = taskId;
        return task;
    }

    public async Task<bool> UpdatePrintTaskAsync(string bventId, PrintTask task)
    {
        return await this._printTaskRepository.UpdateAsync(task);
    }


    public async Task<PrintTask> GetPrintTaskDetailAsync(string bventId, string taskId)
    {
        return await this._printTaskRepository.GetDetailAsync(taskId);
    }


    public async Task<bool> UpdatePrintTaskItemAsync(string bventId, PrintTaskItem detail)
    {
        return await this._printTaskRepository.UpdatePrintTaskItemAsync(detail);
    }

    public async Task<PaginatedItemsBody<PrintTask>> GetPaginatedPringTasksAsync(string bventId, int pageIndex, int pageSize)
    {
        return await this._printTaskRepository.GetPaginatedPringTasksAsync(bventId, pageIndex, pageSize);
    }

    public async Task<PaginatedItemsBody<PrintRecordDetail>> GetExhibitorPrintRecordDetialRecordsAsync(string bventId, int pageIndex, int pageSize, string keyWords)
    {
        // attendeeIds stays null when keywords are blank; otherwise it holds the ids of
        // certificate attendees matching the keywords, and both the ids and the raw keywords go to
        // the repository query.
        List<string> attendeeIds = null;
        if (!string.IsNullOrWhiteSpace(keyWords))
        {
            attendeeIds = await this._attendeeRepository.GetCertificateAttendeeIdsByKeywordsAsync(bventId, keyWords);
        }

        return await this._printRecordDetailRepository.GetExhibitorPrintRecordDetialRecords(bventId, pageIndex, pageSize, attendeeIds, keyWords);
    }

    public async Task<bool> BatchUpdatePrintTaskStatusAsync(string bventId, List<string> taskIds, string status)
    {
        return await this._printTaskRepository.BatchUpdatePrintTaskStatusAsync(bventId, taskIds, status);
    }

    public async Task<BizResult<OutSidePrintTask>> GetOutSidePrintTaskAsync(string taskId)
    {
        var task = await this._outSidePrintTaskRepository.GetDetailAsync(taskId);
        if (task == null)
        {
            return BizResult.BusinessFailed<OutSidePrintTask>(EnumSystemCode.Failed, "打印任务不存在");
        }

        // A linked print task's status overrides the outside task's status in the returned object;
        // this method does not save it back.
        if (!string.IsNullOrWhiteSpace(task.RelPrintTaskId))
        {
            var printTask = await this._printTaskRepository.GetAsync(task.RelPrintTaskId);
            if (printTask != null)
            {
                task.Status = printTask.Status;
            }
        }

        return BizResult.BusinessSuccess(task);
    }

    public async Task<IEnumerable<OutSidePrintTask>> GetOutSideWaitPrintTasksAsync(string bventId)
    {
        return await this._outSidePrintTaskRepository.GetWaitPrintTaskAsync(bventId);
    }

    public async Task<BizResult<AddOutSidePrintTaskResponse>> AddOutSidePrintTaskAsync(AddOutSidePrintTaskRequest request)
    {
        var tasks = await this._outSidePrintTaskRepository.GetAttendeeOutSidePrintTasksAsync(request.BventId, request.AttendeeId);

        // Only one waiting task per attendee is allowed: if any task for this BventId and attendee
        // is still WaitPrint, the request fails and the existing task's id is returned in the
        // failure payload so the caller can follow it.
        if (tasks != null && tasks.Any())
        {
            if (tasks.Any(x => x.Status == "WaitPrint"))
            {
                var id = tasks.FirstOrDefault(x => x.Status == "WaitPrint").Id;
                return BizResult.BusinessFailed(new AddOutSidePrintTaskResponse { TaskId = id }, EnumSystemCode.Failed, "该参会人存在待打印的外部打印任务，请勿重复提交。");
            }
        }

        // New tasks get a generated id, WaitPrint status and local creation time.
        var task = new OutSidePrintTask { Id = IdGenerator.GenerateNew(), BventId = request.BventId, AttendeeId = request.AttendeeId, Status = "WaitPrint", CreatedDate = DateTime.Now };
        var taskId = await this._outSidePrintTaskRepository.AddOutSidePrintTaskAsync(task);
        // A blank id from the repository is treated as a failed insert.
        if (string.IsNullOrWhiteSpace(taskId))
        {
            return BizResult.BusinessFailed<AddOutSidePrintTaskResponse>(EnumSystemCode.Failed, "创建打印任务失败");
        }

        return BizResult.BusinessSuccess(new AddOutSidePrintTaskResponse { TaskId = taskId });
    }

    public async Task<bool> UpdateOutSidePrintTaskStatusAsync(string taskId, string status)
    {
        return await this._outSidePrintTaskRepository.UpdateStatusAsync(taskId, status);
    }

    public async Task<bool> UpdateOutSidePrintTaskRelPrintTaskIdAsync(string taskId, string relPrintTaskId)
    {
        return await this._outSidePrintTaskRepository.UpdateRelPrintTaskIdAsync(taskId, relPrintTaskId);
    }
}
