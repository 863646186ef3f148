/*
 * Returns one bvent's SkuItem entities in two separate groups, tickets and agendas, each through
 * its own method.
 */
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Repository.Interfaces
{
    public interface ISkuItemRepository : IRepository<SkuItem>
    {
        Task<List<SkuItem>> GetBventTicketsAsync(string bventId);

        Task<List<SkuItem>> GetBventAgendasAsync(string bventId);
    }
}
