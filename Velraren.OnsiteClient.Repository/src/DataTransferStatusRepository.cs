/*
 * Reads the data transfer status rows for a site project identified by BventId, either as a whole
 * set or as the single row for one data type. Each method opens its own connection from the base
 * repository, builds a DapperExtensions predicate, runs one query in DefaultSort order and
 * disposes the connection once the awaited result is in hand.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Repository.Interfaces;
using DapperExtensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Repository
{
    /// <summary>
    /// 项目--数据传输状态
    /// </summary>
    public class DataTransferStatusRepository : BaseRepository<DataTransferStatus>, IDataTransferStatusRepository
    {
        /// <summary>
        /// 获取现场项目数据传输状态集合
        /// </summary>
        /// <param name="bventId"></param>
        /// <returns></returns>
        public async Task<List<DataTransferStatus>> GetBventDataTransferStatusAsync(string bventId)
        {
            // An equality match on BventId, so an unknown id yields an empty list rather than
            // null.
            var predicate = Predicates.Field<DataTransferStatus>(t => t.BventId, Operator.Eq, bventId);
            using (var conn = GetDbConnection())
                return (await conn.GetListAsync<DataTransferStatus>(predicate, sort: new[] { DefaultSort })).ToList();
        }

        /// <summary>
        /// 获取单据的数据传输状态
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public async Task<DataTransferStatus> GetTransferStatusByDataTypeAsync(string bventId, string dataType)
        {
            var f1 = Predicates.Field<DataTransferStatus>(t => t.BventId, Operator.Eq, bventId);
            var f2 = Predicates.Field<DataTransferStatus>(t => t.DataType, Operator.Eq, dataType);
            // Both fields must match, so the row belongs to this project and has this data type.
            var predicateGroup = new PredicateGroup()
            {
                Operator = GroupOperator.And,
                Predicates = new List<IPredicate>() { f1, f2 }
            };
            using (var conn = GetDbConnection())
            {
                // Page index 0 with one result per page fetches at most the first row in
                // DefaultSort order.
                var data = await conn.GetPageAsync<DataTransferStatus>(predicateGroup, sort: new[] { DefaultSort }, 0, 1);
                // Returns null when no row matches.
                return data.FirstOrDefault();
            }
        }
    }
}
