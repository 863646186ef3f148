/*
 * Forwards check-in point queries and commands to ICheckinPointClientApi. Each method resolves the
 * client through HttpApi.Resolve at call time, sends one request and returns the server's value
 * unchanged, so results and bool outcomes come from the server. GetCheckinPointsAsync and
 * EditOrganizationCheckinPointAsync await without ConfigureAwait(false), while the rest use
 * ConfigureAwait(false).
 */
namespace Velraren.OnsiteClient.Model
{
    using Velraren.OnsiteClient.Entity;
    using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
    using Velraren.OnsiteClient.Model.Interfaces;
    using Velraren.OnsiteClient.Model.WebApiClient;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using global::WebApiClient;
    using global::WebApiClient.Attributes;

    public class CheckinPointModel : AbstractModelBase<CheckinPoint>, ICheckinPointModel
    {
        /// <summary>
        /// status defaults to an empty string, and that value is forwarded as it is.
        /// </summary>
        public async Task<List<CheckinPointTypeCountStatistics>> GetCheckinPointCountByTypeAsync(string bventId, string status = "")
        {
            return await HttpApi.Resolve<ICheckinPointClientApi>().GetCheckinPointCountByTypeAsync(bventId, status).ConfigureAwait(false);
        }

        /// <summary>
        /// pageNo and pageSize are passed through without range checks, so the server alone decides
        /// what zero or negative values mean.
        /// </summary>
        public async Task<PaginatedItemsBody<CheckinPoint>> GetPaginatedClerkCheckinPointsAsync(int pageNo, int pageSize, string bventId, string checkinPointId, string searchQuery = "")
        {
            return await HttpApi.Resolve<ICheckinPointClientApi>().GetPaginatedClerkCheckinPointsAsync(pageNo, pageSize, bventId, checkinPointId, searchQuery).ConfigureAwait(false);
        }

        public async Task<CheckinPoint> GetDetailAsync(string id)
        {
            return await HttpApi.Resolve<ICheckinPointClientApi>().GetDetailAsync(id).ConfigureAwait(false);
        }

        /// <summary>
        /// The optional filters default to empty strings and are all forwarded in this order: type,
        /// status, searchQuery, screenQuery.
        /// </summary>
        public async Task<PaginatedItemsBody<CheckinPoint>> GetPaginatedCheckinPointsAsync(int pageNo, int pageSize, string bventId, 
            string type = "", string status = "", string searchQuery = "", 
            string screenQuery = "")
        {
            return await HttpApi.Resolve<ICheckinPointClientApi>()
                .GetPaginatedCheckinPointsAsync(pageNo, pageSize, bventId, type, status, searchQuery, screenQuery).ConfigureAwait(false);
        }

        /// <summary>
        /// checkPointIds is forwarded as it is, whether null or empty; the result is typed as
        /// IEnumerable rather than a list.
        /// </summary>
        public async Task<IEnumerable<CheckinPoint>> GetCheckinPointsAsync(string bventId, string keyWords, List<string> checkPointIds)
        {
            // Because there is no ConfigureAwait(false), the continuation resumes on the caller's
            // context when one exists.
            return await HttpApi.Resolve<ICheckinPointClientApi>().GetCheckinPointsAsync(bventId, keyWords, checkPointIds);
        }

        public async Task<bool> FullRefreshAsync(string bventId)
        {
            return await HttpApi.Resolve<ICheckinPointClientApi>().FullRefreshAsync(bventId).ConfigureAwait(false);
        }

        /// <summary>
        /// The ids list is passed by reference to the client, so changing it before the request is
        /// sent can alter what is sent.
        /// </summary>
        public async Task<bool> BatchDeleteAsync(string bventId, List<string> ids)
        {
            return await HttpApi.Resolve<ICheckinPointClientApi>().BatchDeleteAsync(bventId, ids).ConfigureAwait(false);
        }

        public async Task<bool> BatchArchiveAsync(string bventId, List<string> ids)
        {
            return await HttpApi.Resolve<ICheckinPointClientApi>().BatchArchiveAsync(bventId, ids).ConfigureAwait(false);
        }

        /// <summary>
        /// A single method handles both add and update; the choice is left to AddOrUpdateAsync.
        /// </summary>
        public async Task<bool> AddOrUpdate(CheckinPoint checkinPoint)
        {
            return await HttpApi.Resolve<ICheckinPointClientApi>().AddOrUpdateAsync(checkinPoint).ConfigureAwait(false);
        }

        /// <summary>
        /// Forwards to the client member named DiffRefreshAysnc.
        /// </summary>
        public async Task<bool> DiffRefreshAsync(string bventId)
        {
            return await HttpApi.Resolve<ICheckinPointClientApi>().DiffRefreshAysnc(bventId).ConfigureAwait(false);
        }

        public async Task<bool> BatchRestoreAsync(string bventId, List<string> ids)
        {
            return await HttpApi.Resolve<ICheckinPointClientApi>().BatchRestoreAsync(bventId, ids).ConfigureAwait(false);
        }

        /// <summary>
        /// A null lastUpdateTime is passed through unchanged.
        /// </summary>
        public async Task<int> GetDiffCheckinPointCountAsync(string bventId, DateTime? lastUpdateTime)
        {
            return await HttpApi.Resolve<ICheckinPointClientApi>().GetDiffCheckinPointCountAsync(bventId, lastUpdateTime).ConfigureAwait(false);
        }

        /// <summary>
        /// Sends both check-in point ids so the server can answer for that pair; the bool is its
        /// verdict.
        /// </summary>
        public async Task<bool> ClerkHasCheckinPrevilegeAsync(string bventId, string mainCheckinPointId, string checkCheckinPointId)
        {
            return await HttpApi.Resolve<ICheckinPointClientApi>().ClerkHasCheckinPrevilegeAsync(bventId, mainCheckinPointId, checkCheckinPointId).ConfigureAwait(false);
        }

        public async Task<bool> DiffRefreshCheckinPointGroupAsync(string bventId)
        {
            return await HttpApi.Resolve<ICheckinPointClientApi>().DiffRefreshCheckinPointGroupAsync(bventId).ConfigureAwait(false);
        }

        /// <summary>
        /// useOfflineCheckIn is sent as it is, so the same call turns offline check-in on or off.
        /// </summary>
        public async Task<bool> SetOfflineCheckinAsync(string checkInPointId, bool useOfflineCheckIn)
        {
            return await HttpApi.Resolve<ICheckinPointClientApi>().SetOfflineCheckinAsync(checkInPointId, useOfflineCheckIn).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns the server's string as it is, with no null handling here.
        /// </summary>
        public async Task<string> GetAuthQrCodeAsync(string checkInPointId)
        {
            return await HttpApi.Resolve<ICheckinPointClientApi>().GetAuthQrCodeAsync(checkInPointId).ConfigureAwait(false);
        }

        /// <summary>
        /// Like GetCheckinPointsAsync, this awaits without ConfigureAwait(false).
        /// </summary>
        public async Task<bool> EditOrganizationCheckinPointAsync(CheckinPoint checkinPoint)
        {
            return await HttpApi.Resolve<ICheckinPointClientApi>().EditOrganizationCheckinPointAsync(checkinPoint);
        }
    }
}
