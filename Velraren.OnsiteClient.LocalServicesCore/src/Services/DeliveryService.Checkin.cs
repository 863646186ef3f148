/*
 * Implements on-site check-in for attendees and exhibitor organizations, along with record
 * queries, item delivery and statistics, on top of local repositories. It calls the server through
 * IDeliveryProxyApi and IAttendeeApi for online search, delivery and offline group check-in.
 * Searches first match the scanned code exactly, then fall back to the check-in point's search
 * fields. Only a single exact match on a scan that is not search-only is checked in at once.
 * CheckinAttendeeAsync applies registration, range, direction and times rules in that order, then
 * writes a CheckinRecord and the attendee's status. Scan records, check-in records, scan logs and
 * offline records are saved locally with NeedUpload set.
 */
using Velraren.OnsiteClient.AppInfrastructure.Constants;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Entity.Statistics;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.Exceptions;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.LocalServicesCore.Interfaces;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery.OpenApi;
using Velraren.OnsiteClient.Repository.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using WebApiClient;

namespace Velraren.OnsiteClient.LocalServicesCore.Services
{
    /// <summary>
    /// 配送服务：签到、扫码记录、离线扫码、发放物品及其统计
    /// </summary>
    public partial class DeliveryService
    {
        /// <summary>
        /// 搜索签到时最多返回的参会人数
        /// </summary>
        private const int SearchReturnPageSize = 50;

        /// <summary>
        /// Delivery records; in this part it is written only by DeliveryAttendeeItemsAsync, and it
        /// is also handed to the base constructor.
        /// </summary>
        private readonly IDeliveryRecordRepository _repository;
        private readonly IAttendeeRepository _attendeeRepository;
        private readonly IExhibitorRepository _exhibitorRepository;
        private readonly IBventRepository _bventRepository;
        private readonly ICheckinPointRepository _checkinPointRepository;
        private readonly ICheckinRecordRepository _checkinRecordRepository;
        private readonly IScanRecordRepository _scanRecordRepository;
        private readonly IScanLogRepository _scanLogRepository;
        private readonly IOffLineScanRecordRepository _offLineScanRecordRepository;
        private readonly IOffLineScanRecordGroupRepository _offLineScanRecordGroupRepository;
        private readonly ITemperatureMeasurementRecordRepository _temperatureMeasurementRecordRepository;
        /// <summary>
        /// Supplies event statistics. The attended and checked-in counts from it are overwritten
        /// with local check-in counts in the two Get...StatisticsAsync methods.
        /// </summary>
        private readonly IBventStatisticsService _bventStatisticsService;

        /// <summary>
        /// Each dependency is stored as given, and the delivery record repository is also passed to
        /// the base constructor.
        /// </summary>
        public DeliveryService(IDeliveryRecordRepository repository,
            IAttendeeRepository attendeeRepository,
            IExhibitorRepository exhibitorRepository,
            IBventRepository bventRepository,
            ICheckinPointRepository checkinPointRepository,
            ICheckinRecordRepository checkinRecordRepository,
            IScanRecordRepository scanRecordRepository,
            IScanLogRepository scanLogRepository,
            IOffLineScanRecordRepository offLineScanRecordRepository,
            IOffLineScanRecordGroupRepository offLineScanRecordGroupRepository,
            ITemperatureMeasurementRecordRepository temperatureMeasurementRecordRepository,
            IBventStatisticsService bventStatisticsService) : base(repository)
        {
            _repository = repository;
            _attendeeRepository = attendeeRepository;
            _exhibitorRepository = exhibitorRepository;
            _bventRepository = bventRepository;
            _checkinPointRepository = checkinPointRepository;
            _checkinRecordRepository = checkinRecordRepository;
            _scanRecordRepository = scanRecordRepository;
            _scanLogRepository = scanLogRepository;
            _offLineScanRecordRepository = offLineScanRecordRepository;
            _offLineScanRecordGroupRepository = offLineScanRecordGroupRepository;
            _temperatureMeasurementRecordRepository = temperatureMeasurementRecordRepository;
            _bventStatisticsService = bventStatisticsService;
        }

        #region 签到

        /// <summary>
        /// 查询签到：按扫码内容找到参会人，校验签到点规则，写入签到记录
        /// </summary>
        public async Task<SearchCheckinResult> SearchCheckinAsync(ScanRecord scanRecord)
        {
            // Both lookups throw OnsiteClientDomainException when the event or the point is
            // missing. For a master event, attendee data is searched under the merged event id,
            // while scan and check-in records keep the scan's own BventId.
            var bvent = await GetBventAsync(scanRecord.BventId);
            var bventId = bvent.IsMaster ? EventConstant.MergeBventId : scanRecord.BventId;
            var checkinPoint = await GetCheckinPointAsync(scanRecord.CheckinPointId);

            // Organization points never reach the attendee matching below; exhibitors are matched
            // instead.
            if (checkinPoint.Type == CheckinPointTypes.Organization)
            {
                return await SearchOrganizationCheckinAsync(scanRecord, checkinPoint);
            }

            var result = new SearchCheckinResult
            {
                ScanRecord = scanRecord,
                SearchResult = new List<Attendee>()
            };

            // Exact match first, on CheckinCode or RfidCode equal to the scanned text.
            var attendees = await FindAttendeesByCodeAsync(scanRecord, bventId, checkinPoint, "EQ");
            if (attendees.IsEmpty())
            {
                // The server is asked only when the scan is flagged online and the connection
                // monitor reports internet access. A server answer other than NotFound is returned
                // as is, so no local scan record is written on that path. A null answer (failure
                // or exception) or NotFound falls through to the local fuzzy search.
                if (scanRecord.IsOnline && NetConnectionMonitor.Instance.IsConnectedToInternet)
                {
                    var onlineResult = await OnlineAttendeeCheckinAsync(scanRecord, checkinPoint);
                    if (onlineResult != null && onlineResult.CheckinMatchStatus != MatchStatus.NotFound)
                    {
                        return onlineResult;
                    }
                }

                //签到码没有匹配，按签到点的搜索字段模糊查找
                attendees = await FindAttendeesByCodeAsync(scanRecord, bventId, checkinPoint, "LIKE");
                // A fuzzy result is never checked in automatically: even a single hit is
                // FoundMultiple, which leaves the choice to the operator.
                result.CheckinMatchStatus = attendees.IsEmpty() ? MatchStatus.NotFound : MatchStatus.FoundMultiple;
            }
            else
            {
                // Example: one exact match with SearchOnly false gives Success; two matches, or
                // one match with SearchOnly true, give FoundMultiple.
                result.CheckinMatchStatus = attendees.Count > 1 || scanRecord.SearchOnly ? MatchStatus.FoundMultiple : MatchStatus.Success;
            }

            result.SearchResult = attendees;
            scanRecord.MatchStatus = result.CheckinMatchStatus;
            // The scan record is inserted once. A record that arrives with an Id is not inserted
            // again, and its status is saved only on the Success path below.
            if (string.IsNullOrWhiteSpace(scanRecord.Id))
            {
                scanRecord.NeedUpload = true;
                scanRecord.Id = await _scanRecordRepository.InsertAsync(scanRecord);
            }

            // On Success the only attendee is checked in. The final status, which may turn into
            // Repeat or a refusal such as NotAllow, replaces the search status on both the result
            // and the stored scan record.
            if (result.CheckinMatchStatus == MatchStatus.Success)
            {
                var attendee = attendees.First();
                var checkin = await CheckinAttendeeAsync(bvent, bventId, checkinPoint, attendee, scanRecord);
                result.CheckinMatchStatus = checkin.MatchStatus;
                result.CheckinResult = checkin.CheckinRecord;
                scanRecord.MatchStatus = checkin.MatchStatus;
                scanRecord.NeedUpload = true;
                await _scanRecordRepository.UpdateAsync(scanRecord);
            }

            return result;
        }

