/*
 * Generic base service that forwards reads to an injected IRepository and, on insert, writes the
 * id the repository returns back onto the entity. Get, GetAsync and InsertAsync are virtual so
 * subclasses can override them. GetDetailAsync is not virtual.
 */
using Velraren.OnsiteClient.Repository.Interfaces;
using System;
using System.Threading.Tasks;
using Velraren.OnsiteClient.LocalServicesCore.Interfaces;
using Velraren.OnsiteClient.Entity;


namespace Velraren.OnsiteClient.LocalServicesCore.Services
{
    public abstract class AbstractBaseService<TEntity> : IBaseService<TEntity>
        where TEntity : IEntity
    {
        protected AbstractBaseService(IRepository<TEntity> repository)
        {
            Repository = repository;
        }

        public IRepository<TEntity> Repository { get; }

        public virtual TEntity Get(string id)
        {
            return Repository.Get(id);
        }

        public virtual async Task<TEntity> GetAsync(string id)
        {


            return await Repository.GetAsync(id);
        }

        public async Task<TEntity> GetDetailAsync(string id)
        {
            return await Repository.GetDetailAsync(id);
        }

        public virtual async Task<TEntity> InsertAsync(TEntity aggregate)
        {
            var id = await Repository.InsertAsync(aggregate);
            // The repository hands back the new id instead of setting it on the entity, so it is
            // assigned here before the same instance is returned.
            aggregate.Id = id;
            return aggregate;
        }
    }
}
