/*
 * Reads, for one event, the attendee add logs that are still flagged NeedUpload. It queries
 * through a separate repository typed for AttendeeAddLog, because this class itself is typed for
 * modify logs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Repository.Interfaces;
using DapperExtensions;
using Velraren.OnsiteClient.Infrastructure.Extensions;

namespace Velraren.OnsiteClient.Repository
{
    public class AttendeeModifyLogRepository : BaseSupportUploadRepository<AttendeeModifyLog>, IAttendeeModifyLogRepository
    {
        public async Task<IEnumerable<AttendeeAddLog>> GetNeedUploadAttendeeAddLogsAsync(string bventId)
        {
            var addLogRepository = new BaseRepository<AttendeeAddLog, AttendeeModifyLog>();
            var bventIdPredicate = Predicates.Field<AttendeeAddLog>(t => t.BventId, Operator.Eq, bventId);
            var needUploadPredicate = Predicates.Field<AttendeeAddLog>(t => t.NeedUpload, Operator.Eq, true);
            var predicates = new List<IPredicate> { bventIdPredicate, needUploadPredicate };

            // Both conditions are combined with AND. Unlike the add-log repository's version, no
            // sort order is passed, so the database's row order applies.
            var predicateGroup = new PredicateGroup
            {
                Operator = GroupOperator.And,
                Predicates = predicates
            };

            return await addLogRepository.GetListAsync(predicateGroup);
        }

    }
}