        /// <summary>
        /// 自助签到（外接屏）：与查询签到相同，找到多条时不签到
        /// </summary>
        public async Task<SearchCheckinResult> SelfHelpSearchCheckinAsync(ScanRecord scanRecord)
        {
            // Forcing SearchOnly to false means a single exact match is always checked in,
            // whatever the caller sent. Both flags are changed on the caller's object.
            scanRecord.SearchOnly = false;
            scanRecord.IsSelfHelpCheckinScreen = true;
            return await SearchCheckinAsync(scanRecord);
        }

        /// <summary>
        /// 单人签到：在查询结果中选定参会人后签到
        /// </summary>
        public async Task<CheckinResult> SingleCheckinAsync(string mainBventId, SingleCheckinCommand command)
        {
            // Throws when the event, the check-in point or the attendee is missing. An
            // OrganizationId on the command switches to exhibitor check-in before any attendee
            // lookup.
            var bvent = await GetBventAsync(mainBventId);
            var bventId = bvent.IsMaster ? EventConstant.MergeBventId : mainBventId;
            var checkinPoint = await GetCheckinPointAsync(command.CheckinPointId);

            if (!string.IsNullOrWhiteSpace(command.OrganizationId))
            {
                return await SingleOrganizationCheckinAsync(mainBventId, checkinPoint, command);
            }

            var attendee = await _attendeeRepository.GetAttendeeByIdAsync(bventId, command.AttendeeId);
            if (attendee == null)
            {
                throw new OnsiteClientDomainException("获取参会人信息失败");
            }

            // The scan record from the earlier search is reused when its id is given and found.
            // Otherwise a new one is stored, using the attendee's check-in code as the scan code.
            var scanRecord = await GetOrCreateScanRecordAsync(mainBventId, command, attendee.CheckinCode);

            // The check-in outcome is written back to the scan record and saved. Refusals leave
            // CheckinRecord null in the returned result.
            var result = await CheckinAttendeeAsync(bvent, bventId, checkinPoint, attendee, scanRecord);
            scanRecord.MatchStatus = result.MatchStatus;
            scanRecord.NeedUpload = true;
            await _scanRecordRepository.UpdateAsync(scanRecord);

            return new CheckinResult
            {
                ScanRecord = scanRecord,
                Attendee = attendee,
                CheckinRecord = result.CheckinRecord
            };
        }

        /// <summary>
        /// 按签到点规则校验并签到，通过时写入签到记录并修改参会人签到状态
        /// </summary>
        private async Task<(string MatchStatus, CheckinRecord CheckinRecord)> CheckinAttendeeAsync(Bvent bvent, string bventId,
            CheckinPoint checkinPoint, Attendee attendee, ScanRecord scanRecord)
        {
            // A blank direction counts as a sign-in.
            var direction = string.IsNullOrWhiteSpace(scanRecord.Direction) ? CheckinDirections.In : scanRecord.Direction;

            //报名状态（与 CanCheckin 的判断相同）
            var regStatus = RegStatusOf(attendee);
            // A non-null reason ends the check-in before any record is read or written.
            if (regStatus != null)
            {
                return (regStatus, null);
            }

            //签到范围
            var rangeBventId = string.IsNullOrWhiteSpace(checkinPoint.BindBventId) ? bventId : checkinPoint.BindBventId;
            // The range comes from the point's bound event when one is set, otherwise from the
            // given event id, which may be the merged one. An attendee outside the returned ids,
            // or a null list, gets NotAllow.
            var canCheckinIds = await GetCanCheckInAttendeeIdsAsync(rangeBventId, scanRecord.BventId, null, checkinPoint);
            if (canCheckinIds == null || !canCheckinIds.Contains(attendee.AttendeeId))
            {
                return (MatchStatus.NotAllow, null);
            }

            //进出方向：签入后需签出方可再签入
            if (checkinPoint.CheckDirection)
            {
                //进出交替，签入次数多于签出次数即在场
                var ins = await _checkinRecordRepository.GetAttendeeCheckinTimesAsync(scanRecord.BventId, attendee.AttendeeId, checkinPoint.Id, CheckinDirections.In);
                var outs = await _checkinRecordRepository.GetAttendeeCheckinTimesAsync(scanRecord.BventId, attendee.AttendeeId, checkinPoint.Id, CheckinDirections.Out);
                // Example: 2 ins and 1 out give lastDirection In, so another In is CheckInLimit.
                // With no records at all lastDirection is Out, so a first Out is CheckOutLimit and
                // a first In passes.
                var lastDirection = ins > outs ? CheckinDirections.In : CheckinDirections.Out;
                if (lastDirection == direction)
                {
                    return (direction == CheckinDirections.In ? MatchStatus.CheckInLimit : MatchStatus.CheckOutLimit, null);
                }
            }

            //签到次数
            var times = await _checkinRecordRepository.GetAttendeeCheckinTimesAsync(scanRecord.BventId, attendee.AttendeeId,
                checkinPoint.Id, checkinPoint.CheckDirection ? direction : "");
            // The count covers only the requested direction when the point tracks direction;
            // otherwise an empty direction is passed. With UseCheckinTimes and CheckinTimes 2, a
            // third check-in (times already 2) gets ExceededTimes. Without UseCheckinTimes there
            // is no limit.
            if (checkinPoint.UseCheckinTimes && times >= checkinPoint.CheckinTimes)
            {
                return (MatchStatus.ExceededTimes, null);
            }

            //报到点：在任一报到点报到过即为重复报到
            var isRepeat = checkinPoint.Type == CheckinPointTypes.Register
                ? await _checkinRecordRepository.GetAttendeeRegisterCheckinTimesAsync(scanRecord.BventId, attendee.AttendeeId) > 0
                : times > 0;

            // A repeat is not refused: it still writes a record and returns Repeat.
            var checkinTime = DateTime.Now;
            // A name and phone entered at the scan override the attendee's own. ScanRecordId links
            // to the scan record, which every caller has stored before reaching this point.
            var record = new CheckinRecord
            {
                BventId = scanRecord.BventId,
                AttendeeId = attendee.AttendeeId,
                AttendeeTypeId = attendee.AttendeeTypeId,
                AttendeeRole = attendee.AttendeeRole,
                OrganizationId = attendee.AttendeeOrganizationId,
                CheckinObjectType = "Attendee",
                CheckinName = string.IsNullOrWhiteSpace(scanRecord.CheckinName) ? attendee.FullName : scanRecord.CheckinName,
                CheckinPhone = string.IsNullOrWhiteSpace(scanRecord.CheckinPhone) ? attendee.Mobile : scanRecord.CheckinPhone,
                CheckinPointId = checkinPoint.Id,
                CheckinPointType = checkinPoint.Type,
                BindBventId = checkinPoint.BindBventId,
                InputCode = scanRecord.ScanCode,
                CheckinCode = attendee.CheckinCode,
                TicketId = attendee.TicketId,
                Direction = direction,
                FromType = scanRecord.FromType,
                InputType = scanRecord.InputType,
                DeviceId = scanRecord.DeviceId,
                DeviceName = scanRecord.DeviceName,
                CheckinTime = checkinTime,
                IsRepeat = isRepeat,
                ScanRecordId = scanRecord.Id,
                ClerkName = scanRecord.ClerkName,
                ClerkMobile = scanRecord.ClerkMobile,
                ClerkCompany = scanRecord.ClerkCompany,
                NeedUpload = true
            };
            record.Id = await _checkinRecordRepository.InsertAsync(record);

            //签到状态写回参会人（主会合并数据同步修改）
            var bventIds = new List<string> { attendee.BventId };
            // Example: an attendee of a master event who is stored under its own event id has the
            // status written twice, once there and once under the merged id. An attendee already
            // stored under the merged id is written once.
            if (bvent.IsMaster && attendee.BventId != EventConstant.MergeBventId)
            {
                bventIds.Add(EventConstant.MergeBventId);
            }
            foreach (var id in bventIds)
            {
                // Access points set the attend status to Attended; every other point type sets the
                // check-in status to SignedIn.
                if (checkinPoint.Type == CheckinPointTypes.Access)
                {
                    await _attendeeRepository.ChangeAttendStatusAsync(scanRecord.BventId, id, attendee.AttendeeId, AttendStatus.Attended.Code);
                }
                else
                {
                    await _attendeeRepository.ChangeAttendeeCheckinStatusAsync(scanRecord.BventId, id, attendee.AttendeeId, CheckinStatus.SignedIn.Code);
                }
            }
            // The returned attendee object is updated only for non-Access points, and an existing
            // CheckinTime is kept, so it still shows the first check-in.
            if (checkinPoint.Type != CheckinPointTypes.Access)
            {
                attendee.CheckinStatus = CheckinStatus.SignedIn.Code;
                attendee.CheckinTime = attendee.CheckinTime ?? checkinTime;
            }

            return (record.IsRepeat ? MatchStatus.Repeat : MatchStatus.Success, record);
        }

