/*
 * Handles attendee work for an on-site client by combining local repositories with remote calls
 * made through HttpApi.Resolve. Several lookups try the server when NetConnectionMonitor reports a
 * connection and fall back to the local attendee repository when the server gives nothing. Edits
 * go one of two ways: straight to the server, followed by a re-read that is saved locally, or into
 * modify-log rows marked NeedUpload. FullRefreshAsync and CancelCheckinAsync get sync objects
 * through GetDataSync, call Stop on one of them while it is enabled, do their pulls or pushes, and
 * call Start again in a finally block. IncBatchSaveAttesAsync turns AtteCenter records into local
 * Attendee rows, with one extra row for each non-main bvent a record belongs to.
 */
using Velraren.OnsiteClient.AppInfrastructure.Constants;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.AppAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate.OnsiteAttendee;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.Exceptions;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.LocalServicesCore.DataSync;
using Velraren.OnsiteClient.LocalServicesCore.Interfaces;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery.AttendeeRequest;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery.Exhibitor;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery.OpenApi;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.ResponseMessage;
using Velraren.OnsiteClient.Repository;
using Velraren.OnsiteClient.Repository.Interfaces;
using Newtonsoft;
using Newtonsoft.Json;
using OnsiteClient.Entity.AddAttendee;
using OnsiteClient.Repository;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using WebApiClient;

namespace Velraren.OnsiteClient.LocalServicesCore.Services
{
    /// <summary>
    /// Builds on AbstractSupportDataTransferBaseSerivce&lt;Attendee&gt;, which receives the
    /// attendee repository and the diff sync manager. GetDataSync and base.Repository come from
    /// that base class. Every other dependency is a repository held in a readonly field and set
    /// once in the constructor.
    /// </summary>
    public class AttendeeService : AbstractSupportDataTransferBaseSerivce<Attendee>, IAttendeeService
    {
        /// <summary>
        /// Set from base.Repository, not from the constructor argument. It is the attendee store
        /// for reads, status changes and BatchSaveAsync.
        /// </summary>
        private readonly IAttendeeRepository _repository;
        private readonly ICheckinPointRepository _checkinPointRepository;

        private readonly ICheckinRecordRepository _checkinRecordRepository;
        private readonly IAttendeeModifyLogRepository _attendeeModifyLogRepository;
        private readonly IAttendeeAddLogRepository _attendeeAddLogRepository;
        private readonly IBventRepository _bventRepository;
        private readonly ISkuItemRepository _skuItemRepository;
        /// <summary>
        /// A second IAttendeeRepository handle, filled from its own constructor argument. It is
        /// used only for BatchSaveAttendeeAsync after a record has been re-read from the server or
        /// created through the quick path.
        /// </summary>
        private readonly IAttendeeRepository _attendeeRepository;
        private readonly IExhibitorRepository _exhibitorRepository;
        private readonly IPurchaseIntentionRepository _purchaseIntentionRepository;
        /// <summary>
        /// Holds the OffLineAttendee rows written by GenerateRuleCodeAsync. GetAttendeeByIdAsync
        /// reads them back when an attendee ID starts with the offline prefix.
        /// </summary>
        private readonly IOffLineAttendeeRepository _offLineAttendeeRepository;

        /// <summary>
        /// The attendee repository and the sync manager go to the base constructor. The sync
        /// manager is not kept here and is reached only through GetDataSync.
        /// </summary>
        public AttendeeService(IAttendeeRepository repository, ICheckinRecordRepository checkinRecordRepository,
                              IAttendeeModifyLogRepository attendeeModifyLogRepository,
                              IAttendeeAddLogRepository attendeeAddLogRepository, IBventRepository bventRepository, IBventDiffDataSyncManager dataSyncManager, ISkuItemRepository skuItemRepository,
                              IAttendeeRepository attendeeRepository,
                              IExhibitorRepository exhibitorRepository,
                              IOffLineAttendeeRepository offLineAttendeeRepository,
                              ICheckinPointRepository checkinPointRepository,
                              IPurchaseIntentionRepository purchaseIntentionRepository) : base(repository, dataSyncManager)
        {
            // The cast throws InvalidCastException if base.Repository returns an object that does
            // not implement IAttendeeRepository.
            _repository = (IAttendeeRepository)base.Repository;
            _checkinRecordRepository = checkinRecordRepository;
            _attendeeModifyLogRepository = attendeeModifyLogRepository;
            _attendeeAddLogRepository = attendeeAddLogRepository;
            _bventRepository = bventRepository;
            _skuItemRepository = skuItemRepository;
            _attendeeRepository = attendeeRepository;
            _purchaseIntentionRepository = purchaseIntentionRepository;
            _exhibitorRepository = exhibitorRepository;
            _checkinPointRepository = checkinPointRepository;
            _offLineAttendeeRepository = offLineAttendeeRepository;
        }

        /// <summary>
        /// 全量刷新参会人及会议信息（含门票和报名路径）
        /// </summary>
        /// <param name="bventId"></param>
        /// <returns></returns>
        public async Task<bool> FullRefreshAsync(string bventId)
        {
            // A blank ID returns false without touching any sync. Failures in the pulls below are
            // not turned into false; they propagate to the caller.
            if (bventId.IsNullOrWhiteSpace())
            {
                return false;
            }

            // The same GetDataSync(…, false) call is used by CancelCheckinAsync. It supplies
            // separate bvent, attendee and delivery sync objects for this bvent.
            var dataSync = await this.GetDataSync(bventId, false);

            // The Enabled state is captured before stopping, so the finally block restarts only a
            // sync that was running. A sync that was already stopped stays stopped.
            var enabled = dataSync.AttendeeDataSync.Enabled;
            if (enabled)
            {
                dataSync.AttendeeDataSync.Stop();
            }
            try
            {
                // DateTime.MinValue is the earliest DateTime, so no last-sync cutoff limits these
                // pulls. Bvent fields and registration path fields are pulled before attendees. If
                // one pull throws, the later ones do not run, and the finally block still restores
                // the attendee sync.
                await dataSync.BventDataSync.PullBventFieldsAsync(DateTime.MinValue);
                await dataSync.BventDataSync.PullRegPathFieldsAsync(DateTime.MinValue);
                await dataSync.AttendeeDataSync.DataSync(DateTime.MinValue);
                return true;
            }
            finally
            {
                if (enabled)
                {
                    dataSync.AttendeeDataSync.Start();
                }
            }
        }

        /// <summary>
        /// 刷新本地内存中的参会人（仅查核会议）
        /// </summary>
        /// <param name="mainBventId"></param>
        /// <returns></returns>
        public async Task<bool> RefreshAttendeeMemoryAsync(string mainBventId)
        {
            // A blank ID also takes this early exit and returns true. FullRefreshAsync returns
            // false for the same input. A false result here comes only from a bvent that is
            // missing from the local repository.
            if (mainBventId.IsNullOrWhiteSpace() || !InMemoryAttendeeCenter.Default.UseMemory)
            {
                return true;//不使用内存方案
            }

            var bvent = await this._bventRepository.GetAsync(mainBventId);
            if (bvent == null)
            {
                return false;
            }

            // A master bvent's attendees are stored under EventConstant.MergeBventId, the same ID
            // IncBatchSaveAttesAsync writes for master bvents. That ID is read here instead of the
            // bvent's own.
            var bventId = mainBventId;
            if (bvent.IsMaster)
            {
                bventId = EventConstant.MergeBventId;
            }

            // Attendees are only added or updated in the in-memory center. An entry already in
            // memory that is no longer in the repository is left in place.
            var attendees = await this._repository.GetAllAttendeesAsync(bventId);
            if (!attendees.IsEmpty())
            {
                foreach (var atte in attendees)
                {
                    InMemoryAttendeeCenter.Default.AddOrUpdateAttendee(atte);
                }
            }
            return true;
        }

        /// <summary>
        /// 根据Id查询参会人
        /// </summary>
        /// <param name="mainBventId"></param>
        /// <param name="bventId">可为空</param>
        /// <param name="attendeeId"></param>
        /// <returns></returns>
        public async Task<Attendee> GetAttendeeByIdAsync(string mainBventId, string bventId, string attendeeId)
        {
            // A blank mainBventId falls back to bventId. Further down, a blank bventId falls back
            // to mainBventId, so passing either one is enough for both the online and the local
            // lookup.
            if (string.IsNullOrWhiteSpace(mainBventId))
            {
                mainBventId = bventId;
            }
            Attendee attendee = null;

            // IDs such as "OffLine_abc" are looked up in the offline store as "abc". The returned
            // object keeps the full prefixed ID and carries only five fields. When no offline row
            // matches, the method continues with the online and local lookups using the unchanged
            // ID.
            if (attendeeId.StartsWith("OffLine"))
            {
                //线下
                var offlineAttendeeId = attendeeId.Replace("OffLine_", "");
                var offlineAttendee = await _offLineAttendeeRepository.GetAsync(offlineAttendeeId);
                if (offlineAttendee != null)
                {
                    return new Attendee
                    {
                        AttendeeId = attendeeId,
                        FullName = offlineAttendee.FullName,
                        Company = offlineAttendee.Company,
                        CheckinCode = offlineAttendee.CheckinCode,
                        AttendeeTypeId = offlineAttendee.AttendeeTypeId
                    };
                }
            }


            // GetAttendeeOnlineAsync checks the connection again itself. An exception from the
            // remote call is not caught here and ends this method.
            if (NetConnectionMonitor.Instance.IsConnectedToInternet)
            {
                attendee = await this.GetAttendeeOnlineAsync(mainBventId, attendeeId);
            }

            // Reached when the device is offline or the server returned null. SaveModifyAsync
            // relies on this fallback and passes an empty bventId, so the local read uses
            // mainBventId.
            if (attendee == null)
            {
                if (string.IsNullOrWhiteSpace(bventId))
                {
                    bventId = mainBventId;
                }

                attendee = await _repository.GetAttendeeByIdAsync(bventId, attendeeId);
            }

            return attendee;
        }

