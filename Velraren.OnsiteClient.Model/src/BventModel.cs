/*
 * Exposes event-related remote operations by forwarding each call to the IBventClientApi proxy
 * resolved through WebApiClient's HttpApi, mostly returning the awaited result unchanged. Five
 * helpers build on GetBventAttendeeTypesAsync. Each fetches the full attendee-type list, filters
 * it by group-category code (and, for two of them, organization-type code), and turns the matches
 * into an Id-to-Name dictionary headed by an empty-string key labelled 全部. The class declares no
 * fields, so the helpers can be called in any order, but each helper call triggers a fresh remote
 * fetch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Model.WebApiClient;
using WebApiClient;

namespace Velraren.OnsiteClient.Model
{
    public class BventModel : AbstractModelBase<Bvent>, IBventModel
    {

        public async Task<Bvent> GetDetailAsync(string bventId)
        {
            // ConfigureAwait(false) lets the continuation run without returning to the caller's
            // synchronization context, such as a UI thread; the same pattern repeats in the
            // forwarding methods below.
            return await HttpApi.Resolve<IBventClientApi>().GetDetailAsync(bventId).ConfigureAwait(false);
        }

        /// <summary>
        /// bventType defaults to the empty string and, like keyWords, is forwarded untouched; no
        /// filtering is applied on the client.
        /// </summary>
        public async Task<PaginatedItemsBody<Bvent>> GetMainBventListAsync(int pageNo, int pageSize, bool isNewest, string keyWords, string bventType = "")
        {
            return await HttpApi.Resolve<IBventClientApi>().GetMainBventListAsync(pageNo, pageSize, isNewest, keyWords, bventType).ConfigureAwait(false);
        }

        public async Task<List<Bvent>> GetBventListByMainBventIdAsync(string mainBventId)
        {
            return await HttpApi.Resolve<IBventClientApi>().GetBventListByMainBventIdAsync(mainBventId).ConfigureAwait(false);
        }

        public async Task<bool> SwitchBventAsync(string oldBventId,string bventId)
        { 
            return await HttpApi.Resolve<IBventClientApi>().SwitchBventAsync(oldBventId, bventId).ConfigureAwait(false);
        }

        public async Task<bool> RefreshAsync(string bventId = "")
        {
            return await HttpApi.Resolve<IBventClientApi>().RefreshAsync(bventId).ConfigureAwait(false);
        }

        public async Task<bool> ClearBventAsync()
        {
            return await HttpApi.Resolve<IBventClientApi>().ClearAsync().ConfigureAwait(false);
        }

        public async Task<List<AttendeeType>> GetBventAttendeeTypesAsync()
        {
            // The awaited result is materialized into a new List, and each dictionary helper below
            // filters that list.
            return (await HttpApi.Resolve<IBventClientApi>().GetBventAttendeeTypesAsync().ConfigureAwait(false)).ToList();
        }

        public async Task<Dictionary<string, string>> GetExhibitorTypesAsync()
        {
            var dic = new Dictionary<string, string>();
            var list = await GetBventAttendeeTypesAsync();
            // When there are no attendee types, the caller gets an empty dictionary without even
            // the 全部 entry, so an empty result means there is nothing to choose from.
            if (list == null || !list.Any())
                return dic;
            // Exhibitor types must have organization-type code Exhibitor and group category
            // Organization; both conditions must hold.
            var exhibitorTypes = list
               .Where(t => t.OrganizationTypeCode == OrganizationTypeCodes.Exhibitor.Code 
                     && t.GroupCategoriesCode == GroupCategoriesCodes.Organization.Code)?.ToList();
            if (exhibitorTypes == null || !exhibitorTypes.Any())
                return dic;
            // The empty-string key labelled 全部 is inserted first, and only once at least one type
            // has matched.
            dic.Add("", "全部");
            foreach (var item in exhibitorTypes)
            {
                // Dictionary.Add throws ArgumentException if two matched types share an Id or if
                // an Id equals the empty-string key already added, and throws
                // ArgumentNullException for a null Id.
                dic.Add(item.Id, item.Name);
            }
            return dic;
        }

        public async Task<Dictionary<string, string>> GetOrganizationTypesAsync()
        {
            var dic = new Dictionary<string, string>();
            var list = await GetBventAttendeeTypesAsync();
            if (list == null || !list.Any())
                return dic;
            // This has the same shape as GetExhibitorTypesAsync, except that the organization-type
            // code must be Organization instead of Exhibitor.
            var organizationTypes = list
               .Where(t =>
                 t.OrganizationTypeCode == OrganizationTypeCodes.Organization.Code &&
                 t.GroupCategoriesCode == GroupCategoriesCodes.Organization.Code)?.ToList();
            if (organizationTypes == null || !organizationTypes.Any())
                return dic;
            dic.Add("", "全部");
            foreach (var item in organizationTypes)
            {
                dic.Add(item.Id, item.Name);
            }
            return dic;
        }

        public async Task<Dictionary<string, string>> GetAttendeeTypesAsync()
        {
            var dic = new Dictionary<string, string>();
            var list = await GetBventAttendeeTypesAsync();
            if (list == null || !list.Any())
                return dic;
            // Personal types are selected by group category alone; the organization-type code is
            // not checked.
            var personalTypes = list
               .Where(t => t.GroupCategoriesCode == GroupCategoriesCodes.Personal.Code)?.ToList();
            if (personalTypes == null || !personalTypes.Any())
                return dic;
            dic.Add("", "全部");
            foreach (var item in personalTypes)
            {
                dic.Add(item.Id, item.Name);
            }
            return dic;
        }
        /// <summary>
        /// Merges Personal and ExhibitorMember types into one dictionary, with Personal types
        /// first. For example, Personal {P1} and ExhibitorMember {P1, E2} give 全部, P1, E2, and P1
        /// keeps its Personal name because the second loop skips keys already present.
        /// </summary>
        public async Task<Dictionary<string, string>> GetAttendeeTypesWithExhibitorMemberAsync()
        {
            var dic = new Dictionary<string, string>();
            var list = await GetBventAttendeeTypesAsync();
            if (list == null || !list.Any())
                return dic;
            var personalTypes = list
               .Where(t => t.GroupCategoriesCode == GroupCategoriesCodes.Personal.Code)?.ToList();

            var exhibitorMemberTypes = list
               .Where(t => t.GroupCategoriesCode == GroupCategoriesCodes.ExhibitorMember.Code)?.ToList();
            // Only Personal types are checked here: if there are none, the result is empty even
            // when ExhibitorMember types exist.
            if (personalTypes == null || !personalTypes.Any())
                return dic;
            dic.Add("", "全部");
            foreach (var item in personalTypes)
            {
                dic.Add(item.Id, item.Name);
            }
            if (exhibitorMemberTypes != null && exhibitorMemberTypes.Any())
            {
                foreach (var item in exhibitorMemberTypes)
                {
                   // This guard lets an Id appear in both groups without throwing; the Personal
                   // loop above has no such guard.
                   if(!dic.ContainsKey(item.Id))
                    dic.Add(item.Id, item.Name);
                }
            }
            return dic;
        }

        public async Task<Dictionary<string, string>> GetExhibitorMemberTypesAsync()
        {
            var dic = new Dictionary<string, string>();
            var list = await GetBventAttendeeTypesAsync();
            if (list == null || !list.Any())
                return dic;
            var exhibitorMemberTypes = list
               .Where(t => t.GroupCategoriesCode == GroupCategoriesCodes.ExhibitorMember.Code)?.ToList();
            if (exhibitorMemberTypes == null || !exhibitorMemberTypes.Any())
                return dic;
            dic.Add("", "全部");
            foreach (var item in exhibitorMemberTypes)
            {
                dic.Add(item.Id, item.Name);
            }
            return dic;
        }

        /// <summary>
        /// Each sync method only forwards the bventId and returns the server's bool; none of them
        /// checks another's progress, so any ordering between them is up to the caller.
        /// </summary>
        public async Task<bool> ExecuteDataSyncAsync(string bventId)
        {
            return await HttpApi.Resolve<IBventClientApi>().ExecuteDataSyncAsync(bventId).ConfigureAwait(false);
        }

        public async Task<bool> ExecuteAttendeeDataSyncAsync(string bventId)
        {
            return await HttpApi.Resolve<IBventClientApi>().ExecuteAttendeeDataSyncAsync(bventId).ConfigureAwait(false);
        }

        public async Task<bool> ExecuteCheckinRecordDataSyncAsync(string bventId)
        {
            return await HttpApi.Resolve<IBventClientApi>().ExecuteCheckinRecordDataSyncAsync(bventId).ConfigureAwait(false);
        }

        public async Task<bool> ExecutehCheckinPointDataSyncAsync(string bventId)
        {
            return await HttpApi.Resolve<IBventClientApi>().ExecutehCheckinPointDataSyncAsync(bventId).ConfigureAwait(false);
        }
        public async Task<bool> ExecutehScreenDataSyncAsync(string bventId)
        {
            return await HttpApi.Resolve<IBventClientApi>().ExecutehScreenDataSyncAsync(bventId).ConfigureAwait(false);
        }
        public async Task<bool> ExecutehBadgeSyncAsync(string bventId)
        {
            return await HttpApi.Resolve<IBventClientApi>().ExecutehBadgeSyncAsync(bventId).ConfigureAwait(false);
        }
        public async Task<List<DataTransferStatus>> GetDataTransferStatusAsync(string bventId)
        {
            return await HttpApi.Resolve<IBventClientApi>().GetDataTransferStatusAsync(bventId).ConfigureAwait(false);
        }
        public async Task<bool> ReSyncESAttendeeAsync(string bventId)
        {
            return await HttpApi.Resolve<IBventClientApi>().ReSyncESAttendeeAsync(bventId).ConfigureAwait(false);
        }
        public async Task<SyncAvatarMessage> SyncAvatarAsync(string attendeeId)
        {
            return await HttpApi.Resolve<IBventClientApi>().SyncAvatarAsync(attendeeId).ConfigureAwait(false);
        }
        /// <summary>
        /// The attes list is sent as-is, and the int returned comes straight from the server call.
        /// </summary>
        public async Task<int> IncBatchSaveAttesAsync(List<AtteCenter> attes)
        {
            return await HttpApi.Resolve<IBventClientApi>().IncBatchSaveAttesAsync(attes).ConfigureAwait(false);
        }
    }
}