        /// <summary>
        /// 组织签到点的查询签到：按签到码或联系人手机找到参展单位，找不到时按关键词搜索
        /// </summary>
        private async Task<SearchCheckinResult> SearchOrganizationCheckinAsync(ScanRecord scanRecord, CheckinPoint checkinPoint)
        {
            // Exhibitors are matched under the scan's own event id, with no merged-id
            // substitution, and a null answer becomes an empty list. Exactly one match with
            // SearchOnly false gives Success; two or more give FoundMultiple.
            var exhibitors = await _exhibitorRepository.ScanCheckinAsync(scanRecord.BventId, scanRecord.ScanCode) ?? new List<Exhibitor>();
            var result = new SearchCheckinResult
            {
                ScanRecord = scanRecord,
                SearchResult = new List<Attendee>(),
                CheckinMatchStatus = exhibitors.Count == 1 && !scanRecord.SearchOnly ? MatchStatus.Success : MatchStatus.FoundMultiple
            };
            // The keyword search runs only when the code matches nothing. It returns up to
            // SearchReturnPageSize exhibitors, which are reported as FoundMultiple or NotFound and
            // are never checked in.
            if (!exhibitors.Any())
            {
                var page = await _exhibitorRepository.SearchExhibitorByKeywordsAsync(1, SearchReturnPageSize, scanRecord.BventId, scanRecord.ScanCode);
                exhibitors = page?.List?.ToList() ?? new List<Exhibitor>();
                result.CheckinMatchStatus = exhibitors.Any() ? MatchStatus.FoundMultiple : MatchStatus.NotFound;
            }
            result.SearchResultOfOrganization = exhibitors;

            scanRecord.MatchStatus = result.CheckinMatchStatus;
            // As with attendees, a scan record that already has an Id is not inserted again.
            if (string.IsNullOrWhiteSpace(scanRecord.Id))
            {
                scanRecord.NeedUpload = true;
                scanRecord.Id = await _scanRecordRepository.InsertAsync(scanRecord);
            }

            if (result.CheckinMatchStatus == MatchStatus.Success)
            {
                // Only the first exhibitor is used, and on this path there is exactly one.
                var checkin = await CheckinOrganizationAsync(checkinPoint, exhibitors.First(), scanRecord);
                result.CheckinMatchStatus = checkin.MatchStatus;
                result.CheckinResult = checkin.CheckinRecord;
                scanRecord.MatchStatus = checkin.MatchStatus;
                scanRecord.NeedUpload = true;
                await _scanRecordRepository.UpdateAsync(scanRecord);
            }
            return result;
        }

        /// <summary>
        /// 组织单独签到：在查询结果中选定参展单位后签到
        /// </summary>
        private async Task<CheckinResult> SingleOrganizationCheckinAsync(string mainBventId, CheckinPoint checkinPoint, SingleCheckinCommand command)
        {
            // The exhibitor is loaded by id alone, and a missing one throws. The event and point
            // lookups in SingleCheckinAsync have already passed by then.
            var exhibitor = await _exhibitorRepository.GetDetailByIdAsync(command.OrganizationId);
            if (exhibitor == null)
            {
                throw new OnsiteClientDomainException("获取组织信息失败");
            }

            // The exhibitor's check-in code is used as the scan code when a new scan record has to
            // be created.
            var scanRecord = await GetOrCreateScanRecordAsync(mainBventId, command, exhibitor.CheckinCode);
            var result = await CheckinOrganizationAsync(checkinPoint, exhibitor, scanRecord);
            scanRecord.MatchStatus = result.MatchStatus;
            scanRecord.NeedUpload = true;
            await _scanRecordRepository.UpdateAsync(scanRecord);

            return new CheckinResult
            {
                ScanRecord = scanRecord,
                Exhibitor = exhibitor,
                CheckinRecord = result.CheckinRecord
            };
        }

