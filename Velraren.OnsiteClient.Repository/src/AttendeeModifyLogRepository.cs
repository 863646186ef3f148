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
            var abeRepository = new BaseRepository<AttendeeAddLog, AttendeeModifyLog>();
            var pbventId = Predicates.Field<AttendeeAddLog>(t => t.BventId, Operator.Eq, bventId);
            var pneedupload = Predicates.Field<AttendeeAddLog>(t => t.NeedUpload, Operator.Eq, true);
            var listP = new List<IPredicate> { pbventId, pneedupload };

            var pgroup = new PredicateGroup
            {
                Operator = GroupOperator.And,
                Predicates = listP
            };

            return await abeRepository.GetListAsync(pgroup);
        }

    }
}
