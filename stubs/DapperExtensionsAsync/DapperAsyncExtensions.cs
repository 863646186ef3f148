// Stands in for DapperExtensions' async API (DapperAsyncExtensions), which NuGet's DapperExtensions 1.4.3
// does not have. Only the members the repositories call; each runs 1.4.3's sync call and returns its result
// as a completed task.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using DapperExtensions.Sql;

namespace DapperExtensions
{
    public static class DapperAsyncExtensions
    {
        private static readonly MethodInfo InsertRangeMethod = typeof(DapperExtensions).GetMethods()
            .Single(m => m.Name == "Insert" && m.ReturnType == typeof(void));

        public static void Configure(Type defaultMapper, IList<Assembly> mappingAssemblies, ISqlDialect sqlDialect)
        {
            DapperExtensions.Configure(defaultMapper, mappingAssemblies, sqlDialect);
        }

        public static Task<T> GetAsync<T>(this IDbConnection connection, object id, IDbTransaction transaction = null, int? commandTimeout = null) where T : class
        {
            return Task.FromResult(DapperExtensions.Get<T>(connection, id, transaction, commandTimeout));
        }

        public static Task InsertAsync<T>(this IDbConnection connection, IEnumerable<T> entities, IDbTransaction transaction = null, int? commandTimeout = null) where T : class
        {
            DapperExtensions.Insert(connection, entities, transaction, commandTimeout);
            return Task.FromResult(0);
        }

        public static Task<dynamic> InsertAsync<T>(this IDbConnection connection, T entity, IDbTransaction transaction = null, int? commandTimeout = null) where T : class
        {
            // a List<X> passed without a type argument binds here: insert its items as the callers mean
            var itemType = entity is IEnumerable ? typeof(T).GetInterfaces()
                .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>))?.GetGenericArguments()[0] : null;
            if (itemType != null)
            {
                InsertRangeMethod.MakeGenericMethod(itemType).Invoke(null, new object[] { connection, entity, transaction, commandTimeout });
                return Task.FromResult<dynamic>(null);
            }
            return Task.FromResult<dynamic>(DapperExtensions.Insert(connection, entity, transaction, commandTimeout));
        }

        public static Task<bool> UpdateAsync<T>(this IDbConnection connection, T entity, IDbTransaction transaction = null, int? commandTimeout = null) where T : class
        {
            return Task.FromResult(DapperExtensions.Update(connection, entity, transaction, commandTimeout));
        }

        public static Task<IEnumerable<T>> GetListAsync<T>(this IDbConnection connection, object predicate = null, IList<ISort> sort = null, IDbTransaction transaction = null, int? commandTimeout = null) where T : class
        {
            return Task.FromResult(DapperExtensions.GetList<T>(connection, predicate, sort, transaction, commandTimeout, true));
        }

        public static Task<IEnumerable<T>> GetPageAsync<T>(this IDbConnection connection, object predicate, IList<ISort> sort, int page, int resultsPerPage, IDbTransaction transaction = null, int? commandTimeout = null) where T : class
        {
            return Task.FromResult(DapperExtensions.GetPage<T>(connection, predicate, sort, page, resultsPerPage, transaction, commandTimeout, true));
        }

        public static Task<int> CountAsync<T>(this IDbConnection connection, object predicate, IDbTransaction transaction = null, int? commandTimeout = null) where T : class
        {
            return Task.FromResult(DapperExtensions.Count<T>(connection, predicate, transaction, commandTimeout));
        }
    }
}