        /// <summary>
        /// 参展单位签到：报名成功才可签到，已签到的记为重复；写入签到记录并修改单位签到状态
        /// </summary>
        private async Task<(string MatchStatus, CheckinRecord CheckinRecord)> CheckinOrganizationAsync(CheckinPoint checkinPoint, Exhibitor exhibitor,
            ScanRecord scanRecord)
        {
            // Unlike attendees, organizations face no range, direction or times rules; only
            // Registered status is required.
            if (exhibitor.Status != RegStatus.Registered.Code)
            {
                return (MatchStatus.OrgNotRegistered, null);
            }

            var checkinTime = DateTime.Now;
            // IsRepeat is read from the exhibitor's status before this check-in changes it, so the
            // first check-in is Success and later ones are Repeat.
            var record = new CheckinRecord
            {
                BventId = scanRecord.BventId,
                OrganizationId = exhibitor.Id,
                AttendeeOrganizationTypeId = exhibitor.AttendeeOrganizationTypeId,
                AttendeeTypeId = exhibitor.AttendeeTypeId,
                CheckinObjectType = "Organization",
                CheckinName = scanRecord.CheckinName,
                CheckinPhone = scanRecord.CheckinPhone,
                CheckinPointId = checkinPoint.Id,
                CheckinPointType = checkinPoint.Type,
                BindBventId = checkinPoint.BindBventId,
                InputCode = scanRecord.ScanCode,
                CheckinCode = exhibitor.CheckinCode,
                Direction = string.IsNullOrWhiteSpace(scanRecord.Direction) ? CheckinDirections.In : scanRecord.Direction,
                FromType = scanRecord.FromType,
                InputType = scanRecord.InputType,
                DeviceId = scanRecord.DeviceId,
                DeviceName = scanRecord.DeviceName,
                CheckinTime = checkinTime,
                IsRepeat = exhibitor.CheckinStatus == CheckinStatus.SignedIn.Code,
                ScanRecordId = scanRecord.Id,
                ClerkName = scanRecord.ClerkName,
                ClerkMobile = scanRecord.ClerkMobile,
                ClerkCompany = scanRecord.ClerkCompany,
                NeedUpload = true
            };
            record.Id = await _checkinRecordRepository.InsertAsync(record);
            // The status, the time and the scan's contact name and phone are written to the
            // exhibitor after the record is inserted; the in-memory exhibitor gets only the
            // status.
            await _exhibitorRepository.ChangExhibitorCheckinStatusAsync(scanRecord.BventId, exhibitor.Id, CheckinStatus.SignedIn.Code, checkinTime,
                scanRecord.CheckinName, scanRecord.CheckinPhone);
            exhibitor.CheckinStatus = CheckinStatus.SignedIn.Code;

            return (record.IsRepeat ? MatchStatus.Repeat : MatchStatus.Success, record);
        }

        /// <summary>
        /// 单独签到所用的扫码记录：查询时已记下的，或为这次签到新建的
        /// </summary>
        private async Task<ScanRecord> GetOrCreateScanRecordAsync(string mainBventId, SingleCheckinCommand command, string scanCode)
        {
            ScanRecord scanRecord = null;
            // A ScanRecordId that is given but not found is treated like no id, and a new record
            // is created.
            if (!string.IsNullOrWhiteSpace(command.ScanRecordId))
            {
                scanRecord = await _scanRecordRepository.GetAsync(command.ScanRecordId);
            }
            if (scanRecord == null)
            {
                // New records get FromType "pc" and the current time, and they are inserted
                // immediately so check-in records can reference their Id.
                scanRecord = new ScanRecord
                {
                    BventId = mainBventId,
                    CheckinPointId = command.CheckinPointId,
                    Direction = command.Direction,
                    InputType = command.InputType,
                    FromType = "pc",
                    DeviceId = command.DeviceId,
                    DeviceName = command.DeviceName,
                    ScanCode = scanCode,
                    ScanTime = DateTime.Now,
                    ClerkName = command.ClerkName,
                    ClerkMobile = command.ClerkMobole,
                    ClerkCompany = command.ClerkCompany,
                    NeedUpload = true
                };
                scanRecord.Id = await _scanRecordRepository.InsertAsync(scanRecord);
            }
            // Name and phone are always taken from the command, even on a reused record. They are
            // persisted by the caller's UpdateAsync, not here.
            scanRecord.CheckinName = command.CheckinName;
            scanRecord.CheckinPhone = command.CheckinPhone;
            return scanRecord;
        }

        /// <summary>
        /// 未报名成功的参会人不能签到的原因；报名成功时为 null
        /// </summary>
        private static string RegStatusOf(Attendee attendee)
        {
            // The order of checks matters. A cancelled attendee reports Cancelled whatever its
            // audit or payment state, and audit states are reported before payment. Example:
            // status not Registered, an audit status none of the four checked, and PayStatus Paid
            // gives Unregistered.
            if (attendee.Status == RegStatus.Registered.Code)
            {
                return null;
            }
            if (attendee.Status == RegStatus.Cancelled.Code)
            {
                return MatchStatus.Cancelled;
            }
            if (attendee.AuditStatus == AuditStatus.UnApproved.Code || attendee.AuditStatus == AuditStatus.PendingApproval.Code)
            {
                return MatchStatus.PendingApproval;
            }
            if (attendee.AuditStatus == AuditStatus.NeedEditInfo.Code)
            {
                return MatchStatus.NeedEditInfo;
            }
            if (attendee.AuditStatus == AuditStatus.Denied.Code)
            {
                return MatchStatus.Denied;
            }
            if (attendee.PayStatus != PayStatus.Paid.Code)
            {
                return MatchStatus.OrderUnpaid;
            }
            return MatchStatus.Unregistered;
        }

        /// <summary>
        /// 按扫码内容查找参会人：EQ 为签到码/RFID 精确匹配，LIKE 为签到点的搜索字段模糊匹配
        /// </summary>
        private async Task<List<Attendee>> FindAttendeesByCodeAsync(ScanRecord scanRecord, string bventId, CheckinPoint checkinPoint, string operatorType)
        {
            List<BventField> fields;
            // Any operatorType other than "EQ" takes the fuzzy branch.
            if (operatorType == "EQ")
            {
                fields = new List<BventField>
                {
                    new BventField { FieldName = "CheckinCode", FieldType = "Textbox" },
                    new BventField { FieldName = "RfidCode", FieldType = "Textbox" }
                };
            }
            else
            {
                // Fuzzy fields are the point's Search fields, excluding names that start with
                // "exhibition_". When there are none, nothing is searched and an empty list is
                // returned.
                fields = checkinPoint.FieldSettings?.Where(f => f.UseType == FieldUseType.Search && !f.FieldName.StartsWith("exhibition_"))
                    .Select(f => new BventField { FieldName = f.FieldName, FieldType = "Textbox" }).ToList();
                if (fields.IsEmpty())
                {
                    return new List<Attendee>();
                }
                //全名需要同时搜索拼音字段
                if (fields.Any(p => p.FieldName == "FullName"))
                {
                    fields.Add(new BventField { FieldName = "FullNamePY", FieldType = "Textbox" });
                }
            }

            // All fields are joined with OR, so a hit on any one field counts. Results are capped
            // at SearchReturnPageSize and de-duplicated by CleanAttendee.
            var condition = fields.TransfCondition(scanRecord.ScanCode, "OR", operatorType);
            var page = await _attendeeRepository.GetAttendeesByConditionAsync(1, SearchReturnPageSize, scanRecord.BventId, bventId, condition);
            return page == null || page.RecordCount <= 0 ? new List<Attendee>() : CleanAttendee(page.List);
        }

        /// <summary>
        /// 去掉同一参会人的重复数据（主会合并数据与分会数据）
        /// </summary>
        private List<Attendee> CleanAttendee(IEnumerable<Attendee> attendees)
        {
            // Drops nulls and keeps the first row for each AttendeeId, in input order; a null
            // input gives an empty list. Example: rows a (branch), a (merged), b yield a (branch),
            // b.
            return attendees?.Where(p => p != null).GroupBy(p => p.AttendeeId).Select(g => g.First()).ToList() ?? new List<Attendee>();
        }

