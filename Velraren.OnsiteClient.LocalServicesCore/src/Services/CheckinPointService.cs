/*
 * Manages check-in points for an event, combining remote calls made through HttpApi with the local
 * repository and the base class's per-event data sync. Paged queries read from the local
 * repository and page in memory. Every remote write follows one pattern: call the platform first
 * and change local data only when that call succeeds, either directly or through a sync pull. Each
 * refresh pauses the matching background sync, pulls, and restarts it in a finally block, so sync
 * resumes even when the pull throws. Group membership from the check-in point group repository
 * decides which other points a clerk's point may use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.LocalServicesCore.Interfaces;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
using Velraren.OnsiteClient.Repository.Interfaces;
using Velraren.OnsiteClient.LocalServicesCore.DataSync;
using WebApiClient;
using static Velraren.OnsiteClient.AppInfrastructure.Builtin;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery.CheckinPoint;

namespace Velraren.OnsiteClient.LocalServicesCore.Services
{
    public class CheckinPointService : AbstractSupportDataTransferBaseSerivce<CheckinPoint>, ICheckinPointService
    {
        private readonly ICheckinPointRepository _repository;
        private readonly ICheckinPointGroupRepository _groupRepository;

        /// <summary>
        /// The repository and sync manager also go to the base class, which supplies GetDataSync.
        /// </summary>
        public CheckinPointService(ICheckinPointRepository repository, 
            IBventDiffDataSyncManager dataSyncManager, ICheckinPointGroupRepository groupRepository) : base(repository, dataSyncManager)
        {
            _repository = repository;
            _groupRepository = groupRepository;
        }

        public async Task<PaginatedItemsBody<CheckinPoint>> GetPaginatedCheckinPointsAsync(int pageNo, int pageSize, string bventId, string type, 
            string status, string searchQuery, string screenQuery)
        {
            // Filtering happens in the repository; paging is done here over the whole result.
            var models = await this._repository.GetCheckinPointsAsync(bventId, type, status, searchQuery, screenQuery);
            // The total is counted before paging; a null result gives a count of 0 and a null
            // page.
            var count = models?.Count;
            // Pages are 1-based and ordered oldest first. Example: pageNo 2, pageSize 10 skips 10
            // and takes items 11 to 20.
            models = models?.OrderBy(p => p.CreatedDate).Skip((pageNo - 1) * pageSize).Take(pageSize).ToList();
            return new PaginatedItemsBody<CheckinPoint>(pageNo, pageSize, count.GetValueOrDefault(), models);
        }

        public async Task<PaginatedItemsBody<CheckinPoint>> GetPaginatedClerkCheckinPointsAsync(int pageNo, int pageSize, string bventId, string checkinPointId, string searchQuery)
        {
            // The clerk's own point is always in the list, and group members are added after it.
            var checkinPointList = new List<string> { checkinPointId };

            //获取积分组
            var group = await this._groupRepository.GetCheckinPointGroupAsync(bventId, checkinPointId);

            // 算上本积分点自己
            if (group != null)
            {
                // The group keeps its members as one comma-separated string; the parsed list is
                // stored back on the group object.
                group.CheckinPointIds = group.CheckinPointIdsStr.Split(',')?.ToList();

                if (!group.CheckinPointIds.IsEmpty())
                {
                    checkinPointList.AddRange(group.CheckinPointIds);
                }
            }

            var models = await this.GetCheckinPointsAsync(bventId, searchQuery, checkinPointList);
            // Keeps only points whose status is exactly "Enable".
            models = models?.Where(p => p.Status == "Enable")?.OrderBy(p => p.CreatedDate);
            if (models.IsEmpty())
            {
                return new PaginatedItemsBody<CheckinPoint>(pageNo, pageSize, 0, new List<CheckinPoint>());
            }

            // This page is taken newest first, the reverse of the ordering on the line above, and
            // the total counts all enabled matches.
            var filteredModels = models.OrderByDescending(p => p.CreatedDate).Skip((pageNo - 1) * pageSize).Take(pageSize).ToList();
            return new PaginatedItemsBody<CheckinPoint>(pageNo, pageSize, models.Count(), filteredModels);
        }

        public async Task<IEnumerable<CheckinPointTypeCountStatistics>> GetCheckinPointCountByTypeAsync(string bventId, string status = "")
        {
            return await this._repository.GetCheckinPointCountByTypeAsync(bventId, status);
        }

        public async Task<List<CheckinPoint>> DownloadCheckinPointsAsync(string bventId)
        {
            // The background event sync is paused during the pull and restarted only if it was
            // running before.
            var dataSync = await base.GetDataSync(bventId);
            var bDSEnabled = dataSync.BventDataSync.Enabled;
            if (bDSEnabled)
            {
                dataSync.BventDataSync.Stop();
            }
            try
            {
                // DateTime.MinValue as the start time makes this a full pull rather than a
                // differential one.
                return await dataSync.BventDataSync.PullCheckinPointsAsync(DateTime.MinValue);
            }
            finally
            {
                if (bDSEnabled)
                {
                    dataSync.BventDataSync.Start();
                }
            }
        }

        public async Task<bool> BatchDeleteAsync(string bventId, List<string> ids)
        {
            // Local rows are removed only after the platform confirms the delete; on failure
            // nothing local changes.
            var result = await HttpApi.Resolve<ICheckinPointApi>().BatchDeleteAsync(bventId, ids);
            if (result)
            {
                await this._repository.BatchDeleteAsync(ids);
                return true;
            }
            return false;
        }

        public async Task<bool> BatchArchiveAsync(string bventId, List<string> ids)
        {
            var result = await HttpApi.Resolve<ICheckinPointApi>().BatchArchiveAsync(bventId, ids);
            // The && short-circuits, so the refresh runs only after a successful remote archive.
            return result && await this.DiffRefreshAsync(bventId);
        }

        public async Task<bool> FullRefreshAsync(string bventId)
        {
            // The downloaded list is discarded; the method reports true unless the download
            // throws.
            await this.DownloadCheckinPointsAsync(bventId);
            return true;
        }

        public async Task<bool> DiffRefreshAsync(string bventId)
        {
            var dataSync = await base.GetDataSync(bventId);
            var bDSEnabled = dataSync.BventDataSync.Enabled;
            if (bDSEnabled)
            {
                dataSync.BventDataSync.Stop();
            }
            try
            {
                // Unlike DownloadCheckinPointsAsync, this pull passes no start time.
                await dataSync.BventDataSync.PullCheckinPointsAsync();
            }
            finally
            {
                if (bDSEnabled)
                {
                    dataSync.BventDataSync.Start();
                }
            }
            // Always true unless the pull throws.
            return true;
        }

        public async Task<bool> BatchRestoreAsync(string bventId, List<string> ids)
        {
            var result = await HttpApi.Resolve<ICheckinPointApi>().BatchRestoreAsync(bventId, ids);
            return result && await this.DiffRefreshAsync(bventId);
        }

        public async Task<IEnumerable<CheckinPoint>> GetCheckinPointsAsync(string bventId, string keyWords, List<string> checkPointIds)
        {
            return await this._repository.GetCheckinPointsAsync(bventId, keyWords, checkPointIds);
        }

        public async Task<int> GetDiffCheckinPointCountAsync(string bventId, DateTime? lastUpdateTime)
        {
            // The remote API takes the time as DateTime ticks; a null time stays null.
            long? recLastUpdateTime = null;
            if (lastUpdateTime.HasValue)
            {
                recLastUpdateTime = lastUpdateTime.Value.Ticks;
            }
            // Asks for page 1 with page size 1 only to read TotalCount; an empty list reports 0
            // regardless of TotalCount.
            var newest = await HttpApi.Resolve<ICheckinPointApi>().GetDiffPageAsync(bventId, 1, 1, recLastUpdateTime);
            if (newest == null || newest.List == null || newest.List.Count == 0)
            {
                return 0;
            }
            return newest.TotalCount;
        }

        public async Task<bool> ClerkHasCheckinPrevilegeAsync(string bventId, string mainCheckinPointId, string checkCheckinPointId)
        {
            // A point always has privilege for itself, without a group lookup.
            if (mainCheckinPointId == checkCheckinPointId)
            {
                return true;
            }

            var group = await this._groupRepository.GetCheckinPointGroupAsync(bventId, mainCheckinPointId);

            if (group != null && group.CheckinPointIdsStr != null)
            {
                // Members are trimmed before comparing, so "a, b" matches "b". A missing group or
                // member string gives false.
                return group.CheckinPointIdsStr.Split(',').Any(id => id.Trim() == checkCheckinPointId);
            }
            return false;
        }

        public async Task<bool> DiffRefreshCheckinPointGroupAsync(string bventId)
        {
            var dataSync = await base.GetDataSync(bventId);
            // Groups sync through the delivery sync, not the event sync, so that is the one paused
            // and restarted here.
            var bDSEnabled = dataSync.DeliveryDataSync.Enabled;
            if (bDSEnabled)
            {
                dataSync.DeliveryDataSync.Stop();
            }
            try
            {
                await dataSync.DeliveryDataSync.PullCheckinPointGroupRecordsAsync();
            }
            finally
            {
                if (bDSEnabled)
                {
                    dataSync.DeliveryDataSync.Start();
                }
            }
            return true;
        }


        public async Task<bool> SetOfflineCheckinAsync(string bventId, string checkInPointId, bool useOfflineCheckIn)
        {
            var checkinPoint = await this._repository.GetAsync(checkInPointId);
            // Nothing happens, and false is returned, when the point is missing or already has the
            // requested value.
            if (checkinPoint!=null && checkinPoint.UseOffLineCheckIn != useOfflineCheckIn)
            {
                checkinPoint.UseOffLineCheckIn = useOfflineCheckIn;

                checkinPoint.LatestUpdatedDate = DateTime.Now;
                // The local row is updated first; the platform call runs only if that update
                // succeeds, and its result is what the caller gets.
                if (await this._repository.UpdateAsync(checkinPoint))
                {
                    return await HttpApi.Resolve<ICheckinPointApi>().SetOfflineCheckinAsync(bventId, new SetOfflineCheckinRequest { CheckInPointId = checkInPointId, UseOfflineCheckIn = useOfflineCheckIn });
                }
            }
            return false;
        }


        public async Task<string> GetAuthQrCodeAsync(string checkinPointId)
        {
            // The QR image is requested 320 wide for the app id and page taken from Application
            // settings.
            var result = await HttpApi.Resolve<ICheckinPointApi>().GetAuthQrCodeAsync(
                new GetAuthQrCodeRequest
                {
                    CheckinPointId = checkinPointId,
                    Width = 320,
                    AppId = Application.WxAppId,
                    Page = Application.WxPage
                }
                );
            // A null response yields an empty string.
            return result != null ? result.Id : "";
        }

        /// <summary>
        /// 保存签到点(本地): 已有则更新, 否则新增
        /// </summary>
        public async Task<bool> AddOrUpdateAsync(CheckinPoint checkinPoint)
        {
            // The timestamp is set before the existence check, so both update and insert store it.
            checkinPoint.LatestUpdatedDate = DateTime.Now;
            if (await this._repository.GetAsync(checkinPoint.Id) != null)
            {
                return await this._repository.UpdateAsync(checkinPoint);
            }
            // Insert reports success by returning the new id; a null or blank id means failure.
            return !string.IsNullOrWhiteSpace(await this._repository.InsertAsync(checkinPoint));
        }

        /// <summary>
        /// 编辑单位签到点: 提交到平台, 成功后更新本地
        /// </summary>
        public async Task<bool> EditOrganizationCheckinPointAsync(CheckinPoint checkinPoint)
        {
            // The request copies the local entity's fields; Account maps to LoginAccount.
            var request = new CreateOrUpdateCheckinPointRequest
            {
                Id = checkinPoint.Id,
                BventId = checkinPoint.BventId,
                LoginAccount = checkinPoint.Account,
                Password = checkinPoint.Password,
                Name = checkinPoint.Name,
                Type = checkinPoint.Type,
                BindBventId = checkinPoint.BindBventId,
                Status = checkinPoint.Status,
                IsNeededReceiveInfo = checkinPoint.IsNeededReceiveInfo,
                IsNeededReceiveName = checkinPoint.IsNeededReceiveName,
                IsNeededReceiveMobile = checkinPoint.IsNeededReceiveMobile,
                IsNeededCheckinInfo = checkinPoint.IsNeededCheckinInfo,
                IsNeededCheckinName = checkinPoint.IsNeededCheckinName,
                IsNeededCheckinPhone = checkinPoint.IsNeededCheckinPhone,
                UseBatchCheckin = checkinPoint.UseBatchCheckin
            };
            // The nested setting objects are assigned into directly, so the request must already
            // have them created after construction.
            request.LocationSetting.Name = checkinPoint.Location;
            request.CheckInVerifySetting.UseCheckinTimes = checkinPoint.UseCheckinTimes;
            request.CheckInVerifySetting.CheckinTimes = checkinPoint.CheckinTimes;
            request.CheckInVerifySetting.CheckDirection = checkinPoint.CheckDirection;
            request.CheckInVerifySetting.UseOfflineCheckIn = checkinPoint.UseOffLineCheckIn;
            request.CheckInDisplaySetting.LeftCheckInDisplay = checkinPoint.LeftCheckinDisplay;
            request.CheckInDisplaySetting.RightCheckInDisplay = checkinPoint.RightCheckinDisplay;
            request.AfterOperationSetting.UsePrintBadge.Use = checkinPoint.IsPrint;
            request.AfterOperationSetting.UsePrintBadge.PrintMode = checkinPoint.PrintMode;
            request.AfterOperationSetting.UsePrintBadge.TemplateType = checkinPoint.PrintTemplateType;
            request.AfterOperationSetting.UsePrintBadge.TemplateId = checkinPoint.PrintTemplateId;
            request.AfterOperationSetting.DeliveryItemSetting.DeliveryMode = checkinPoint.DeliveryMode;

            // Only a successful platform edit updates the local row, which gets a fresh timestamp;
            // the platform result is returned even if the local update fails.
            var result = await HttpApi.Resolve<ICheckinPointApi>().EditOrganizationCheckinPointAsync(request);
            if (result)
            {
                checkinPoint.LatestUpdatedDate = DateTime.Now;
                await this._repository.UpdateAsync(checkinPoint);
            }
            return result;
        }
    }
}
