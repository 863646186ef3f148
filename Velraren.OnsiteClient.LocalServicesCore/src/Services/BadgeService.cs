/*
 * Keeps badge templates in step between a local repository and a remote badge proxy API, which is
 * resolved through HttpApi.Resolve on each call. Reads come only from the local repository.
 * Deletes and the person-code flag update go to the remote API first and touch local storage only
 * after it reports success. Saves run the other way: the template is stored locally, read back,
 * and then pushed remotely.
 */
namespace Velraren.OnsiteClient.LocalServicesCore.Services
{
    using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
    using Velraren.OnsiteClient.Infrastructure;
    using Velraren.OnsiteClient.LocalServicesCore.Interfaces;
    using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
    using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery;
    using Velraren.OnsiteClient.Repository.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using global::WebApiClient;

    public class BadgeService : AbstractBaseService<Badge>, IBadgeService
    {
        private readonly IBadgeRepository _repository;

        public BadgeService(IBadgeRepository repository) : base(repository)
        {
            _repository = repository;
        }

        public async Task<bool> DeleteBadgeTemplate(string templateId)
        {
            // The && short-circuits, so a false remote delete skips the local delete and leaves
            // the local template in place; the result is true only when both deletes succeed.
            return await HttpApi.Resolve<IBadgeProxyApi>().DeleteBadgeTemplateAsync(templateId) &&
                   await _repository.DeleteBadgeTemplate(templateId);
        }

        public async Task<BadgeTemplate> GetBadgeTemplate(string templateId)
        {
            return await _repository.GetBadgeTemplate(templateId);
        }

        public async Task<IEnumerable<BadgeTemplate>> GetBventBadgetTemplatesAsync(string bventId, string keywords = "")
        {
            return await _repository.GetBventBadgetTemplatesAsync(bventId, keywords);
        }

        public async Task<bool> SaveBadgeTemplate(BadgeTemplate badgeTemplate)
        {
            var templateId = await _repository.SaveBadgeTemplate(badgeTemplate);
            // An empty or whitespace id from the local save returns false without calling the
            // remote API.
            if (string.IsNullOrWhiteSpace(templateId)) return false;
            var badgeProxyApi = HttpApi.Resolve<IBadgeProxyApi>();
            // The stored template is read back so the remote side receives what the repository
            // holds; a remote failure leaves the local save in place.
            var template = await _repository.GetBadgeTemplate(templateId);
            return await badgeProxyApi.SaveOrUpdateBadgeTemplateAsync(template);
        }

        public async Task<int> GetDiffBadgeCountAsync(string bventId, DateTime? lastUpdateTime)
        {
            long? timeTicks = null;
            if (lastUpdateTime.HasValue) timeTicks = lastUpdateTime.Value.Ticks;
            // Asks for page 1 with page size 1 because only TotalCount is used; a null
            // lastUpdateTime is passed as null ticks.
            var diffPage = await HttpApi.Resolve<IBadgeProxyApi>().GetBadgeTemplateDiffPageAsync(bventId, 1, 1, timeTicks);
            // An empty or missing list yields 0 even if TotalCount would be nonzero.
            if (diffPage == null || diffPage.List == null || diffPage.List.Count == 0) return 0;
            return diffPage.TotalCount;
        }

        public async Task<bool> UpdateBadgeTemplateIsPersonCodeAsync(string id, bool isPersonCode)
        {
            var request = new UpdateBadgeTemplateIsPersonCodeRequest { Id = id, IsPersonCode = isPersonCode };
            var result = await HttpApi.Resolve<IBadgeProxyApi>().UpdateBadgeTemplateIsPersonCodeAsync(request);
            // The local flag changes only when the remote call returned true, and the method
            // returns the remote result alone.
            if (result) await _repository.UpdateBadgeTemplateIsPersonCodeAsync(id, isPersonCode);
            return result;
        }
    }
}
