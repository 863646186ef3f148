/*
 * Declares storage for checkin point groups, with a lookup of the group for one checkin point in a
 * bvent.
 */
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;

namespace Velraren.OnsiteClient.Repository.Interfaces
{
    public interface ICheckinPointGroupRepository : IRepository<CheckinPointGroup>
    {
        Task<CheckinPointGroup> GetCheckinPointGroupAsync(string bventId, string checkinPointId);
    }
}
