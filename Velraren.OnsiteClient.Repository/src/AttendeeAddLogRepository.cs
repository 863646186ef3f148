/*
 * Provides the storage for attendee add logs and tracks which of them still have to be uploaded.
 * AddAttendeeAddLog inserts a log. GetNeedUploadEntitiesAsync selects the pending logs of one
 * event. UpdataUploadSuccessStatusAsync writes the uploaded logs back after an upload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using DapperExtensions;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using System.Data.SQLite;
using System.Data;
using Velraren.OnsiteClient.Repository.Interfaces;

namespace Velraren.OnsiteClient.Repository
{
    public class AttendeeAddLogRepository : BaseSupportUploadRepository<AttendeeAddLog,AttendeeModifyLog>, IAttendeeAddLogRepository
    {
        public async Task<bool> AddAttendeeAddLog(AttendeeAddLog log)
        {
            // The insert goes through a separately created BaseRepository. Whatever the insert
            // returns is discarded, so the method reports true whenever no exception is raised.
            await new BaseRepository<AttendeeAddLog, AttendeeModifyLog>().InsertAsync(log);

            return true;
        }

        /// <summary>
        /// Writes the given logs back in one range update. The bventId argument takes no part in
        /// the update, and the method passes on the number UpdateRangeAsync returns.
        /// </summary>
        public override async Task<int> UpdataUploadSuccessStatusAsync(string bventId, IEnumerable<AttendeeAddLog> entities)
        {
            return await UpdateRangeAsync(entities.ToList());
        }

        public async Task<IEnumerable<AttendeeAddLog>> GetNeedUploadEntitiesAsync(string bventId)
        {
            var bventPredicate = Predicates.Field<AttendeeAddLog>(
                   t => t.BventId,
                   Operator.Eq,
                   bventId
                   );

            var needUploadPredicate = Predicates.Field<AttendeeAddLog>(
                   t => t.NeedUpload,
                   Operator.Eq,
                   true
                   );

            // Both predicates are combined with AND, so a log is returned only if it belongs to
            // this event and is still flagged NeedUpload.
            var predicateGroup = new PredicateGroup
            {
                Operator = GroupOperator.And,
                Predicates = new List<IPredicate> { bventPredicate, needUploadPredicate},
            };

            // The await sits inside the using block, so the connection stays open until the query
            // has finished and is disposed only after that.
            using (var conn = GetDbConnection())
            {
                return await conn.GetListAsync<AttendeeAddLog>(predicateGroup,new[]{DefaultSort });
            }
        }
    }
}
