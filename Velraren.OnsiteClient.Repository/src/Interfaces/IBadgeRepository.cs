/*
 * Declares badge storage plus badge template management: listing a bvent's templates with an
 * optional keyword filter that defaults to empty, batch and single save, delete, fetch by id, and
 * toggling the person-code flag.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;

namespace Velraren.OnsiteClient.Repository.Interfaces
{
    public interface IBadgeRepository : IRepository<Badge>
    {
        Task<IEnumerable<BadgeTemplate>> GetBventBadgetTemplatesAsync(string bventId, string keywords = "");

        Task<List<BadgeTemplate>> BatchSaveBadgeTemplatesAsync(List<BadgeTemplate> templates);

        Task<string> SaveBadgeTemplate(BadgeTemplate template);

        Task<bool> DeleteBadgeTemplate(string templateId);

        Task<BadgeTemplate> GetBadgeTemplate(string templateId);

        Task<bool> UpdateBadgeTemplateIsPersonCodeAsync(string id, bool isPersonCode);
    }
}