        /// <summary>
        /// 在线签到：本地没有数据时由服务端查询签到
        /// </summary>
        private async Task<SearchCheckinResult> OnlineAttendeeCheckinAsync(ScanRecord scanRecord, CheckinPoint checkinPoint)
        {
            try
            {
                // Any exception, including a network error, is logged and turned into null, so
                // callers fall back to local data.
                var result = await HttpApi.Resolve<IDeliveryProxyApi>().SearchCheckinAsync(new SearchCheckinRequest
                {
                    BventId = scanRecord.BventId,
                    CheckinPointId = checkinPoint.Id,
                    ScanCode = scanRecord.ScanCode,
                    Direction = scanRecord.Direction,
                    InputType = scanRecord.InputType,
                    FromType = scanRecord.FromType,
                    DeviceId = scanRecord.DeviceId,
                    DeviceName = scanRecord.DeviceName,
                    ClerkName = scanRecord.ClerkName,
                    ClerkMobile = scanRecord.ClerkMobile,
                    ClerkCompany = scanRecord.ClerkCompany,
                    SearchOnly = scanRecord.SearchOnly
                });
                // Only a returned CheckinResult is stored locally; an answer without one leaves
                // local records unchanged.
                if (result != null && result.CheckinResult != null)
                {
                    //服务端已签到，记录无需再上传
                    result.CheckinResult.NeedUpload = false;
                    await _checkinRecordRepository.BatchSaveCheckinRecordsAsync(new List<CheckinRecord> { result.CheckinResult });
                }
                return result;
            }
            catch (Exception e)
            {
                Logger.Error<DeliveryService>(nameof(OnlineAttendeeCheckinAsync), e);
                return null;
            }
        }

        /// <summary>
        /// 签到范围为【查本】时，按签到点的对象字段条件得到可签到的参会人
        /// </summary>
        private async Task<List<string>> GetCanCheckInAttendeeIdsForSelfAsync(string bventId, CheckinPoint checkinPoint)
        {
            // Only settings with both a field name and a value count. With none, an empty list is
            // returned, so no attendee is in range.
            var settings = checkinPoint.ObjFieldSetting?.Where(p => !p.FieldName.IsNullOrWhiteSpace() && !p.FieldValue.IsNullOrWhiteSpace()).ToList();
            if (settings.IsEmpty())
            {
                return new List<string>();
            }

            // Settings that share a GroupName form one condition, combined with OR only if the
            // first setting's GroupInAction is "OR", otherwise with AND. The groups are combined
            // the same way using the first setting's GroupAction. Example: AttendeeTypeId "t1,t2"
            // and Company "X" in one OR group give AttendeeTypeId IN "t1,t2" OR Company EQ "X".
            var groups = settings.GroupBy(p => p.GroupName).Select(g => new AttendeeCondition
            {
                GroupOperator = g.First().GroupInAction == "OR" ? "OR" : "AND",
                FieldConditions = g.Select(p => new AttendeeFieldCondition
                {
                    FieldName = p.FieldName,
                    FieldType = "Textbox",
                    FieldValue = p.FieldName == "TicketId" ? TicketIdsOf(p.FieldValue) : p.FieldValue,
                    Operator = p.FieldValue.Contains(",") ? "IN" : "EQ"
                }).ToList()
            }).ToList();
            var condition = new AttendeeConditionGroup
            {
                GroupOperator = settings.First().GroupAction == "OR" ? "OR" : "AND",
                Conditions = groups
            };

            // A page size of int.MaxValue fetches every match in one page. The point's own BventId
            // is passed along with the range id, and the resulting ids are de-duplicated.
            var page = await _attendeeRepository.GetAttendeesByConditionAsync(1, int.MaxValue, checkinPoint.BventId, bventId, condition);
            return page?.List?.Select(p => p.AttendeeId).Distinct().ToList() ?? new List<string>();
        }

        /// <summary>
        /// Splits a comma list and drops empty pieces, so "a,,b" gives two pieces. It keeps each
        /// non-blank ticket id that CheckinInputHelper.AnalyzeTicketIdWithCode extracts and joins
        /// them with commas again; if none survive, the result is an empty string.
        /// </summary>
        private static string TicketIdsOf(string fieldValue)
        {
            var ticketIds = new List<string>();
            foreach (var value in fieldValue.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                CheckinInputHelper.AnalyzeTicketIdWithCode(value, out var ticketId, out _);
                if (!string.IsNullOrWhiteSpace(ticketId))
                {
                    ticketIds.Add(ticketId);
                }
            }
            return string.Join(",", ticketIds);
        }

        /// <summary>
        /// Throws OnsiteClientDomainException instead of returning null, so callers use the event
        /// without a null check.
        /// </summary>
        private async Task<Bvent> GetBventAsync(string bventId)
        {
            var bvent = await _bventRepository.GetAsync(bventId);
            if (bvent == null)
            {
                throw new OnsiteClientDomainException("获取会议信息失败");
            }
            return bvent;
        }

        /// <summary>
        /// A missing point throws rather than returning null, which stops every public caller
        /// before it writes anything.
        /// </summary>
        private async Task<CheckinPoint> GetCheckinPointAsync(string checkinPointId)
        {
            var checkinPoint = await _checkinPointRepository.GetDetailAsync(checkinPointId);
            if (checkinPoint == null)
            {
                throw new OnsiteClientDomainException("无效的签到点信息");
            }
            return checkinPoint;
        }

        /// <summary>
        /// 创建扫码日志
        /// </summary>
        public async Task<string> CreateScanLogAsync(string bventId, SearchCheckinResult checkinResult)
        {
            // A missing result or scan record writes nothing and returns an empty string.
            var scanRecord = checkinResult?.ScanRecord;
            if (scanRecord == null)
            {
                return "";
            }
            var checkinPoint = await _checkinPointRepository.GetAsync(scanRecord.CheckinPointId);
            // An attendee is attached only when the search produced exactly one. The point is
            // loaded with GetAsync and may be null, which leaves its name and type empty in the
            // log.
            var attendee = checkinResult.SearchResult?.Count == 1 ? checkinResult.SearchResult[0] : null;
            var scanLog = new ScanLog
            {
                BventId = bventId,
                CheckinPointId = scanRecord.CheckinPointId,
                CheckinPointName = checkinPoint?.Name,
                CheckinPointType = checkinPoint?.Type,
                ScanMode = scanRecord.InputType,
                ScanCode = scanRecord.ScanCode,
                Direction = scanRecord.Direction,
                DeviceId = scanRecord.DeviceId,
                DeviceName = scanRecord.DeviceName,
                ScanTime = scanRecord.ScanTime,
                FromType = scanRecord.FromType,
                MatchStatus = checkinResult.CheckinMatchStatus,
                AttendeeId = attendee?.AttendeeId,
                FullName = attendee?.FullName,
                AttendeeAvatar = attendee?.Avatar,
                NeedUpload = true
            };
            // Returns the id produced by the insert.
            return await _scanLogRepository.InsertAsync(scanLog);
        }

