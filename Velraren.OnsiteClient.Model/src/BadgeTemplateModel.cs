/*
 * Forwards badge template operations to the IBadgeTemplateClientApi HTTP client. Each method
 * resolves the client through HttpApi.Resolve when it is called, awaits one request with
 * ConfigureAwait(false) and returns the server's result unchanged, keeping no state between calls.
 */
namespace Velraren.OnsiteClient.Model
{
    using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
    using Velraren.OnsiteClient.Model.Interfaces;
    using Velraren.OnsiteClient.Model.WebApiClient;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using global::WebApiClient;

    public class BadgeTemplateModel : AbstractModelBase<BadgeTemplate>, IBadgeTemplateModel
    {
        /// <summary>
        /// The bool comes from the server response; nothing here checks templateId first, so blank
        /// ids are sent as they are.
        /// </summary>
        public async Task<bool> DeleteBadgeTemplate(string templateId)
        {
            return await HttpApi.Resolve<IBadgeTemplateClientApi>().DeleteBadgeTemplateAsync(templateId).ConfigureAwait(false);
        }

        /// <summary>
        /// The parameter is named designId but is forwarded as the only argument of
        /// GetBadgeTemplateAsync.
        /// </summary>
        public async Task<BadgeTemplate> GetBadgeTemplate(string designId)
        {
            return await HttpApi.Resolve<IBadgeTemplateClientApi>().GetBadgeTemplateAsync(designId).ConfigureAwait(false);
        }

        /// <summary>
        /// keywords defaults to an empty string, and that empty string is forwarded rather than
        /// being dropped.
        /// </summary>
        public async Task<List<BadgeTemplate>> GetBventBadgeTemplatesAsync(string bventId, string keywords = "")
        {
            return await HttpApi.Resolve<IBadgeTemplateClientApi>().GetBventBadgeTemplatesAsync(bventId, keywords).ConfigureAwait(false);
        }

        public async Task<bool> SaveBadgeTemplate(BadgeTemplate badgeTemplate)
        {
            return await HttpApi.Resolve<IBadgeTemplateClientApi>().SaveBadgeTemplateAsync(badgeTemplate).ConfigureAwait(false);
        }

        /// <summary>
        /// A null lastUpdateTime is passed through to the client unchanged.
        /// </summary>
        public async Task<int> GetDiffBadgeCountAsync(string bventId, DateTime? lastUpdateTime)
        {
            return await HttpApi.Resolve<IBadgeTemplateClientApi>().GetDiffBadgeCountAsync(bventId, lastUpdateTime).ConfigureAwait(false);
        }

        public async Task<bool> UpdateBadgeTemplateIsPersonCodeAsync(BadgeTemplate badgeTemplate)
        {
            return await HttpApi.Resolve<IBadgeTemplateClientApi>().UpdateBadgeTemplateIsPersonCodeAsync(badgeTemplate).ConfigureAwait(false);
        }
    }
}
