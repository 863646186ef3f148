/*
 * Fetches the single LocalSetting for a given bvent and template id.
 */
using Velraren.OnsiteClient.Entity.Aggregates.AppAggregate;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Repository.Interfaces
{
    public interface ILocalSettingRepository : IRepository<LocalSetting>
    {
        Task<LocalSetting> GetLocalSettingAsync(string bventId, string templateId);
    }
}
