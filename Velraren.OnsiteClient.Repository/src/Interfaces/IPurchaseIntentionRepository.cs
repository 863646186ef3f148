/*
 * Fetches purchase intentions either by a set of codes or as the full list for a bvent. The code
 * lookup returns an IEnumerable, while the bvent lookup returns a List.
 */
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Repository.Interfaces
{
    public interface IPurchaseIntentionRepository : IRepository<PurchaseIntention>
    {
        Task<IEnumerable<PurchaseIntention>> GetPurchaseIntentionsAsync(IEnumerable<string> codes);

        Task<List<PurchaseIntention>> GetPurchaseIntentionListAsync(string bventId);
    }
}
