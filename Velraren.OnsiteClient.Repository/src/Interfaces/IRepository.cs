/*
 * Defines the generic contract that every repository interface here builds on, for any IEntity
 * type. It offers sync and async get and detail get by string id, insert, update and delete,
 * paging, listing and counting through predicate objects, and batch save, delete, insert and
 * update.
 */
using Velraren.OnsiteClient.Entity;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Repository.Interfaces
{
    public interface IRepository<TEntity> where TEntity : IEntity
    {
        TEntity Get(string id);

        TEntity GetDetail(string id);

        Task<TEntity> GetAsync(string id);

        Task<TEntity> GetDetailAsync(string id);

        Task<string> InsertAsync(TEntity aggregate);

        Task<bool> UpdateAsync(TEntity aggregate);

        bool Delete(string id);

        Task<bool> DeleteAsync(string id);

        /// <summary>
        /// Predicates are typed as object, so the compiler does not check their shape; what is
        /// accepted is decided by the implementation.
        /// </summary>
        Task<PaginatedItemsBody<TEntity>> GetPageAsync(int pageNo, int pageSize,  object predicate);

        IEnumerable<TEntity> GetList(object predicates);

        Task<IEnumerable<TEntity>> GetListAsync(object predicates);

        Task<int> GetCountAsync(object predicates);


        /// <summary>
        /// 批量保存记录
        /// </summary>
        /// <param name="aggregates"></param>
        /// <returns>保存成功的记录</returns>
        Task<List<TEntity>> BatchSaveAsync(List<TEntity> aggregates);

        /// <summary>
        /// Batch delete reports an int, while single delete returns a bool.
        /// </summary>
        Task<int> BatchDeleteAsync(List<string> ids);

        Task<List<TEntity>> InsertRangeAsync(List<TEntity> aggregates);

        Task<int> UpdateRangeAsync(List<TEntity> aggregates);

        Task<bool> ClearAsync();

        Task<bool> IsExistAsync(string id);
    }

}
