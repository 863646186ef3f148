/*
 * Gives model classes a common generic base limited to BaseEntity types with a parameterless
 * constructor; it holds no state or behaviour.
 */
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Model.WebApiClient;
using WebApiClient;

namespace Velraren.OnsiteClient.Model
{
    public abstract class AbstractModelBase<TEntity> : IModelBase<TEntity> where TEntity : BaseEntity, new()
    {
        protected AbstractModelBase()
        {
        }
    }
}