        /// <summary>
        /// 离线签到（界面只在开启离线扫码签到的签到点调用）：只记下扫码内容，待联网后上传由服务端签到
        /// </summary>
        public async Task<SearchCheckinResult> OffLineCheckInAsync(OffLineScanRecord record)
        {
            // Nothing is matched locally. The record is stored and Success is reported at once,
            // whatever the code turns out to be.
            record.NeedUpload = true;
            await _offLineScanRecordRepository.InsertAsync(record);
            // The returned scan record mirrors the offline record, mapping DeviceCode to DeviceId
            // and reading Id from the record after the insert.
            return new SearchCheckinResult
            {
                CheckinMatchStatus = MatchStatus.Success,
                SearchResult = new List<Attendee>(),
                ScanRecord = new ScanRecord
                {
                    Id = record.Id,
                    BventId = record.BventId,
                    CheckinPointId = record.CheckinPointId,
                    ScanCode = record.ScanCode,
                    ScanTime = record.ScanTime,
                    Direction = record.Direction,
                    DeviceId = record.DeviceCode,
                    DeviceName = record.DeviceName,
                    FromType = record.FromType,
                    MatchStatus = MatchStatus.Success
                }
            };
        }

        #endregion

        #region 快速签到查询

        /// <summary>
        /// 快速签到 - 只查询本地参会人，不签到
        /// </summary>
        public async Task<SearchCheckinResult> CheckinQuickSearchAsync(ScanRecord scanRecord)
        {
            // Unlike SearchCheckinAsync, organization points are not routed separately, no scan
            // record is stored and no one is checked in.
            var bvent = await GetBventAsync(scanRecord.BventId);
            var bventId = bvent.IsMaster ? EventConstant.MergeBventId : scanRecord.BventId;
            var checkinPoint = await GetCheckinPointAsync(scanRecord.CheckinPointId);

            var attendees = await FindAttendeesByCodeAsync(scanRecord, bventId, checkinPoint, "EQ");
            if (attendees.IsEmpty())
            {
                attendees = await FindAttendeesByCodeAsync(scanRecord, bventId, checkinPoint, "LIKE");
            }
            // Even a single exact match reports FoundMultiple, so the caller always makes the
            // choice.
            return new SearchCheckinResult
            {
                ScanRecord = scanRecord,
                SearchResult = attendees,
                CheckinMatchStatus = attendees.IsEmpty() ? MatchStatus.NotFound : MatchStatus.FoundMultiple
            };
        }

        /// <summary>
        /// 快速签到 - 本地没有时查询服务端
        /// </summary>
        public async Task<SearchCheckinResult> CheckinQuickSearchOnlineAsync(ScanRecord scanRecord)
        {
            var result = await CheckinQuickSearchAsync(scanRecord);
            // The server is asked only when nothing was found locally and the monitor reports
            // internet access.
            if (result.CheckinMatchStatus != MatchStatus.NotFound || !NetConnectionMonitor.Instance.IsConnectedToInternet)
            {
                return result;
            }
            var checkinPoint = await GetCheckinPointAsync(scanRecord.CheckinPointId);
            // SearchOnly is set on the caller's scan record before the server call, so the request
            // is a search. A null online answer falls back to the local NotFound result.
            scanRecord.SearchOnly = true;
            return await OnlineAttendeeCheckinAsync(scanRecord, checkinPoint) ?? result;
        }

        #endregion

        #region 发放物品

        public async Task<List<AttendeeSkuItemModel>> GetAttendeeSkuItemsAsync(string bventId, string attendeeId)
        {
            return await HttpApi.Resolve<IDeliveryProxyApi>().GetAttendeeSkuItemsAsync(bventId, attendeeId);
        }

        public async Task<DeliveryRecord> DeliveryAttendeeItemsAsync(DeliveryAttendeeItemsCommand command)
        {
            // The server carries out the delivery. A returned record is also saved locally, and a
            // null one is returned as is.
            var record = await HttpApi.Resolve<IDeliveryProxyApi>().DeliveryAttendeeItemsAsync(command);
            if (record != null)
            {
                await _repository.BatchSaveAsync(new List<DeliveryRecord> { record });
            }
            return record;
        }

        public async Task<List<DeliveryRecord>> GetDeliveryRecordsAsync(string bventId, string attendeeId)
        {
            return await HttpApi.Resolve<IDeliveryProxyApi>().GetDeliveryRecordsAsync(bventId, attendeeId);
        }

        public async Task<PaginatedItemsBody<DeliveryRecordQueryResult>> SearchDeliveryRecordsAsync(string mainBventId, int pageNo, int pageSize,
            string keyWords, DeliveryRecordQuery query)
        {
            // Paging and the query run on the server. keyWords is not sent, and a null query
            // becomes an empty DeliveryRecordQuery.
            var page = await HttpApi.Resolve<IDeliveryProxyApi>().SearchDeliveryRecordsAsync(mainBventId, pageNo, pageSize, query ?? new DeliveryRecordQuery());
            var records = page?.List?.ToList() ?? new List<DeliveryRecord>();
            var attendeeIds = records.Select(p => p.AttendeeId).Where(p => !string.IsNullOrWhiteSpace(p)).Distinct().ToList();
            // Attendees and points are loaded once for the page and matched in memory by id.
            // Records without a matching local attendee or point leave those columns null.
            var attendees = attendeeIds.Any() ? await _attendeeRepository.GetAttendeesByIdsAsync(mainBventId, "", attendeeIds) : null;
            var points = await _checkinPointRepository.GetCheckinPointsAsync(mainBventId, "All");

            var list = records.Select(p =>
            {
                var attendee = attendees?.FirstOrDefault(a => a.AttendeeId == p.AttendeeId);
                return new DeliveryRecordQueryResult
                {
                    Id = p.Id,
                    BventId = p.BventId,
                    AttendeeId = p.AttendeeId,
                    DeliveryMode = p.DeliveryMode,
                    DeviceId = p.DeviceId,
                    CheckinPointId = p.CheckinPointId,
                    CheckinCode = p.CheckinCode,
                    Details = p.Details,
                    LatestUpdatedDate = p.LatestUpdatedDate,
                    CheckinPointTitle = points?.FirstOrDefault(c => c.Id == p.CheckinPointId)?.Name,
                    AttendeeFullName = attendee?.FullName,
                    AttendeeMobile = attendee?.Mobile,
                    AttendeeCompany = attendee?.Company,
                    AttendeeEmail = attendee?.Email
                };
            }).ToList();

            //关键词：身份码、姓名、手机
            if (!string.IsNullOrWhiteSpace(keyWords))
            {
                // The keyword filter runs on this page's rows only, so the list can be shorter
                // than pageSize while the total stays the server's TotalCount.
                list = list.Where(p => new[] { p.CheckinCode, p.AttendeeFullName, p.AttendeeMobile }
                    .Any(v => v != null && v.Contains(keyWords))).ToList();
            }
            return new PaginatedItemsBody<DeliveryRecordQueryResult>(pageNo, pageSize, page?.TotalCount ?? 0, list);
        }

        #endregion

        #region 记录查询

        public async Task<PaginatedItemsBody<CheckinRecordQueryResult>> SearchCheckinRecordAsync(int pageNo, int pageSize, string mainBventId,
            CheckinRecordQuery query)
        {
            return await _checkinRecordRepository.SearchCheckinRecordAsync(pageNo, pageSize, mainBventId, query);
        }

        public async Task<int> GetNeedUploadCheckinRecordCountAsync(string bventId)
        {
            return await _checkinRecordRepository.GetNeedUploadEntitiesCountAsync(bventId);
        }

        public async Task<List<CheckinRecord>> GetCheckinRecordByAttendeeIdAsync(string attendeeId, string direction, string checkinPointId)
        {
            return await _checkinRecordRepository.GetCheckinRecordByAttendeeIdAsync(attendeeId, direction, checkinPointId);
        }

