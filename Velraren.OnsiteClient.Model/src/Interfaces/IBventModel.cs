/*
 * Declares event-level operations. These list main events and their sub-events, switch, clear,
 * refresh and detail the selected event, and start data sync for a whole event or separately for
 * attendees, check-in records, check-in points, screens and badges. The interface also exposes
 * transfer status, ReSyncESAttendeeAsync, a batch attendee save that returns an int, avatar sync,
 * and type lookups returned as string-to-string dictionaries.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;

using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Model.Interfaces
{
    public interface IBventModel : IModelBase<Bvent>
    {
        /// <summary>
        /// 获取所有主会展
        /// </summary>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="isNewest"></param>
        /// <param name="keyWord"></param>
        /// <param name="bventType">主会展类型mainbvent/subbvent/两者都包含null</param>
        /// <returns></returns>
        Task<PaginatedItemsBody<Bvent>> GetMainBventListAsync(int pageNo, int pageSize, bool isNewest, string keyWords, string bventType = "");

        /// <summary>
        /// 获取指定主会展下的所有子会展
        /// </summary>
        /// <param name="bvent"></param>
        /// <returns></returns>
        Task<List<Bvent>> GetBventListByMainBventIdAsync(string mainBventId);

        /// <summary>
        /// Both the previously selected event id and the new one are passed in.
        /// </summary>
        Task<bool> SwitchBventAsync(string oldBventId, string bventId);

        Task<Bvent> GetDetailAsync(string bventId);

        Task<bool> ClearBventAsync();
        /// <summary>
        /// bventId defaults to an empty string, so a call with no argument passes "" rather than
        /// null.
        /// </summary>
        Task<bool> RefreshAsync(string bventId = "");

        //同步大会数据
        Task<bool> ExecuteDataSyncAsync(string bventId);
        Task<bool> ExecuteAttendeeDataSyncAsync(string bventId);
        /// <summary>
        /// Each per-area sync call takes the event id and reports success as a bool.
        /// </summary>
        Task<bool> ExecuteCheckinRecordDataSyncAsync(string bventId);
        Task<bool> ExecutehCheckinPointDataSyncAsync(string bventId);
        Task<bool> ExecutehScreenDataSyncAsync(string bventId);
        Task<bool> ExecutehBadgeSyncAsync(string bventId);


        Task<List<DataTransferStatus>> GetDataTransferStatusAsync(string bventId);
        Task<bool> ReSyncESAttendeeAsync(string bventId);

        Task<int>IncBatchSaveAttesAsync(List<AtteCenter> attes);

        Task<SyncAvatarMessage> SyncAvatarAsync(string attendeeId);


        /// <summary>
        /// These type lookups take no event id, unlike most members of this interface.
        /// </summary>
        Task<List<AttendeeType>> GetBventAttendeeTypesAsync();

        Task<Dictionary<string,string>>GetExhibitorMemberTypesAsync();

        Task<Dictionary<string, string>> GetAttendeeTypesAsync();

        Task<Dictionary<string, string>> GetOrganizationTypesAsync();

        Task<Dictionary<string, string>> GetExhibitorTypesAsync();

        Task<Dictionary<string, string>> GetAttendeeTypesWithExhibitorMemberAsync();
    }
}
