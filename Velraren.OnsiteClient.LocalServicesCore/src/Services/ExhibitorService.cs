/*
 * Serves exhibitor organizations for the onsite client by combining a local exhibitor repository
 * with attendee, check-in, modify-log and certificate repositories and with remote HTTP APIs
 * resolved on each call. Most reads go straight to a local repository. Cancelling a check-in first
 * pushes pending local check-in records and attendee modify logs through the event's data sync,
 * then calls the remote API, and only then clears local records and resets the status. Field edits
 * are applied to the loaded organization, saved, and recorded as logs flagged for upload, while
 * the online status and member lookups log failures instead of throwing.
 */
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Infrastructure.Exceptions;
using Velraren.OnsiteClient.LocalServicesCore.DataSync;
using Velraren.OnsiteClient.LocalServicesCore.Interfaces;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery;
using Velraren.OnsiteClient.Repository.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.LocalServicesCore.Services
{
    /// <summary>
    /// 组织服务
    /// </summary>
    public class ExhibitorService : AbstractSupportDataTransferBaseSerivce<Exhibitor>, IExhibitorService
    {
        private readonly IExhibitorRepository _repository;
        private readonly ICheckinPointRepository _checkinPointRepository;
        private readonly ICheckinRecordRepository _checkinRecordRepository;
        private readonly IAttendeeModifyLogRepository _attendeeModifyLogRepository;
        private readonly IBventRepository _bventRepository;
        private readonly ICertificateReceiveRecordRepository _certificateReceiveRecordRepository;
        private readonly IAttendeeRepository _attendeeRepository;
        private readonly IPurchaseIntentionRepository _purchaseIntentionRepository;
        public ExhibitorService(IExhibitorRepository repository,
            ICheckinRecordRepository checkinRecordRepository,
            IAttendeeModifyLogRepository attendeeModifyLogRepository,
            IAttendeeAddLogRepository attendeeAddLogRepository,
            IBventRepository bventRepository,
            IBventDiffDataSyncManager dataSyncManager,
            ICertificateReceiveRecordRepository certificateReceiveRecordRepository,
            IAttendeeRepository attendeeRepository,
            IExhibitorRepository exhibitorRepository,
            ICheckinPointRepository checkinPointRepository,
            IPurchaseIntentionRepository purchaseIntentionRepository)
            : base(repository, dataSyncManager)
        {
            // _repository is the base class's Repository property, which received the first
            // repository argument, cast back to the exhibitor interface so exhibitor-specific
            // queries are available.
            _repository = (IExhibitorRepository)Repository;
            _checkinRecordRepository = checkinRecordRepository;
            _attendeeModifyLogRepository = attendeeModifyLogRepository;
            _bventRepository = bventRepository;
            _certificateReceiveRecordRepository = certificateReceiveRecordRepository;
            _attendeeRepository = attendeeRepository;
            _purchaseIntentionRepository = purchaseIntentionRepository;
            _checkinPointRepository = checkinPointRepository;
        }

        /// <summary>
        /// Certificate statistics are queried only when the organization exists, so an unknown id
        /// returns null without a second query.
        /// </summary>
        public async Task<Exhibitor> GetExhibitorByIdAsync(string bventId, string organizationId)
        {
            var exhibitor = await _repository.GetDetailAsync(organizationId);
            if (exhibitor != null)
            {
                // 证件状态统计
                exhibitor.CertificateStatistics = await _attendeeRepository.QueryCertificateStatisticsAsync(organizationId);
            }
            return exhibitor;
        }
        public async Task<PaginatedItemsBody<Exhibitor>> GetPaginatedExhibitorAsync(int pageNo, int pageSize, string mainBventId, AttendeeConditionGroup condition)
        {
            return await _repository.GetExhibitorsByConditionAsync(pageNo, pageSize, mainBventId, condition);
        }
        /// <summary>
        /// Both the event and the check-in point must exist locally, otherwise a domain exception
        /// is thrown before any sync or remote call happens.
        /// </summary>
        public async Task<bool> CancelCheckinAsync(string bventId, CancelOrganizationCheckinRquest request)
        {
            var bvent = await _bventRepository.GetAsync(bventId);
            if (bvent == null)
            {
                throw new OnsiteClientDomainException("获取会议信息失败");
            }
            var checkinPoint = await _checkinPointRepository.GetAsync(request.CheckinPointId);
            if (checkinPoint == null)
            {
                throw new OnsiteClientDomainException("获取签到点信息失败");
            }
            // Delivery sync is paused while pending check-in records and modify logs are pushed,
            // so local changes reach the server before the cancel request; the finally block
            // restarts it only if it had been running, even when a push throws.
            var dataSync = await GetDataSync(bventId, false);
            bool deliveryEnabled = dataSync.DeliveryDataSync.Enabled;
            if (deliveryEnabled)
            {
                dataSync.DeliveryDataSync.Stop();
            }
            try
            {
                await dataSync.DeliveryDataSync.PushCheckinRecordsAsync();
                await dataSync.AttendeeDataSync.PushAttendeeModifyLogsAsync();
            }
            finally
            {
                if (deliveryEnabled)
                {
                    dataSync.DeliveryDataSync.Start();
                }
            }
            // True comes back only if the remote cancel, the local clearing of this organization's
            // records at this check-in point, and the change to UnSignedIn all succeed; any false
            // step returns false without undoing the earlier ones.
            var result = await global::WebApiClient.HttpApi.Resolve<IAttendeeApi>().CancelOrganizationCheckinAsync(request);
            if (result)
            {
                if (await _checkinRecordRepository.ClearOrganizationCheckinRecordsAsync(request.OrganizationId, request.CheckinPointId))
                {
                    return await _repository.ChangExhibitorCheckinStatusAsync(bventId, request.OrganizationId, CheckinStatus.UnSignedIn.Code, null);
                }
            }
            return false;
        }

        /// <summary>
        /// 修改参展证
        /// </summary>
        /// <param name="modifyLogs">修改记录</param>
        public async Task<bool> SaveModifyAsync(List<AttendeeModifyLog> modifyLogs, string clientId)
        {
            // An empty list throws; the event and organization are read from the first log only,
            // and every log is applied to that same organization.
            if (!modifyLogs.Any())
            {
                throw new OnsiteClientDomainException("没有需要修改的数据");
            }
            var bventId = modifyLogs.First().BventId;
            var organizationId = modifyLogs.First().OrganizationId;
            var organization = await _repository.GetDetailAsync(organizationId);
            if (organization == null)
            {
                throw new OnsiteClientDomainException("没有找到需要修改的组织");
            }
            List<AttendeeModifyLog> logs = new List<AttendeeModifyLog>();
            foreach (var log in modifyLogs)
            {
                log.NeedUpload = true;
                // The old value is read from the organization as it stands at this point, so if
                // two logs target the same field, the second one's old value is the first one's
                // new value; a null field becomes an empty string through interpolation.
                log.OldValue = $"{organization.GetExhibitorFieldValue(log.FieldName)}";
                log.FromClientId = clientId;
                // When both texts convert, both are rewritten from the parsed integers, so the
                // comparison below uses the normalised text rather than the raw input.
                if (log.FieldType == "Numeric")
                {
                    int oldValue, value;
                    if (log.OldValue.ConvertToNumerric(out oldValue) && log.Value.ConvertToNumerric(out value))
                    {
                        log.OldValue = $"{oldValue}";
                        log.Value = $"{value}";
                    }
                }
                // Logs whose value did not change are dropped; changed ones update the
                // organization in list order, so a later log for a field overwrites an earlier
                // one.
                if (log.Value != log.OldValue)
                {
                    organization.SetExhibitorFieldValue(log.FieldName, log.Value);
                    logs.Add(log);
                }
            }
            // If no field actually differed, this throws rather than returning false.
            if (!logs.Any())
            {
                throw new OnsiteClientDomainException("没有需要修改的组织数据");
            }
            await _repository.UpdateExhibitorAsync(organization, logs.Select(p => p.FieldName).ToList());
            // The update covers every changed field, but PrintCount changes are not stored as
            // modify logs and so are not queued for upload.
            var logsToSave = logs.Where(p => p.FieldName != "PrintCount").ToList();
            if (logsToSave.Any())
            {
                await _attendeeModifyLogRepository.InsertRangeAsync(logsToSave);
            }
            return true;
        }
        /// <summary>
        /// 批量创建证件领取记录
        /// </summary>
        /// <param name="records"></param>
        /// <returns></returns>
        public async Task<bool> BatchCreateCertificateRecordAsync(string bventId, List<CertificateRecord> records)
        {
            // Only after the remote batch succeeds is each record's certificate set to status "4"
            // locally; the return value is the remote success flag alone.
            var result = await global::WebApiClient.HttpApi.Resolve<IExhibitorApi>().BatchCreateCertificateRecordAsync(bventId, records);
            if (result.IsSuccess)
            {
                var certificateIds = records.Select(x => x.certificateId).ToList();
                await _attendeeRepository.BatchChangeCertificateStatusAsync(certificateIds, "4");
            }
            return result.IsSuccess;
        }
        public async Task<PaginatedItemsBody<CertificateReceiveRecord>> SearchCertificateReceiveRecordAsync(int pageNo, int pageSize, string bventId, string keyWords)
        {
            // With blank keywords attendeeIds stays null; otherwise the matching certificate
            // holders' ids are looked up, and both are passed on with the keywords to the record
            // search.
            List<string> attendeeIds = null;
            if (!string.IsNullOrWhiteSpace(keyWords))
            {
                attendeeIds = await _attendeeRepository.GetCertificateAttendeeIdsByKeywordsAsync(bventId, keyWords);
            }
            return await _certificateReceiveRecordRepository.SearchCertificateReceiveRecordAsync(pageNo, pageSize, bventId, attendeeIds, keyWords);
        }

        public async Task<CertificateReceiveRecord> GetBadgeCollectedInfoAsync(string bventId, string certificateId)
        {
            return await _certificateReceiveRecordRepository.GetRecordByCertificateIdAsync(bventId, certificateId);
        }
        /// <summary>
        /// 获取展会是否已经签到
        /// </summary>
        /// <param name="organizationId"></param>
        /// <returns></returns>
        public async Task<bool> IsSignedInOnlineAysnc(string organizationId)
        {
            // Any exception from the remote call is logged and gives false, so false means either
            // not signed in or status unavailable.
            var IsSignedIn = false;
            try
            {
                var exhibitor = await global::WebApiClient.HttpApi.Resolve<IExhibitorApi>().GetExhibitorCheckInStatusAysnc(organizationId);
                IsSignedIn = (exhibitor != null && exhibitor.CheckInStatus == CheckinStatus.SignedIn.Code) ? true : false;
            }
            catch (Exception ex)
            {
                Infrastructure.Logger.Error(ex);
            }
            return IsSignedIn;
        }

        /// <summary>
        /// 查询展商成员
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="organizationId"></param>
        /// <returns></returns>
        public async Task<List<Attendee>> SearchExhibitorMemberAsync(string bventId, string organizationId)
        {
            // Callers get an empty list when the call throws, but null when the API itself returns
            // null, because result is returned unchanged in that case.
            List<Attendee> result = new List<Attendee>();
            try
            {
                var api = global::WebApiClient.HttpApi.Resolve<IDeliveryProxyApi>();
                var request = new SearchExhibitorMemberRequest() { BventId = bventId, OrgId = organizationId };
                result = await api.SearchExhibitorMemberAsync(request);

                if (result != null && result.Any())
                {
                    return result;
                }
            }
            catch (Exception ex)
            {
                Infrastructure.Logger.Error(ex);
            }
            return result;
        }

    }
}