        public async Task<List<AttendeeCheckinTime>> GetAttendeeCheckinTimeAsync(List<string> attendeeIds)
        {
            return await _checkinRecordRepository.GetAttendeeCheckinTimeAsync(attendeeIds);
        }

        public async Task<PaginatedItemsBody<TemperatureRecordQueryResult>> SearchTemperatureRecordAsync(int pageNo, int pageSize, string mainBventId,
            TemperatureRecordQuery query)
        {
            return await _temperatureMeasurementRecordRepository.SearchTemperatureRecordAsync(pageNo, pageSize, mainBventId, query);
        }

        public async Task<PaginatedItemsBody<ScanLog>> SearchScanLogAsync(int pageNo, int pageSize, string mainBventId, ScanLogQuery query)
        {
            return await _scanLogRepository.SearchScanLogAsync(pageNo, pageSize, mainBventId, query);
        }

        /// <summary>
        /// 签到点已签到（或未签到）的参会人，带首次签到时间
        /// </summary>
        public async Task<PaginatedItemsBody<AttendeeWithCheckinTimeViewModel>> GetSignedAttendeesAsync(CheckinPointAttendeeQuery query)
        {
            // Records without an AttendeeId, such as organization check-ins, are dropped.
            var records = await _checkinRecordRepository.GetSignedAttendeesAsync(query.CheckinPointId) ?? new List<CheckinRecord>();
            records = records.Where(p => !string.IsNullOrWhiteSpace(p.AttendeeId)).ToList();

            List<string> attendeeIds;
            // Signed mode lists the attendees that have records, and the type filter is applied
            // after loading them.
            if (query.IsSignedIn)
            {
                attendeeIds = records.Select(p => p.AttendeeId).ToList();
            }
            else
            {
                var bvent = await GetBventAsync(query.MainBventId);
                var checkinPoint = await GetCheckinPointAsync(query.CheckinPointId);
                // The range event is the point's bound event if set, otherwise the merged id for a
                // master event, otherwise the main event. Unsigned ids are the can-check-in ids
                // minus the signed ones, with the types passed to GetCanCheckInAttendeeIdsAsync.
                var bventId = !string.IsNullOrWhiteSpace(checkinPoint.BindBventId) ? checkinPoint.BindBventId
                    : bvent.IsMaster ? EventConstant.MergeBventId : query.MainBventId;
                var signedIds = new HashSet<string>(records.Select(p => p.AttendeeId));
                attendeeIds = (await GetCanCheckInAttendeeIdsAsync(bventId, query.MainBventId, query.AttendeeTypeIds, checkinPoint))
                    .Where(p => !signedIds.Contains(p)).ToList();
            }

            // Earliest check-in per attendee. Unsigned attendees have no entry, so their time
            // shows as null.
            var times = records.GroupBy(p => p.AttendeeId).ToDictionary(g => g.Key, g => (DateTime?)g.Min(p => p.CheckinTime));
            return await PageAttendeesWithTimeAsync(query.PageNo, query.PageSize, query.MainBventId, attendeeIds, query.SearchQuery,
                query.IsSignedIn ? query.AttendeeTypeIds : null, times);
        }

        /// <summary>
        /// 安检点在场（最后一次为签入）或离场的参会人
        /// </summary>
        public async Task<PaginatedItemsBody<AttendeeWithCheckinTimeViewModel>> GetOnsiteAttendeesAsync(int pageNo, int pageSize, string mainBventId,
            string checkinPointId, bool onsite, string keywords)
        {
            var records = await _checkinRecordRepository.GetSignedAttendeesWithLatestCheckinTimeAsync(checkinPointId) ?? new List<CheckinRecord>();
            // onsite true keeps records whose direction is not Out; onsite false keeps only Out
            // records. Example: an attendee whose record is In appears in the onsite list.
            records = records.Where(p => !string.IsNullOrWhiteSpace(p.AttendeeId)
                                         && (p.Direction == CheckinDirections.Out) != onsite).ToList();
            // Here the latest time per attendee is what fills FirstCheckinTime.
            var times = records.GroupBy(p => p.AttendeeId).ToDictionary(g => g.Key, g => (DateTime?)g.Max(p => p.CheckinTime));
            return await PageAttendeesWithTimeAsync(pageNo, pageSize, mainBventId, records.Select(p => p.AttendeeId).ToList(), keywords, null, times);
        }

        private async Task<PaginatedItemsBody<AttendeeWithCheckinTimeViewModel>> PageAttendeesWithTimeAsync(int pageNo, int pageSize, string mainBventId,
            List<string> attendeeIds, string keywords, List<string> attendeeTypeIds, Dictionary<string, DateTime?> times)
        {
            // Keywords only narrow an existing id list, and an empty list skips the lookup. Ids
            // that match the keywords but are not in the list are ignored.
            if (!string.IsNullOrWhiteSpace(keywords) && attendeeIds.Any())
            {
                var matched = new HashSet<string>(await _attendeeRepository.GetAttendeeIdsByKeywordsAsync(mainBventId, keywords) ?? new List<string>());
                attendeeIds = attendeeIds.Where(matched.Contains).ToList();
            }

            var attendees = new List<Attendee>();
            if (attendeeIds.Any())
            {
                // Duplicate ids are removed before loading and duplicate rows after loading, so
                // each attendee appears once.
                attendees = CleanAttendee(await _attendeeRepository.GetAttendeesByIdsAsync(mainBventId, "", attendeeIds.Distinct().ToList()));
            }
            // When attendeeTypeIds has entries, only attendees of those types are kept.
            if (!attendeeTypeIds.IsEmpty())
            {
                attendees = attendees.Where(p => attendeeTypeIds.Contains(p.AttendeeTypeId)).ToList();
            }

            // Sorting puts the newest time first and attendees without a time last, since null
            // compares lowest. Paging happens in memory: pageNo 2 with pageSize 20 skips 20 rows
            // and takes the next 20.
            var list = attendees
                .Select(p => new AttendeeWithCheckinTimeViewModel(p) { FirstCheckinTime = times.TryGetValue(p.AttendeeId, out var t) ? t : null })
                .OrderByDescending(p => p.FirstCheckinTime)
                .Skip((pageNo - 1) * pageSize).Take(pageSize).ToList();
            // The total is the count of filtered attendees, not the number of ids.
            return new PaginatedItemsBody<AttendeeWithCheckinTimeViewModel>(pageNo, pageSize, attendees.Count, list);
        }

        #endregion

        #region 离线扫码

        public async Task<PaginatedItemsBody<OffLineScanRecordGroup>> SearchOffLineScanRecordGroupAsync(string bventId, int pageNo, int pageSize,
            string keyWords, string checkPointId = "", string scanDate = "")
        {
            return await _offLineScanRecordGroupRepository.SearchOffLineScanRecordGroupAsync(bventId, pageNo, pageSize, keyWords, checkPointId, scanDate);
        }

        public async Task<bool> AddOffLineScanRecord(OffLineScanRecord offLineScanRecord)
        {
            offLineScanRecord.NeedUpload = true;
            // Success means InsertAsync returned a non-blank id.
            return !string.IsNullOrWhiteSpace(await _offLineScanRecordRepository.InsertAsync(offLineScanRecord));
        }

