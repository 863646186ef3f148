/*
 * Reads the ticket SKU items and the agenda SKU items of one event, selected by their Type column,
 * returning SkuItem objects filled only from the columns named in each query.
 */
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Repository.Interfaces;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;

namespace Velraren.OnsiteClient.Repository
{
    public class SkuItemRepository : BaseRepository<SkuItem, Attendee>, ISkuItemRepository
    {
        public async Task<List<SkuItem>> GetBventTicketsAsync(string bventId)
        {
            string sql = "select id,name from SkuItem where BventId = @bventId and Type='Ticket'";
            var tickets= await base.QueryAsync<SkuItem>(sql, new { bventId });
            return tickets.ToList();
        }
        public async Task<List<SkuItem>> GetBventAgendasAsync(string bventId)
        {
            // Agenda rows also fill AgandaRelationBventId, while every unselected SkuItem property
            // keeps its default value.
            string sql = "select id,name,AgandaRelationBventId from SkuItem where BventId = @bventId and Type='Agenda'";
            var agendas = await base.QueryAsync<SkuItem>(sql, new { bventId });
            return agendas.ToList();
        }
    }
}
