/*
 * Lists the screen style templates of a bvent, optionally filtered by screen type, and checks
 * whether a template name exists, optionally excluding one template id; both optional arguments
 * default to empty strings.
 */
using Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Repository.Interfaces
{
    public interface IExternalScreenRepository : IRepository<ScreenStyleTemplate>
    {
        Task<List<ScreenStyleTemplate>> GetScreenStyleTemplatesAsync(string bventId, string screenType = "");
        Task<bool> IsExistNameAsync(string bventId, string templateName, string excludeTemplateId = "");
    }

}