        /// <summary>
        /// 获取参会人关联的展商信息
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="attendeeOrganizationId"></param>
        /// <returns></returns>
        public async Task<Entity.Aggregates.ExhibitorAggregate.Exhibitor> GetAttendeeExhibitorAsync(string bventId, string attendeeOrganizationId)
        {
            return await _exhibitorRepository.GetDetailAsync(attendeeOrganizationId);
        }

        /// <summary>
        /// 查询参会人签到记录
        /// </summary>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="mainBventId"></param>
        /// <param name="bventId"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public async Task<PaginatedItemsBody<Attendee>> GetPaginatedAttendeesAsync(int pageNo, int pageSize, string mainBventId, string bventId, AttendeeConditionGroup condition)
        {
            return await _repository.GetAttendeesByConditionAsync(pageNo, pageSize, mainBventId, bventId, condition);
        }

        /// <summary>
        /// 取消签到
        /// </summary>
        /// <param name="mainBventId"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        public async Task<bool> CancelCheckinAsync(string mainBventId, CancelCheckinRquest request)
        {
            // A missing bvent or check-in point throws OnsiteClientDomainException before any sync
            // is touched or any remote call is made.
            var bvent = await this._bventRepository.GetAsync(mainBventId);
            if(bvent == null)
            {
                throw new OnsiteClientDomainException("获取会议信息失败");
            }

            var checkinPoint = await this._checkinPointRepository.GetAsync(request.CheckinPointId);
            if(checkinPoint == null)
            {
                throw new OnsiteClientDomainException("获取签到点信息失败");
            }


            // Only the delivery sync is stopped and restarted. The attendee sync is used to push
            // modify logs but is left running.
            var sync = await this.GetDataSync(mainBventId, false);
            var enable = sync.DeliveryDataSync.Enabled;

            //取消同步任务
            if (enable)
            {
                sync.DeliveryDataSync.Stop();
            }

            // The pushes finish before the remote cancel and before local records are cleared at
            // the next steps, so pending local check-in records for this client are uploaded
            // first. If a push throws, the delivery sync is restarted and the cancel request is
            // never sent.
            try
            {
                //上传所有的签到、修改日志记录
                await sync.DeliveryDataSync.PushCheckinRecordsAsync();
                await sync.AttendeeDataSync.PushAttendeeModifyLogsAsync();

            }
            finally
            {
                //同步任务开启
                if (enable)
                {
                    sync.DeliveryDataSync.Start();
                }
            }

            // The outgoing request always carries mainBventId as BventId. The caller's
            // request.BventId is used only for the local status changes further down.
            var api = HttpApi.Resolve<IAttendeeApi>();
            var req = new CancelCheckinRquest
            {
                AttendeeId = request.AttendeeId,
                AttendeeRole = request.AttendeeRole,
                BindAttendeeId = request.BindAttendeeId,
                BventId = mainBventId,
                CheckinPointId = request.CheckinPointId
            };
            // Local records are cleared only after the server accepts the cancel. Local statuses
            // change only when that clearing reports true. If either step returns false, the
            // method returns false.
            if (await api.CancelCheckinAsync(req))
            {
                if (await this._checkinRecordRepository.ClearAttendeeCheckinRecordsAsync(request.AttendeeId, request.CheckinPointId))
                {
                    // The check-in point type picks the field: "Access" points reset attend
                    // status, other points reset check-in status. For a master bvent and a
                    // sub-bvent ID, two rows change, the sub-bvent row and the merge row. If
                    // request.BventId is the merge ID, only the master branch below updates it,
                    // once.
                    if (request.BventId != EventConstant.MergeBventId)
                    {
                        if (checkinPoint.Type == "Access")
                        {
                            await _repository.ChangeAttendStatusAsync(mainBventId, request.BventId, request.AttendeeId, AttendStatus.UnAttended.Code);
                        }
                        else
                        {
                            await _repository.ChangeAttendeeCheckinStatusAsync(mainBventId, request.BventId, request.AttendeeId, CheckinStatus.UnSignedIn.Code);
                        }
                    }
                    if (bvent.IsMaster)
                    {
                        if (checkinPoint.Type == "Access")
                        {
                            await _repository.ChangeAttendStatusAsync(mainBventId, EventConstant.MergeBventId, request.AttendeeId, AttendStatus.UnAttended.Code);
                        }
                        else
                        {
                            await _repository.ChangeAttendeeCheckinStatusAsync(mainBventId, EventConstant.MergeBventId, request.AttendeeId, CheckinStatus.UnSignedIn.Code);
                        }
                    }

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 更新参会人信息
        /// </summary>
        /// <param name="modifyLogs"></param>
        /// <param name="isOnline"> 是否直接修改在线上 </param>
        /// <returns></returns>
        public async Task<bool> SaveModifyAsync(List<AttendeeModifyLog> modifyLogs, string clientId, bool isOnline = false)
        {
            // An empty list throws. A null list makes Any throw ArgumentNullException, because it
            // is a LINQ extension call.
            if (!modifyLogs.Any())
            {
                throw new OnsiteClientDomainException("没有需要修改的数据");
            }
            // Every log is applied to the attendee named by the first log. BventId and AttendeeId
            // on the other logs are not read.
            var bventId = modifyLogs.First().BventId;
            var attendeeId = modifyLogs.First().AttendeeId;

            // An empty bventId makes the lookup prefer the server when connected. Otherwise it
            // falls back to the local row under bventId. A missing attendee returns false instead
            // of throwing.
            var attendee = await this.GetAttendeeByIdAsync(bventId, "", attendeeId);
            if (attendee == null)
            {
                return false;
            }

            // AttendeeRole is formatted to text so it can be compared with the role code string.
            // The result decides which upload endpoint is used and which identity fields go into
            // the online request.
            var isExhibitorMember = $"{attendee.AttendeeRole}" == AttendeeRole.ExhibitorMember.Code;

            List<AttendeeModifyLog> logs = new List<AttendeeModifyLog>();
            foreach (var modify in modifyLogs)
            {
                // Each log is stamped with the attendee's current value and identity fields, so a
                // stored row can be uploaded later without reloading the attendee.
                modify.NeedUpload = true;
                modify.OldValue = $"{attendee.GetAttendeeFieldValue(modify.FieldName)}";
                modify.FromClientId = clientId;
                modify.Pkey = attendee.Pkey;
                modify.CheckInCode = attendee.CheckinCode;
                modify.FullName = attendee.FullName;
                modify.AttendeeRole = $"{attendee.AttendeeRole}";
                modify.CheckinObjectType = "Attendee";

                // When both values pass ConvertToNumerric, both are rewritten from the parsed
                // ints. Two strings that convert to the same int then compare equal below, and
                // that log is dropped. If either value fails to convert, the strings are compared
                // as they are.
                if (modify.FieldType == "Numeric")
                {
                    if (modify.OldValue.ConvertToNumerric(out int intOldValue) && modify.Value.ConvertToNumerric(out int intNewValue))
                    {
                        modify.OldValue = $"{intOldValue}";
                        modify.Value = $"{intNewValue}";
                    }
                }

                // Only logs whose value differs are kept, and each one is written onto the
                // attendee object. The offline branch below does not save that object itself; only
                // the log rows are stored.
                if (modify.Value != modify.OldValue)
                {
                    attendee.SetAttendeeFieldValue(modify.FieldName, modify.Value);
                    logs.Add(modify);
                }
            }
            // If every value matched the current one, this throws instead of returning false.
            // UploadAvatarAsync sees the same exception when the uploaded file ID equals the
            // current avatar value.
            if (!logs.Any())
            {
                throw new OnsiteClientDomainException("没有需要修改的数据");
            }

            // An RfidCode change adjusts the certificate only when the attendee has a
            // CertificateId. The new RFID value decides the event in the two branches below.
            // ChangeAttendeeCertificateStatus throws when offline, so such an edit fails offline
            // before any log is saved.
            var printLog = logs.FirstOrDefault(x => x.FieldName == "RfidCode");//补充判断证件(芯片内载)
            if (printLog != null && !string.IsNullOrWhiteSpace(attendee.CertificateId))
            {
                // A null PrintCount counts as not printed. Only a value above zero sets isPrint.
                var isPrint = attendee.PrintCount != null && attendee.PrintCount > 0 ? true : false;
                // Trace: blank new RFID, PrintCount null, CertificateStatus "3" → event 7 with
                // status "2". Non-blank new RFID and CertificateStatus "2" → event 1 with no
                // status. Any other combination leaves the certificate unchanged.
                if (string.IsNullOrWhiteSpace(printLog.Value) && !isPrint && attendee.CertificateStatus == "3")
                {
                    //改为已制证但未打印
                    await this.ChangeAttendeeCertificateStatus(attendee, 7, "2");
                }
                else if (!string.IsNullOrWhiteSpace(printLog.Value) && attendee.CertificateStatus == "2")
                {
                    //改为已制证已打印
                    await this.ChangeAttendeeCertificateStatus(attendee, 1);
                }
            }

            // In the online branch, changes are sent as a one-attendee batch and nothing is added
            // to the modify-log repository. The NeedUpload flag set above is therefore not stored.
            if (isOnline)
            {
                var payload = new BatchUploadAttendeeModifyLogsRequest
                {
                    BventId = bventId
                };

                var atteMod = new AttendeeModifyRequest
                {
                    AttendeeId = attendeeId,
                };
                // Exhibitor members are identified to the server with Pkey, role and check-in code
                // as well as the attendee ID.
                if (isExhibitorMember)
                {
                    atteMod.Pkey = attendee.Pkey;
                    atteMod.AttendeeRole = $"{attendee.AttendeeRole}";
                    atteMod.CheckInCode = attendee.CheckinCode;
                }
                // Only the logs that changed a value are sent. Logs whose value matched are not
                // included.
                atteMod.Fields.AddRange(logs);
                payload.Attendees.Add(atteMod);

                var api = HttpApi.Resolve<IAttendeeApi>();
                // The exhibitor member endpoint returns a result per attendee. Success needs the
                // overall flag, a non-empty list and a first item marked successful. The general
                // endpoint is checked only for its overall IsSuccess.
                if (isExhibitorMember)
                {
                    var res = await api.UploadExhibitorMemberModifyLogsAsync(payload);
                    if (!res.IsSuccess)
                    {
                        throw new OnsiteClientDomainException(res.SysMessage + " " + res.BusinessMessage);
                    }

                    if (res.ReturnObj.IsEmpty())
                    {
                        throw new OnsiteClientDomainException("操作失败");
                    }
                    if (!res.ReturnObj.First().IsSuccess)
                    {
                        throw new OnsiteClientDomainException(res.ReturnObj.First().ErrorMessage.IsNullOrWhiteSpace() ? "操作失败" : res.ReturnObj.First().ErrorMessage);
                    }
                }
                else
                {
                    var res = await api.UploadAttendeeModifyLogsAsync(payload);
                    if (!res.IsSuccess)
                    {
                        throw new OnsiteClientDomainException(res.SysMessage + " " + res.BusinessMessage);
                    }
                }

                // Thread.Sleep blocks the calling thread for 3000 ms before the attendee is
                // re-read from the server. If the re-read returns null, nothing is saved locally
                // and true is still returned.
                Thread.Sleep(3000);
                var query = new GetAttendeeByIdRequest
                {
                    AttendeeId = attendeeId,
                    BventId = bventId
                };
                var atte = await api.GetAttendeeByIdAsync(query);
                if (atte != null)
                {
                    await this._attendeeRepository.BatchSaveAttendeeAsync(bventId, new List<Attendee>() { atte }, false);
                }
                return true;
            }
            else
            {
                if (!isOnline)
                {
                    // PrintCount changes are left out of the stored logs. They still went through
                    // the RfidCode check and were set on the attendee object. If every changed log
                    // is PrintCount, nothing is written and true is returned.
                    var listLogs = logs.Where(p => p.FieldName != "PrintCount").ToList();
                    if (listLogs.Any())
                    {
                        await _attendeeModifyLogRepository.InsertRangeAsync(listLogs);
                    }
                }

            }

            return true;
        }

        /// <summary>
        /// 修改参会人证件状态
        /// </summary>
        /// <param name="attendee"></param>
        /// <param name="changeEvent">1-制证打印成功(已打印);2-制证打印失败(未打印);3-制证成功(已制证);4-制证失败(制证失败)</param>
        /// <param name="certificateStatus">变更的结果状态，变更事件为7时变更为所选择的制证状态，否则可不传</param>
        /// <returns></returns>
        /// <exception cref="OnsiteClientDomainException"></exception>
        public async Task<bool> ChangeAttendeeCertificateStatus(Attendee attendee, int changeEvent, string certificateStatus = "")
        {
            // Needs a connection and throws otherwise. Event 7 also needs a target status. All
            // other events send certificateStatus as given, by default an empty string.
            if (!NetConnectionMonitor.Instance.IsConnectedToInternet)
            {
                throw new OnsiteClientDomainException("网络已断开，请检查您的网络情况");
            }

            if (changeEvent == 7 && string.IsNullOrWhiteSpace(certificateStatus))
            {
                throw new OnsiteClientDomainException("需要变更的状态不能为空");
            }

            var api = HttpApi.Resolve<IExhibitorApi>();
            // The attendee's MainBventId is sent as BventId, not the bvent the caller was working
            // with.
            var query = new ChangeCertificateStatusQuery
            {
                BventId = attendee.MainBventId,
                AttendeeId = attendee.AttendeeId,
                CheckinCode = attendee.CheckinCode,
                AttendeeRole = attendee.AttendeeRole,
                certificateId = attendee.CertificateId,
                @event = changeEvent,
                status = certificateStatus//如果变更状态为7的话可选择的制证状态有 (制证中、已制证已打印、已制证但未打印、 制证失败)
            };
            // Any failure throws the same fixed message and drops the server's own message. The
            // method never returns false.
            var res = await api.ChangeCertificateStatusAsync(query);
            if (!res.IsSuccess)
            {
                throw new OnsiteClientDomainException("修改证件状态失败，请重试！");
            }
            return true;
        }

        /// <summary>
        /// 查询活动门票信息（离线）
        /// </summary>
        /// <param name="bventId"></param>
        /// <returns></returns>
        public async Task<List<SkuItem>> GetBventTicketsAsync(string bventId)
        {
            return await _skuItemRepository.GetBventTicketsAsync(bventId);
        }

        /// <summary>
        /// 查询会议活动信息（离线）
        /// </summary>
        /// <param name="bventId"></param>
        /// <returns></returns>
        public async Task<List<SkuItem>> GetBventAgendasAsync(string bventId)
        {
            return await _skuItemRepository.GetBventAgendasAsync(bventId);
        }

        /// <summary>
        /// 上传参会人图片
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public async Task<UploadAvatarResponse> UploadAvatarAsync(UploadAvatarRequest request)
        {
            // Returns the raw upload response. The overload with a clientId builds on the same
            // call and also records the new file ID as the attendee's Avatar.
            return await (HttpApi.Resolve<IAttendeeApi>()).UploadAvatarAsync(request);
        }

        /// <summary>
        /// 上传头像
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public async Task<string> UploadAvatarAsync(string clientId, UploadAvatarRequest request)
        {
            // Every upload failure returns an empty string: a null response, a blank Id, or an
            // exception, and only the exception is logged. The avatar change is then saved through
            // SaveModifyAsync. Exceptions thrown there, such as the "no data to modify" case,
            // reach the caller.
            var api = (HttpApi.Resolve<IAttendeeApi>());
            string fsId = "";

            try
            {
                var res = await api.UploadAvatarAsync(request);
                if (res == null || res.Id.IsNullOrWhiteSpace())
                {
                    return "";
                }

                fsId = res.Id;
            }
            catch (Exception ex)
            {
                Logger.Error<AttendeeService>("上传参会人图片失败", ex);
                return "";
            }

            List<AttendeeModifyLog> logs = new List<AttendeeModifyLog>
            {
                new AttendeeModifyLog
                {
                    // The FieldType is not "Numeric", so the value is compared as a plain string.
                    // isOnline false stores a local modify-log row for later upload instead of
                    // calling the server.
                    BventId = request.BventId,
                    AttendeeId = request.AttendeeId,
                    FieldName = "Avatar",
                    FieldType = "UploadButton",
                    Value = fsId,
                    Remark = request.Remark
                }
            };
            if (!await this.SaveModifyAsync(logs, clientId, false))
            {
                throw new OnsiteClientDomainException("保存参会人头像失败！");
            }

            return fsId;
        }

        /// <summary>
        /// 获取订单(线上)
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="attendeeId"></param>
        /// <returns></returns>
        public async Task<List<OrderInfo>> GetOrderListAsync(string bventId, string attendeeId)
        {
            // Offline, and also when the server returns no orders, this throws rather than
            // returning an empty list.
            if (!NetConnectionMonitor.Instance.IsConnectedToInternet)
            {
                throw new OnsiteClientDomainException("当前无网络");
            }

            var query = new GetOrderListQuery
            {
                BusinessId = bventId,
                attendeeId = attendeeId
            };
            var api = (HttpApi.Resolve<IAttendeeApi>());
            var res = await api.GetOrderListAsync(query);
            if (res == null || res.List.IsEmpty())
            {
                throw new OnsiteClientDomainException("未查询到参会人订单");
            }

            List<OrderInfo> result = new List<OrderInfo>();
            // Orders are flattened to one OrderInfo per order item, and orders without items add
            // nothing. Example: an order with one item of quantity 3 at price 10 gives Quantity 3
            // and TotalAmount 30. If every order lacks items, the result is an empty list and no
            // exception is thrown.
            foreach (var data in res.List)
            {
                if (!data.Items.IsEmpty())
                {
                    foreach (var model in data.Items)
                    {
                        result.Add(new OrderInfo
                        {
                            Id = data.OrderId,
                            Name = model.ItemSkuName,
                            Quantity = Convert.ToInt32(model.ItemQuantity),
                            Price = model.Price,
                            TotalAmount = model.ItemQuantity * model.Price,
                            Status = data.OrderStatus
                        });
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 修改订单支付为线下--同步刷新参会人证件信息
        /// </summary>
        /// <param name="mainBventId"></param>
        /// <param name="attendeeId"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        public async Task<bool> BatchChangeOrderToOfflinePayAsync(string mainBventId, string attendeeId, BatchChangeOrderToOfflinePayQuery request)
        {
            // Needs a connection. On success, after a 3000 ms Thread.Sleep, the attendee is
            // re-read from the server and saved locally under mainBventId, so certificate data
            // follows the payment change.
            if (!NetConnectionMonitor.Instance.IsConnectedToInternet)
            {
                throw new OnsiteClientDomainException("当前无网络");
            }

            var api = (HttpApi.Resolve<IAttendeeApi>());
            var res = await api.BatchChangeOrderToOfflinePayAsync(request);
            if (res != null && res.ReturnObj)
            {
                //刷新证件信息
                Thread.Sleep(3000);
                var query = new GetAttendeeByIdRequest
                {
                    AttendeeId = attendeeId,
                    BventId = mainBventId
                };
                var atte = await api.GetAttendeeByIdAsync(query);
                if (atte != null)
                {
                    await this._attendeeRepository.BatchSaveAttendeeAsync(mainBventId, new List<Attendee>() { atte }, false);
                }
                return true;
            }
            else
            {
                // A failure with a business message throws that message. A null response or a
                // failure without a message returns false.
                if (res != null && !res.BusinessMessage.IsNullOrWhiteSpace())
                {
                    throw new OnsiteClientDomainException(res.BusinessMessage);
                }
                return false;
            }
        }

        /// <summary>
        /// 在线获取参会人
        /// </summary>
        /// <param name="mainBventId"></param>
        /// <param name="attendeeId"></param>
        /// <returns></returns>
        public async Task<Attendee> GetAttendeeOnlineAsync(string mainBventId, string attendeeId)
        {
            // Returns null when offline. GetAttendeeByIdAsync treats null as "not found online"
            // and reads the local repository instead.
            if (!NetConnectionMonitor.Instance.IsConnectedToInternet)
            {
                return null;//离线获取不到数据
            }

            var query = new GetAttendeeByIdRequest()
            {
                AttendeeId = attendeeId,
                BventId = mainBventId
            };

            var api = (HttpApi.Resolve<IAttendeeApi>());
            var onlineAttendee = await api.GetAttendeeByIdAsync(query);

            if (onlineAttendee != null)
            {
                // The company lookup runs only when the "hsBventid" app setting is non-blank and
                // equals mainBventId. Any exception from it is logged and ignored, so the attendee
                // is returned with the company from the first call.
                var hsBventid = ConfigurationManager.AppSettings["hsBventid"];
                if (!string.IsNullOrWhiteSpace(hsBventid) && mainBventId == hsBventid)
                {
                    try
                    {
                        var company = await this.OpenplatformGetCompany(mainBventId, onlineAttendee);
                        if (company != null)
                        {
                            // When a response comes back, ReturnObj replaces both Company and
                            // CompanyName.
                            onlineAttendee.Company = company.ReturnObj;
                            onlineAttendee.CompanyName = company.ReturnObj;
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex);
                    }
                }
            }

            return onlineAttendee;
        }

        /// <summary>
        /// The request takes the attendee's Id, full name and ID number. The caller above wraps
        /// this call in try/catch; the method itself does not.
        /// </summary>
        public async Task<GetCompanyResponse> OpenplatformGetCompany(string bventId, Attendee attendee)
        {
            var query = new GetCompanyRequest()
            {
                BventId = bventId,
                AttendeeId = attendee.Id,
                RealName = attendee.FullName,
                IdNumber = attendee.IdNumber
            };

            var api = (HttpApi.Resolve<IAttendeeApi>());

            return await api.OpenplatformGetCompany(query);

        }


        /// <summary>
        /// 通过卡Id获取人员详情
        /// </summary>
        /// <param name="mainBventId"></param>
        /// <param name="bventId"></param>
        /// <param name="rfidCode"></param>
        /// <returns></returns>
        public async Task<Attendee> GetDetailByRfidCodeAsync(string mainBventId, string bventId, string rfidCode)
        {
            // Looked up only on the server. Offline the result is null and no local repository is
            // queried.
            Attendee atte = null;
            if (NetConnectionMonitor.Instance.IsConnectedToInternet)
            {
                var query = new GetAttendeeByRfidCodeRequest()
                {
                    RfidCode = rfidCode,
                    BventId = mainBventId
                };

                var api = (HttpApi.Resolve<IAttendeeApi>());
                atte = await api.GetDetailByRfidCodeAsync(query);
            }

            return atte;
        }

        /// <summary>
        /// 保存短信发送参数
        /// </summary>
        /// <param name="attendeeIds"></param>
        /// <returns></returns>
        public async Task<string> SaveSmsSendParamAsync(List<string> attendeeIds)
        {
            var api = (HttpApi.Resolve<IAttendeeApi>());
            return await api.SaveSmsSendParamAsync(attendeeIds);
        }

        /// <summary>
        /// Not async: the repository's task is returned as it is, so its exceptions surface when
        /// the caller awaits it.
        /// </summary>
        public Task<IEnumerable<PurchaseIntention>> GetPurchaseIntentionsAsync(IEnumerable<string> codes)
        {
            return _purchaseIntentionRepository.GetPurchaseIntentionsAsync(codes);
        }

        public async Task<List<PurchaseIntention>> GetPurchaseIntentionListAsync(string bventId)
        {
            return await _purchaseIntentionRepository.GetPurchaseIntentionListAsync(bventId);
        }

        /// <summary>
        /// 快速新增参会人
        /// </summary>
        /// <param name="attendee"></param>
        /// <returns></returns>
        public async Task<Attendee> QuickyCreateAttendeeAsync(Attendee attendee)
        {
            // InitAttendeeData runs first, so the new ID and check-in code go to the server inside
            // FieldValues. That way the server record and the local row share them.
            await InitAttendeeData(attendee);

            var api = HttpApi.Resolve<IAttendeeApi>();

            // No notice is sent and TicketName is empty. The server call's boolean alone decides
            // the outcome.
            if (await api.QuickyCreateLightAttendeeAsync(new LightEventQuickCreateAttendeeRequest
            {
                TicketId = attendee.TicketId,
                TicketName = "",
                SendNotice = false,
                BventId = attendee.BventId,
                FieldValues = new Dictionary<string, string>()
                {
                    {"FullName",attendee.FullName },
                        {"Mobile",attendee.Mobile },
                        {"Email",attendee.Email },
                        {"Company",attendee.Company },
                        {"Position",attendee.Position },
                        {"AttendeeId",attendee.Id },
                        {"CheckinCode",attendee.CheckinCode },
                        {"Remark",attendee.Remark },
                        {"DataSources",DataSource.OnSite_Add.Code }
                    }
            }))
            {
                // Saved locally only after the server accepts it, under MainBventId. A false
                // result returns null and nothing is stored locally.
                await _attendeeRepository.BatchSaveAttendeeAsync(attendee.MainBventId, new List<Attendee>() { attendee }, false);
                return attendee;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 初始化参会人本地数据，用于地推模式构建参会人对象
        /// </summary>
        /// <param name="attendee"></param>
        /// <returns></returns>
        private async Task InitAttendeeData(Attendee attendee)
        {
            // Id and AttendeeId are the same new value. CreateCheckinCode checks the check-in code
            // only against the local attendee repository.
            attendee.Id = IdGenerator.GenerateNew();
            attendee.AttendeeId = attendee.Id;
            attendee.CheckinCode = await this.CreateCheckinCode();

            // Role 1 and the status codes below are fixed for every attendee created this way.
            // PayTime uses the local clock.
            attendee.AttendeeRole = 1;
            attendee.PayStatus = PayStatus.Paid.Code;
            attendee.PayTime = DateTime.Now;
            attendee.CheckinStatus = CheckinStatus.UnSignedIn.Code;
            attendee.MainCheckinStatus = CheckinStatus.UnSignedIn.Code;
            attendee.Status = RegStatus.Registered.Code;
            attendee.AuditStatus = AuditStatus.Approved.Code;
            attendee.DataSources = DataSource.OnSite_Add.Code;

            // A caller-supplied type is kept. Otherwise the first type whose Tickets contains the
            // chosen ticket supplies the type, name and registration path. If no type matches,
            // these fields stay blank.
            if (attendee.AttendeeTypeId.IsNullOrWhiteSpace())
            {
                var attendeeTypes = await _bventRepository.GetBventAttendeeTypesAsync(attendee.MainBventId);
                if (attendeeTypes != null && attendeeTypes.Any())
                {
                    foreach (var atteType in attendeeTypes)
                    {
                        if (atteType.Tickets != null && atteType.Tickets.Any())
                        {
                            var b = atteType.Tickets.Exists(x => x.ItemId == attendee.TicketId);
                            if (b)
                            {
                                attendee.RegistrationPathId = atteType.RegPathId;
                                attendee.AttendeeTypeId = atteType.Id;
                                attendee.AttendeeTypeName = atteType.Name;
                                break;
                            }
                        }
                    }
                }
            }

            // Bvent holds a JSON array with one BventMerge entry for attendee.BventId, using fixed
            // status codes.
            var bvents = new List<BventMerge>() {
            new BventMerge()
            {
                BventId = attendee.BventId,
                Status = "6",
                AuditStatus = "6",
                CheckinStatus = "1",
                PayStatus = "6",
            } };
            attendee.Bvent = JsonConvert.SerializeObject(bvents);
        }

        /// <summary>
        /// 广告场景下的参会人录入
        /// </summary>
        /// <param name="attendee"></param>
        /// <returns></returns>
        public async Task<Attendee> CreateAttendeeAsync(Attendee attendee)
        {
            // The type's group category decides the creation path. A missing type and any group
            // other than Work or Personal both throw. The thrown message includes the type's name.
            var attendeeType = await _bventRepository.GetBventAttendeeTypeByIdAsync(attendee.AttendeeTypeId);
            if (attendeeType == null)
            {
                throw new OnsiteClientDomainException("该参会人类别已被删除");
            }

            if (attendeeType.GroupCategoriesCode == AttendeeTypeGroupCategory.Work.Code)//工作人员
            {
                return await this.CreateWorkAsync(attendee);
            }
            else if (attendeeType.GroupCategoriesCode == AttendeeTypeGroupCategory.Personal.Code)//参会人
            {
                return await this.CreatePersonalAsync(attendee);
            }
            else
            {
                throw new OnsiteClientDomainException("不支持新增此参会人类别" + attendeeType.Name);
            }
        }

        /// <summary>
        /// 新增工作人员
        /// </summary>
        /// <param name="attendee"></param>
        /// <returns></returns>
        private async Task<Attendee> CreateWorkAsync(Attendee attendee)
        {
            // The current user gives the org and creator IDs. The person's fields are sent as the
            // only entry in attendeePerParams.
            var loginUser = await InMemoryUserCenter.Default.GetCurrentUserAsync(true);
            var request = new SavePerRequest
            {
                topOrgId = loginUser.TopOrgId,
                createdUserId = loginUser.UserId,
                bventId = attendee.MainBventId,
                attendeeTypeId = attendee.AttendeeTypeId,
                rolesType = 32,//无专属范围和审核的角色类型
                dataSource = 9,//人脸解锁
                attendeePerParams = new List<AttendeePer>() {
                new AttendeePer()
                 {
                    fullName = attendee.FullName,
                    mobile =attendee.Mobile,
                    email = attendee.Email,
                    company = attendee.Company,
                    position = attendee.Position,
                    idType = attendee.IdType,
                    idNumber = attendee.IdNumber,
                    country = attendee.Country,
                    province = attendee.Province,
                    remark = attendee.Remark
                 }
                }
            };
            var api = HttpApi.Resolve<IExhibitorApi>();
            var res = await api.AttendeeSavePer(request);
            // Success needs IsSuccess and a non-empty ReturnObj array. Only its first element is
            // used, as the new attendee's ID.
            if (!res.IsSuccess || res.ReturnObj == null || res.ReturnObj.Length == 0)
            {
                throw new OnsiteClientDomainException("新增工作人员异常");
            }

            // Only IDs, role and bvent are returned. Nothing is saved to the local repository
            // here. AttendeeRole 32 matches the rolesType sent.
            return new Attendee()
            {
                AttendeeRole = 32,
                MainBventId = attendee.MainBventId,
                AttendeeId = res.ReturnObj[0],
                Id = res.ReturnObj[0],
                CheckinCode = "",//执行保存后台会推单条消息，客户端此时并没有创建离线数据库，会导致消息接收失败
            };
        }

        /// <summary>
        /// 新增参会人
        /// </summary>
        /// <param name="attendee"></param>
        /// <returns></returns>
        private async Task<Attendee> CreatePersonalAsync(Attendee attendee)
        {
            // The ticket is sent as the only SKU. FieldValues carries the attendee's own values,
            // including its CheckinCode.
            var api = HttpApi.Resolve<IAttendeeApi>();

            var request = new CreateAttendeeRequest
            {
                BventId = attendee.MainBventId,
                AttendeeTypeId = attendee.AttendeeTypeId,
                Skus = new List<CreateAttendeeSku>() {
                new CreateAttendeeSku()
                 {
                  SkuId=attendee.TicketId
                 }
                },
                FieldValues = new Dictionary<string, object>()
                {
                        //按文档
                        {"FullName",attendee.FullName },
                        {"FirstName",attendee.FirstName },
                        {"MiddleName",attendee.MiddleName },
                        {"LastName",attendee.LastName },
                        {"Mobile",attendee.Mobile },
                        {"Email",attendee.Email },
                        {"Company",attendee.Company },
                        {"Position",attendee.Position },
                        {"IdType",attendee.IdType },
                        {"IdNumber",attendee.IdNumber },
                        {"Country",attendee.Country },
                        {"Province",attendee.Province },
                        {"Remark",attendee.Remark },
                        {"CheckinCode",attendee.CheckinCode }
                    }
            };
            // A mobile with exactly two space-separated parts gives an area code from the first
            // part. For example, "852 12345678" sets Areacode "852", while Mobile keeps the full
            // string. One part or three parts add no Areacode.
            if (!string.IsNullOrWhiteSpace(attendee.Mobile)&& attendee.Mobile.Contains(" "))
            {
                var splits = attendee.Mobile.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);//分割电话区号与手机号
                if (splits.Length == 2)
                {
                    if (!request.FieldValues.ContainsKey("Areacode"))
                    {
                        request.FieldValues.Add("Areacode", splits[0]);
                    }
                    else
                    {
                        request.FieldValues["Areacode"] = splits[0];
                    }
                }
            }

            // A null response or blank Id throws. Otherwise the returned object carries the
            // server's ID and check-in code, and nothing is saved locally.
            var res = await api.CreateAttendeesAsync(request);
            if (res == null || string.IsNullOrWhiteSpace(res.Id))
            {
                throw new OnsiteClientDomainException("新增参会人异常");
            }


            return new Attendee()
            {
                AttendeeRole = 1,
                MainBventId = attendee.MainBventId,
                AttendeeId = res.Id,
                Id = res.Id,
                CheckinCode = res.CheckinCode
            };
        }

        /// <summary>
        /// 测试方法，类型无重复路径区号
        /// </summary>
        /// <param name="json"></param>
        /// <param name="isOnline"></param>
        /// <param name="mainBventId"></param>
        /// <returns></returns>
        /// <exception cref="OnsiteClientDomainException"></exception>
        public async Task<Attendee> AddAttendeeAsync(string json, bool isOnline, string mainBventId)
        {
            // The JSON must name both an attendee type and a ticket. The type must still exist
            // locally, and the ticket must be one of that type's tickets. Each failed check throws
            // its own message.
            var model = Newtonsoft.Json.JsonConvert.DeserializeObject<AddAttendeeViewModel>(json);
            if (model.AttendeeTypeId.IsNullOrWhiteSpace())
            {
                throw new OnsiteClientDomainException("请选择参会人类别");
            }
            if (model.TicketId.IsNullOrWhiteSpace())
            {
                throw new OnsiteClientDomainException("请选择门票");
            }

            var atteType = await _bventRepository.GetBventAttendeeTypeByIdAsync(model.AttendeeTypeId);
            if (atteType == null)
            {
                throw new OnsiteClientDomainException("该参会人类别已被删除");
            }

            var skuItem = atteType.Tickets.FirstOrDefault(x => x.ItemId == model.TicketId);
            if (skuItem == null)
            {
                throw new OnsiteClientDomainException("该门票已被删除");
            }

            var api = (HttpApi.Resolve<IAttendeeApi>());

            // The casts throw InvalidCastException if FieldValues is not a Dictionary<string,
            // object> at runtime. Casting does not copy, so the request shares the model's
            // dictionary and the Mobile edit below changes both.
            var request = new CreateAttendeeRequest
            {
                BventId = mainBventId,
                AttendeeTypeId = atteType.Id,
                Skus = new List<CreateAttendeeSku>() {
                new CreateAttendeeSku()
                 {
                  SkuId=skuItem.ItemId
                 }
                },
                FieldValues = (Dictionary<string, object>)model.FieldValues
            };

            // Each extra bvent ID becomes a SKU with IsTicket false. For example, two extra IDs
            // give three SKUs in total, counting the ticket.
            if (model.BventIds != null && model.BventIds.Any())//赋值其他会议
            {
                request.Skus.AddRange(model.BventIds.Select(id => new CreateAttendeeSku
                {
                    IsTicket = false,
                    SkuId = id
                }).ToList());
            }

            // Every "+86" in the mobile is removed and the rest trimmed. For example, "+86
            // 12345678901" becomes "12345678901". Values without "+86" are sent unchanged.
            if ((Dictionary<string, object>)model.FieldValues != null && ((Dictionary<string, object>)model.FieldValues).ContainsKey("Mobile"))
            {
                var mobile = ((Dictionary<string, object>)model.FieldValues)["Mobile"];
                if (mobile != null)
                {
                    var strVals = mobile.ToString();
                    if (!string.IsNullOrWhiteSpace(strVals) && strVals.Contains("+86"))
                    {
                        request.FieldValues["Mobile"] = strVals.Replace("+86", "").Trim();
                    }
                }
            }


            var res = await api.CreateAttendeesAsync(request);
            if (res == null || string.IsNullOrWhiteSpace(res.Id))
            {
                throw new OnsiteClientDomainException("新增参会人异常");
            }
            Thread.Sleep(1500);//延迟1.5秒同步，规避微服务事件处理速度慢于同步效率问题


            // The caller gets only IDs, role, bvent and the server's check-in code. Unlike
            // QuickyCreateAttendeeAsync, nothing is written to the local repository here.
            return new Attendee()
            {
                AttendeeRole = 1,
                MainBventId = mainBventId,
                AttendeeId = res.Id,
                Id = res.Id,
                CheckinCode = res.CheckinCode
            };
        }

        /// <summary>
        /// Tries codes from IdWorker until one is not in the local attendee repository. It waits
        /// 200 ms between tries, and the loop ends only when a free code is found.
        /// </summary>
        private async Task<string> CreateCheckinCode()
        {
            var worker = new IdWorker(9);
            while (true)
            {
                var code = worker.nextId().ToString();
                var exists = await this._repository.CheckinCodeIsExistAsync(code);
                if (!exists)
                {
                    return code;
                }

                Thread.Sleep(200);
            }
        }

        /// <summary>
        /// 获取文件信息(废弃)
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public async Task<UploadAvatarResponse> GetFileInfoAsync(string id)
        {
            return await (HttpApi.Resolve<IAttendeeApi>()).GetFileInfoAsync(id);
        }

        /// <summary>
        /// 批量保存中间库参会人
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="attes"></param>
        /// <returns></returns>
        public async Task<int> IncBatchSaveAttesAsync(string bventId, List<AtteCenter> attes)
        {
            // An unknown bvent returns 0 and saves nothing. For a master bvent, the main rows are
            // stored under the merge ID.
            var bvent = await this._bventRepository.GetAsync(bventId);
            if (bvent == null)
            {
                return 0;
            }

            var isMain = bvent.IsMaster;
            List<Attendee> attendees = new List<Attendee>();
            foreach (var item in attes)
            {
                // Most fields are copied across directly. String, text and purchase-intention
                // fields go through TryGetStringValueFromArray, so JSON array values are stored as
                // comma-joined text.
                var itemAtte = new Attendee
                {
                    Pkey = item.Pkey,
                    RegistrationPathId = item.RegistrationPathId,
                    CheckinCode = item.CheckinCode,
                    TicketId = item.TicketId,
                    TicketName = item.TicketName,
                    OrderId = item.OrderId,
                    OrderNo = item.OrderNo,
                    OrderStatus = item.OrderStatus,
                    OrderAttendeeId = item.OrderAttendeeId,
                    OrderPayWay = item.OrderPayWay,
                    OrderCreateTime = item.OrderCreateTime,
                    PayTime = item.PayTime,

                    FullName = item.FullName,
                    NickName = item.NickName,
                    Gender = item.Gender,
                    Birthday = item.Birthday,

                    AlternateMobile = item.AlternateMobile,
                    AlternateEmail = item.AlternateEmail,
                    PostalCode = item.PostalCode,
                    Department = item.Department,
                    Phone = item.Phone,
                    Fax = item.Fax,
                    MemberNumber = item.MemberNumber,
                    DistributionCode = item.DistributionCode,
                    DistributionName = item.DistributionName,
                    Signature = item.Signature,

                    JobNumber = item.JobNumber,
                    SpeakerType = item.SpeakerType,
                    MainCategory = item.MainCategory,
                    PurchasingCatalogue = item.PurchasingCatalogue,
                    PurchaseIntention = TryGetStringValueFromArray(item.PurchaseIntention),
                    BankNo = item.BankNo,
                    PositionalTitle = item.PositionalTitle,

                    Company = item.Company,
                    Position = item.Position,
                    Avatar = item.Avatar,
                    AvatarFaceSyncStatus = item.AvatarFaceSyncStatus,
                    AvatarFaceSyncMessage = item.AvatarFaceSyncMessage,
                    IdType = item.IdType,
                    IdNumber = item.IdNumber,
                    IdCardAuthStatus = item.IdCardAuthStatus,
                    ReceptionStatus = item.ReceptionStatus,
                    Passport = item.Passport,
                    Prefix = item.Prefix,
                    Title = item.Title,
                    Address = item.Address,
                    Country = item.Country,
                    Nationality = item.Nationality,
                    Nation = item.Nation,
                    Province = item.Province,
                    City = item.City,
                    Area = item.Area,
                    BusinessCard = item.BusinessCard,

                    DataSources = item.DataSources,
                    Remark = item.Remark,
                    OpenId = item.OpenId,
                    LastApprovalTime = item.LastApprovalTime,
                    SpeakerIdentity = item.SpeakerIdentity,
                    SpeakerNumber = item.SpeakerNumber,
                    PostReviewerType = item.PostReviewerType,
                    WorkingPersonnelType = item.WorkingPersonnelType,
                    PrintCount = item.PrintCount,

                    RoomNumber = item.RoomNumber,
                    ArrivalStation = item.ArrivalStation,
                    ReturnDepartureStation = item.ReturnDepartureStation,
                    Hotel = item.Hotel,
                    HotelAddress = item.HotelAddress,
                    RoomType = item.RoomType,
                    CheckinDate = item.CheckinDate,
                    CheckoutDate = item.CheckoutDate,
                    ArrivalTransport = item.ArrivalTransport,
                    ArrivalTransportNumber = item.ArrivalTransportNumber,
                    ArrivalDepartureTime = item.ArrivalDepartureTime,
                    ArrivalTime = item.ArrivalTime,
                    ReturnTransport = item.ReturnTransport,
                    ReturnTransportNumber = item.ReturnTransportNumber,
                    ReturnDepartureTime = item.ReturnDepartureTime,
                    ReturnArrivalTime = item.ReturnArrivalTime,
                    NeedCateringService = item.NeedCateringService,
                    CateringTaboo = item.CateringTaboo,
                    HotelNote = item.HotelNote,
                    ArriveNote = item.ArriveNote,
                    ReturnNote = item.ReturnNote,
                    ArriveAtTheStation = item.ArriveAtTheStation,
                    ReturnArrivalStation = item.ReturnArrivalStation,
                    InboundDeparttureStation = item.InboundDeparttureStation,
                    ReturnJourneyDepartureStation = item.ReturnJourneyDepartureStation,
                    IsNeedStayDesignatedHotel = item.IsNeedStayDesignatedHotel,
                    IsNeedReceptionCome = item.IsNeedReceptionCome,
                    IsNeedReceptionReturn = item.IsNeedReceptionReturn,

                    GroupIdentity = item.GroupIdentity,
                    CompanyName = item.CompanyName,
                    AttendMeetingsStatus = item.AttendMeetingsStatus,
                    BatchNo = item.BatchNo,
                    EpidemicPreventionStatus = item.EpidemicPreventionStatus,
                    ExhibitionSubAttendeeId = item.ExhibitionSubAttendeeId,

                    IntField1 = item.IntField1,
                    IntField2 = item.IntField2,
                    IntField3 = item.IntField3,
                    IntField4 = item.IntField4,
                    IntField5 = item.IntField5,
                    IntField6 = item.IntField6,
                    IntField7 = item.IntField7,
                    IntField8 = item.IntField8,
                    IntField9 = item.IntField9,
                    IntField10 = item.IntField10,

                    DateField1 = item.DateField1,
                    DateField2 = item.DateField2,
                    DateField3 = item.DateField3,
                    DateField4 = item.DateField4,
                    DateField5 = item.DateField5,
                    DateField6 = item.DateField6,
                    DateField7 = item.DateField7,
                    DateField8 = item.DateField8,
                    DateField9 = item.DateField9,
                    DateField10 = item.DateField10,

                    BoolField1 = item.BoolField1,
                    BoolField2 = item.BoolField2,
                    BoolField3 = item.BoolField3,
                    BoolField4 = item.BoolField4,
                    BoolField5 = item.BoolField5,
                    BoolField6 = item.BoolField6,
                    BoolField7 = item.BoolField7,
                    BoolField8 = item.BoolField8,
                    BoolField9 = item.BoolField9,
                    BoolField10 = item.BoolField10,
                    BoolField11 = item.BoolField11,
                    BoolField12 = item.BoolField12,
                    BoolField13 = item.BoolField13,
                    BoolField14 = item.BoolField14,
                    BoolField15 = item.BoolField15,
                    BoolField16 = item.BoolField16,
                    BoolField17 = item.BoolField17,
                    BoolField18 = item.BoolField18,

                    DecimalField1 = item.DecimalField1,
                    DecimalField2 = item.DecimalField2,
                    DecimalField3 = item.DecimalField3,
                    DecimalField4 = item.DecimalField4,
                    DecimalField5 = item.DecimalField5,
                    DecimalField6 = item.DecimalField6,
                    DecimalField7 = item.DecimalField7,
                    DecimalField8 = item.DecimalField8,
                    DecimalField9 = item.DecimalField9,
                    DecimalField10 = item.DecimalField10,

                    StringField1 = TryGetStringValueFromArray(item.StringField1),
                    StringField2 = TryGetStringValueFromArray(item.StringField2),
                    StringField3 = TryGetStringValueFromArray(item.StringField3),
                    StringField4 = TryGetStringValueFromArray(item.StringField4),
                    StringField5 = TryGetStringValueFromArray(item.StringField5),
                    StringField6 = TryGetStringValueFromArray(item.StringField6),
                    StringField7 = TryGetStringValueFromArray(item.StringField7),
                    StringField8 = TryGetStringValueFromArray(item.StringField8),
                    StringField9 = TryGetStringValueFromArray(item.StringField9),
                    StringField10 = TryGetStringValueFromArray(item.StringField10),
                    StringField11 = TryGetStringValueFromArray(item.StringField11),
                    StringField12 = TryGetStringValueFromArray(item.StringField12),
                    StringField13 = TryGetStringValueFromArray(item.StringField13),
                    StringField14 = TryGetStringValueFromArray(item.StringField14),
                    StringField15 = TryGetStringValueFromArray(item.StringField15),
                    StringField16 = TryGetStringValueFromArray(item.StringField16),
                    StringField17 = TryGetStringValueFromArray(item.StringField17),
                    StringField18 = TryGetStringValueFromArray(item.StringField18),
                    StringField19 = TryGetStringValueFromArray(item.StringField19),
                    StringField20 = TryGetStringValueFromArray(item.StringField20),
                    StringField21 = TryGetStringValueFromArray(item.StringField21),
                    StringField22 = TryGetStringValueFromArray(item.StringField22),
                    StringField23 = TryGetStringValueFromArray(item.StringField23),
                    StringField24 = TryGetStringValueFromArray(item.StringField24),
                    StringField25 = TryGetStringValueFromArray(item.StringField25),
                    StringField26 = TryGetStringValueFromArray(item.StringField26),
                    StringField27 = TryGetStringValueFromArray(item.StringField27),
                    StringField28 = TryGetStringValueFromArray(item.StringField28),
                    StringField29 = TryGetStringValueFromArray(item.StringField29),
                    StringField30 = TryGetStringValueFromArray(item.StringField30),
                    StringField31 = TryGetStringValueFromArray(item.StringField31),
                    StringField32 = TryGetStringValueFromArray(item.StringField32),
                    StringField33 = TryGetStringValueFromArray(item.StringField33),
                    StringField34 = TryGetStringValueFromArray(item.StringField34),
                    StringField35 = TryGetStringValueFromArray(item.StringField35),
                    StringField36 = TryGetStringValueFromArray(item.StringField36),
                    StringField37 = TryGetStringValueFromArray(item.StringField37),
                    StringField38 = TryGetStringValueFromArray(item.StringField38),
                    StringField39 = TryGetStringValueFromArray(item.StringField39),
                    StringField40 = TryGetStringValueFromArray(item.StringField40),
                    StringField41 = TryGetStringValueFromArray(item.StringField41),
                    StringField42 = TryGetStringValueFromArray(item.StringField42),
                    StringField43 = TryGetStringValueFromArray(item.StringField43),
                    StringField44 = TryGetStringValueFromArray(item.StringField44),
                    StringField45 = TryGetStringValueFromArray(item.StringField45),
                    StringField46 = TryGetStringValueFromArray(item.StringField46),
                    StringField47 = TryGetStringValueFromArray(item.StringField47),
                    StringField48 = TryGetStringValueFromArray(item.StringField48),
                    StringField49 = TryGetStringValueFromArray(item.StringField49),
                    StringField50 = TryGetStringValueFromArray(item.StringField50),
                    StringField51 = TryGetStringValueFromArray(item.StringField51),
                    StringField52 = TryGetStringValueFromArray(item.StringField52),
                    StringField53 = TryGetStringValueFromArray(item.StringField53),
                    StringField54 = TryGetStringValueFromArray(item.StringField54),
                    StringField55 = TryGetStringValueFromArray(item.StringField55),
                    StringField56 = TryGetStringValueFromArray(item.StringField56),
                    StringField57 = TryGetStringValueFromArray(item.StringField57),
                    StringField58 = TryGetStringValueFromArray(item.StringField58),
                    StringField59 = TryGetStringValueFromArray(item.StringField59),
                    StringField60 = TryGetStringValueFromArray(item.StringField60),
                    StringField61 = TryGetStringValueFromArray(item.StringField61),
                    StringField62 = TryGetStringValueFromArray(item.StringField62),
                    StringField63 = TryGetStringValueFromArray(item.StringField63),
                    StringField64 = TryGetStringValueFromArray(item.StringField64),
                    StringField65 = TryGetStringValueFromArray(item.StringField65),
                    StringField66 = TryGetStringValueFromArray(item.StringField66),
                    StringField67 = TryGetStringValueFromArray(item.StringField67),
                    StringField68 = TryGetStringValueFromArray(item.StringField68),
                    StringField69 = TryGetStringValueFromArray(item.StringField69),
                    StringField70 = TryGetStringValueFromArray(item.StringField70),
                    StringField71 = TryGetStringValueFromArray(item.StringField71),
                    StringField72 = TryGetStringValueFromArray(item.StringField72),
                    StringField73 = TryGetStringValueFromArray(item.StringField73),
                    StringField74 = TryGetStringValueFromArray(item.StringField74),
                    StringField75 = TryGetStringValueFromArray(item.StringField75),
                    StringField76 = TryGetStringValueFromArray(item.StringField76),
                    StringField77 = TryGetStringValueFromArray(item.StringField77),
                    StringField78 = TryGetStringValueFromArray(item.StringField78),
                    StringField79 = TryGetStringValueFromArray(item.StringField79),
                    StringField80 = TryGetStringValueFromArray(item.StringField80),
                    StringField81 = TryGetStringValueFromArray(item.StringField81),


                    TextField1 = TryGetStringValueFromArray(item.TextField1),
                    TextField2 = TryGetStringValueFromArray(item.TextField2),
                    TextField3 = TryGetStringValueFromArray(item.TextField3),
                    TextField4 = TryGetStringValueFromArray(item.TextField4),
                    TextField5 = TryGetStringValueFromArray(item.TextField5),
                    TextField6 = TryGetStringValueFromArray(item.TextField6),
                    TextField7 = TryGetStringValueFromArray(item.TextField7),
                    TextField8 = TryGetStringValueFromArray(item.TextField8),
                    TextField9 = TryGetStringValueFromArray(item.TextField9),
                    TextField10 = TryGetStringValueFromArray(item.TextField10),
                    TextField11 = TryGetStringValueFromArray(item.TextField11),
                    TextField12 = TryGetStringValueFromArray(item.TextField12),
                    TextField13 = TryGetStringValueFromArray(item.TextField13),
                    TextField14 = TryGetStringValueFromArray(item.TextField14),
                    TextField15 = TryGetStringValueFromArray(item.TextField15),
                    TextField16 = TryGetStringValueFromArray(item.TextField16),
                    TextField17 = TryGetStringValueFromArray(item.TextField17),
                    TextField18 = TryGetStringValueFromArray(item.TextField18),
                    TextField19 = TryGetStringValueFromArray(item.TextField19),
                    TextField20 = TryGetStringValueFromArray(item.TextField20),
                    TextField21 = TryGetStringValueFromArray(item.TextField21),
                    TextField22 = TryGetStringValueFromArray(item.TextField22),
                    TextField23 = TryGetStringValueFromArray(item.TextField23),
                    TextField24 = TryGetStringValueFromArray(item.TextField24),
                    TextField25 = TryGetStringValueFromArray(item.TextField25),
                    TextField26 = TryGetStringValueFromArray(item.TextField26),
                    TextField27 = TryGetStringValueFromArray(item.TextField27),
                    TextField28 = TryGetStringValueFromArray(item.TextField28),
                    TextField29 = TryGetStringValueFromArray(item.TextField29),
                    TextField30 = TryGetStringValueFromArray(item.TextField30),

                    CertificateId = item.CertificateId,
                    CertificateTypeId = item.CertificateTypeId,
                    CertificateTypeName = item.CertificateTypeName,
                    CertificateStatus = item.CertificateStatus,

                    LatestUpdatedDate = item.LatestUpdatedDate,
                    LatestUpdatedUserId = item.LatestUpdatedUserId,
                    CreatedDate = item.CreatedDate,
                    CreatedUserId = item.CreatedUserId,
                    TenantId = item.TenantId,
                    TopOrgId = item.TopOrgId,
                    IsDeleted = item.IsDeleted
                };

                // These values are kept as JSON text, and null becomes an empty string.
                itemAtte.FullNamePY = TrySerializeObject(item.FullNamePY);
                itemAtte.Agenda = TrySerializeObject(item.Agenda);
                itemAtte.Sku = TrySerializeObject(item.Sku);

                // The first attendee type supplies the flat type ID, type name and role, and the
                // full list is kept as JSON. A null RolesType gives role 0.
                if ((item.AttendeeType != null) && item.AttendeeType.Any())
                {
                    var minModel = item.AttendeeType[0];

                    itemAtte.AttendeeType = JsonConvert.SerializeObject(item.AttendeeType);
                    itemAtte.AttendeeTypeId = minModel.AttendeeTypeId;
                    itemAtte.AttendeeTypeName = minModel.AttendeeTypeName;
                    itemAtte.AttendeeRole = minModel.RolesType ?? 0;
                }

                // The first organization is flattened into the AttendeeOrganization fields, and
                // the whole list is kept as JSON.
                if (item.AttendeeOrganizations != null && item.AttendeeOrganizations.Any())
                {
                    var org = item.AttendeeOrganizations[0];

                    itemAtte.AttendeeOrganizations = JsonConvert.SerializeObject(item.AttendeeOrganizations);
                    itemAtte.AttendeeOrganizationId = org.OrgId;
                    itemAtte.AttendeeOrganizationName = org.OrgName;
                    itemAtte.AttendeeOrganizationCheckinCode = org.OrgCheckinCode;
                    itemAtte.AttendeeOrganizationBoothNumber = org.BoothNumber;
                    itemAtte.AttendeeOrganizationContactsPhone = org.OrgContactsPhone;
                    itemAtte.AttendeeOrganizationContactsEmail = org.OrgEmail;
                }

                // Email and RFID are uppercased and RFID and mobile have control characters
                // removed, so later lookups compare against one stored form. Blank values are not
                // assigned and keep the default.
                if (!item.Email.IsNullOrWhiteSpace())
                {
                    itemAtte.Email = item.Email.ToUpper();
                }

                //全局移除控制字符和空字符
                if (!item.RfidCode.IsNullOrWhiteSpace())
                {
                    itemAtte.RfidCode = ControlCharsValidator.RemoveControlChar(item.RfidCode.ToUpper());
                }

                if (!item.Mobile.IsNullOrWhiteSpace())
                {
                    itemAtte.Mobile = ControlCharsValidator.RemoveControlChar(item.Mobile);
                }

                // The main row's storage key is the plain attendee ID. Fork rows below use
                // "bventId:attendeeId" so they do not collide with it.
                itemAtte.Id = item.AttendeeId;
                itemAtte.AttendeeId = item.AttendeeId;

                itemAtte.MainAttendeeId = item.MainAttendeeId;
                itemAtte.MainBventId = item.MainBventId;
                itemAtte.MainCheckinStatus = item.MainCheckinStatus;
                itemAtte.MainAttendStatus = item.MainAttendStatus;
                itemAtte.BventId = isMain ? EventConstant.MergeBventId : item.MainBventId;

                // Exhibitions count only non-main belongs whose status is not "7", plus one for
                // the main bvent. Example: belongs main, A and B, with B at status "7", give 2.
                // Other bvents count every belong, here 3.
                if (item.Belongs != null && item.Belongs.Any())
                {
                    if (bvent.IsExhibition())
                    {
                        itemAtte.BventCount = item.Belongs.Where(p => p.BventId != item.MainBventId && p.Status != "7").Count() + 1;// p.Status != "7" 关联会议的报名状态不为已取消
                    }
                    else
                    {
                        itemAtte.BventCount = item.Belongs.Count();
                    }

                    // Ordering by a boolean puts false first, and LINQ OrderBy keeps the original
                    // order within each key. The main bvent's belong is therefore processed last
                    // and leaves its statuses on itemAtte. Each earlier non-main belong is
                    // snapshotted into a fork with its own statuses.
                    foreach (var belong in item.Belongs.OrderBy(p => p.BventId == item.MainBventId))
                    {
                        itemAtte.AuditStatus = belong.AuditStatus.ChangeEsAuditStatus();
                        itemAtte.CheckinStatus = belong.CheckinStatus.ChangeEsCheckinStatus();
                        itemAtte.PayStatus = belong.PayStatus.ChangeEsPayStatus();
                        itemAtte.Status = belong.Status.ChangeEsRegStatus();
                        itemAtte.CheckinTime = belong.CheckinTime;
                        itemAtte.InviteName = belong.InviteName;
                        itemAtte.AttendStatus = belong.AttendStatus;
                        itemAtte.AttendedTime = belong.AttendedTime;
                        itemAtte.InvitationCode = belong.InvitationCode;
                        itemAtte.PromotionCampaignId = belong.PromotionCampaignId;
                        itemAtte.PromotionCampaignName = belong.PromotionCampaignName;
                        if (belong.BventId != item.MainBventId)
                        {
                            // The JSON round trip gives a separate copy, so later writes to
                            // itemAtte do not change forks already added. For belong S and
                            // attendee "a1", the fork gets Id "S:a1" and BventId S.
                            var attenForkBvent = JsonConvert.DeserializeObject<Attendee>(JsonConvert.SerializeObject(itemAtte));
                            attenForkBvent.Id = belong.BventId + ":" + itemAtte.AttendeeId;
                            attenForkBvent.BventId = belong.BventId;
                            attendees.Add(attenForkBvent);
                        }
                    }
                }

                // The main row is added after its forks. If no belong matches MainBventId, it
                // keeps the values of the last non-main belong.
                attendees.Add(itemAtte);
            }

            await _repository.BatchSaveAsync(attendees);
            if (attendees.Count == 0)
            {
                return 0;
            }
            // The age of the oldest record is logged in seconds. For example, an oldest
            // LatestUpdatedDate of 10:00:00 and a current time of 10:00:05 give 5. The logged IDs
            // include the fork rows.
            var min = attendees.Min(x => x.LatestUpdatedDate);
            var ts = TimeSpan.FromTicks(DateTime.Now.Ticks - min.Ticks);

            Logger.Info<AttendeeService>(JsonConvert.SerializeObject(new AttendeeSyncLog
            {
                AttendeeCount = attendees.Count,
                DiffUpdateTime = ts.TotalSeconds,
                AttendeeIds = attendees.Select(x => x.Id).ToList()
            }));

            return attendees.Count;
        }

        /// <summary>
        /// Turns a value into JSON text, with null giving an empty string. A JsonException is
        /// logged and also gives an empty string, so one bad field does not stop the batch.
        /// </summary>
        private string TrySerializeObject(object fieldValue)
        {
            if (fieldValue == null)
            {
                return string.Empty;
            }

            try
            {
                return JsonConvert.SerializeObject(fieldValue);
            }
            catch (JsonException ex)
            {
                Logger.Error<AttendeeService>(ex);
            }
            return string.Empty;
        }

        /// <summary>
        /// A value whose string form starts with "[" and ends with "]" is read as a string array
        /// and joined with commas. For example, ["a","b"] becomes "a,b", and ["a",""] becomes "a,"
        /// and then "a". An empty array, or text that fails to parse, returns the original string.
        /// </summary>
        private string TryGetStringValueFromArray(object fieldValue)
        {
            if (fieldValue == null)
            {
                return string.Empty;
            }

            var strFiled = fieldValue.ToString();
            if (strFiled.StartsWith("[") && strFiled.EndsWith("]"))
            {
                try
                {
                    var values = JsonConvert.DeserializeObject<string[]>(strFiled);
                    if (values != null && values.Length > 0)
                    {
                        return string.Join(",", values).TrimEnd(',');
                    }
                }
                catch (JsonException ex)
                {
                    Logger.Error<AttendeeService>(ex);
                }
            }

            return strFiled;
        }
        /// <summary>
        /// Only the registrant role is accepted, and a ticket code is required. The server
        /// generates Count codes, and each code becomes its own OffLineAttendee row with a new ID
        /// and the request's name, type and ticket.
        /// </summary>
        public async Task<bool> GenerateRuleCodeAsync(string bventId, CreateOfflineAttendeeRequest request)
        {
            //线下新增限制生成参会人身份码
            if (request.AttendeeRole.Code != AttendeeRole.Registrant.Code)
            {
                throw new OnsiteClientDomainException("仅支持生成参会个人的类型");
            }

            if (request.TicketCode.IsNullOrWhiteSpace())
            {
                throw new OnsiteClientDomainException("门票不能为空");
            }

            // IdentityType and CodePrefix are fixed for every request. Only the bvent, the ticket
            // code and the count come from the caller.
            var query = new GenerateRuleCodeRequest
            {
                BusinessId = bventId,
                BusinessCode = request.TicketCode,
                Count = request.Count,
                IdentityType = 1,
                CodePrefix = "41"
            };

            var res = await (HttpApi.Resolve<IBventApi>()).GenerateRuleCodeAsync(bventId, query);
            // Rows are stored only when the server reports success and returns at least one code.
            // Otherwise false is returned and nothing is written. For example, three returned
            // codes give three rows with the same FullName.
            if (res.IsSuccess && res.ReturnObj != null && res.ReturnObj.Any())
            {
                List<OffLineAttendee> offlineAttes = new List<OffLineAttendee>();
                foreach (var code in res.ReturnObj)
                {
                    offlineAttes.Add(new OffLineAttendee
                    {
                        Id = IdGenerator.GenerateNew(),
                        CreatedDate = DateTime.Now,
                        LatestUpdatedDate = DateTime.Now,
                        FullName = request.FullName,
                        AttendeeRole = request.AttendeeRole.Code,
                        BventId = bventId,
                        Email = "",
                        Mobile = "",
                        Company = "",
                        AttendeeTypeId = request.AttendeeTypeId,
                        TicketId = request.TicketId,
                        CheckinCode = code
                    });
                }

                await this._offLineAttendeeRepository.InsertOffLineAttendeeRangeAsync(offlineAttes);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 查询离线参会人(按门票查询)
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public async Task<PaginatedItemsBody<OffLineAttendee>> GetPaginatedOfflineAttendeesAsync(QueryOfflineAttendeeRequest query)
        {
            return await this._offLineAttendeeRepository.SearchOffLineAttendeesAsync(query);
        }
    }
}