        public async Task<bool> BatchAddOffLineScanRecord(List<OffLineScanRecord> offLineScanRecords)
        {
            // Every record is flagged for upload first. Success requires the repository to return
            // as many records as were given.
            offLineScanRecords.ForEach(p => p.NeedUpload = true);
            var saved = await _offLineScanRecordRepository.InsertRangeAsync(offLineScanRecords);
            return saved != null && saved.Count == offLineScanRecords.Count;
        }

        public async Task<List<string>> GetAllOfflineScanDateAsync(string bventId)
        {
            return await _offLineScanRecordGroupRepository.GetAllOfflineScanDateAsync(bventId);
        }

        /// <summary>
        /// 按离线扫码分组由服务端签到（签到记录随后由差量同步拉回）
        /// </summary>
        public async Task<bool> CheckInByOfflineGroupAsync(string bventId, List<string> groupIds)
        {
            // Each group id is wrapped in a GroupInfo, and the server's boolean is returned
            // unchanged.
            var request = new CheckInByOfflineGroupRequest { GroupIds = groupIds.Select(p => new GroupInfo { GroupId = p }).ToList() };
            return await HttpApi.Resolve<IDeliveryProxyApi>().CheckInByOfflineGroupAsync(bventId, request);
        }

        #endregion

        #region 统计

        public async Task<BventCheckinStatistics> GetBventAttendStatisticsAsync(string bventId)
        {
            // A null statistics object is replaced by one with only BventId set. The attended
            // count comes from local check-in records and the remainder is clamped: 100 attendees
            // with 120 attended gives 0, not -20.
            var statistics = await _bventStatisticsService.GeBventCheckinStatisticsAsync(bventId) ?? new BventCheckinStatistics { BventId = bventId };
            statistics.AttendedCount = await _checkinRecordRepository.GetBventAttendCountAsync(bventId);
            statistics.UnAttendedCount = Math.Max(0, statistics.AttendeeCount - statistics.AttendedCount);
            return statistics;
        }

        public async Task<BventCheckinStatistics> GetBventCheckInStatisticsAsync(string bventId)
        {
            // Attendee and organization check-in counts come from local records, and the unchecked
            // count is clamped at zero in the same way.
            var statistics = await _bventStatisticsService.GeBventCheckinStatisticsAsync(bventId) ?? new BventCheckinStatistics { BventId = bventId };
            statistics.CheckInedAttendeeCount = await _checkinRecordRepository.GetBventCheckinCountAsync(bventId);
            statistics.CheckinedOrganizationCount = await _checkinRecordRepository.GetBventOrganizationCountAsync(bventId);
            statistics.UnCheckInedAttendeeCount = Math.Max(0, statistics.AttendeeCount - statistics.CheckInedAttendeeCount);
            return statistics;
        }

        /// <summary>
        /// 各签到点的签到进度（本地签到记录）：应签、已签、未签人数，签到人次，组织签到点的应签与已签单位数
        /// </summary>
        public async Task<List<CheckinPointCheckinStatistics>> GetCheckinPointCheckinProgressStatisticsAsync(string bventId)
        {
            var bvent = await GetBventAsync(bventId);
            var points = await _checkinPointRepository.GetCheckinPointsAsync(bventId, "All") ?? new List<CheckinPoint>();
            var result = new List<CheckinPointCheckinStatistics>();
            foreach (var point in points)
            {
                var item = new CheckinPointCheckinStatistics
                {
                    BventId = bventId,
                    BindBventId = point.BindBventId,
                    CheckinPointId = point.Id,
                    CheckinPointName = point.Name,
                    CheckinPointType = point.Type,
                    Status = point.Status
                };
                // Organization points count the exhibitors that can check in and the organizations
                // signed at the point; their attendee counts stay unset.
                if (point.Type == CheckinPointTypes.Organization)
                {
                    item.ShouldCheckinOrganizationCount = await _exhibitorRepository.GetCanCheckinCount(bventId);
                    item.CheckinOrganizationCount = await _checkinRecordRepository.GetAllOrganizationSignedCountAsync(point.Id);
                }
                else
                {
                    // Same range priority as in GetSignedAttendeesAsync: the bound event, then the
                    // merged id for a master event, then the given event.
                    var rangeBventId = !string.IsNullOrWhiteSpace(point.BindBventId) ? point.BindBventId
                        : bvent.IsMaster ? EventConstant.MergeBventId : bventId;
                    var shouldIds = new HashSet<string>(await GetCanCheckInAttendeeIdsAsync(rangeBventId, bventId, null, point));
                    var signedIds = await _checkinRecordRepository.GetAllSignedAttendeeIds(point.Id) ?? new List<string>();
                    item.ShouldCheckinAttendeeCount = shouldIds.Count;
                    // Only signed ids inside the range count: should {a,b,c} with signed [a,d]
                    // gives 1 signed and 2 not signed.
                    item.CheckinAttendeeCount = signedIds.Count(shouldIds.Contains);
                    item.NotCheckinAttendeeCount = shouldIds.Count - item.CheckinAttendeeCount;
                    // CheckinRecordCount counts check-ins at the point, not people, so repeats add
                    // to it.
                    item.CheckinRecordCount = await _checkinRecordRepository.GetAllSignedCountAsync(point.Id);
                    // The check-out count is filled only for points that track direction.
                    if (point.CheckDirection)
                    {
                        item.CheckOutAttendeeCount = await _checkinRecordRepository.GetTotalAttendeeCountOfAttendedOutAsync(bventId, point.Id);
                    }
                }
                result.Add(item);
            }
            return result;
        }

        public async Task<OnsiteExhibitorStatistics> GetOnsiteExhibitorStatisticsAsync(string bventId, DateTime? timeFrom, DateTime? timeTo)
        {
            return await _bventStatisticsService.GetOnsiteExhibitorStatisticsAsync(bventId, timeFrom, timeTo);
        }

        public async Task<OnsiteAttendeeStatistics> GetOnsiteAttendeeStatisticsAsync(string bventId, DateTime? timeFrom, DateTime? timeTo)
        {
            return await _bventStatisticsService.GetOnsiteAttendeeStatisticsAsync(bventId, timeFrom, timeTo);
        }

        public async Task<CategStatsOfAttendee> GetCategStatsOfAttendeeAsync(string bventId, DateTime? timeFrom, DateTime? timeTo)
        {
            return await _bventStatisticsService.GetCategStatsOfAttendeeAsync(bventId, timeFrom, timeTo);
        }

        public async Task<CategStatsOfExhibitor> GetCategStatsOfExhibitorAsync(string bventId, DateTime? timeFrom, DateTime? timeTo)
        {
            return await _bventStatisticsService.GetCategStatsOfExhibitorAsync(bventId, timeFrom, timeTo);
        }

        #endregion

        public async Task<GetCompanyResponse> OpenplatformGetCompany(string bventId, Attendee attendee)
        {
            // Sends the attendee's Id, FullName and IdNumber with the event id to the open
            // platform company lookup and returns the server response.
            return await HttpApi.Resolve<IAttendeeApi>().OpenplatformGetCompany(new GetCompanyRequest
            {
                BventId = bventId,
                AttendeeId = attendee.Id,
                RealName = attendee.FullName,
                IdNumber = attendee.IdNumber
            });
        }
    }
}
