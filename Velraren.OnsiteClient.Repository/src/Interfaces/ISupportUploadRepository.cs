/*
 * Adds upload bookkeeping to IRepository for entities derived from BaseBventSupportUploadEntity.
 * Callers can page through a bvent's entities that need uploading, count them, and pass a set back
 * to update its upload status, which returns an int.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Repository.Interfaces
{
    public interface ISupportUploadRepository<TEntity> : IRepository<TEntity> where TEntity : BaseBventSupportUploadEntity
    {
        Task<IEnumerable<TEntity>> GetNeedUploadEntitiesPageAsync(string bventId, int pageNo, int pageSize);

        Task<int> GetNeedUploadEntitiesCountAsync(string bventId);

        Task<int> UpdataUploadSuccessStatusAsync(string bventId, IEnumerable<TEntity> entities);
    }
}
