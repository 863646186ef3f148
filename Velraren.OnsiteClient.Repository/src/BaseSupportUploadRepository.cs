/*
 * Single-type-argument form that passes TEntity as both type arguments of the two-parameter base
 * and adds ISupportUploadRepository.
 */
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Repository.Interfaces;

namespace Velraren.OnsiteClient.Repository
{
    public class BaseSupportUploadRepository<TEntity>:BaseSupportUploadRepository<TEntity,TEntity>, ISupportUploadRepository<TEntity>
        where TEntity : BaseBventSupportUploadEntity, new()
    {
        
    }
}
