/*
 * Finds the check-in point group of an event that contains a given check-in point id, where the
 * ids are stored as a single comma-joined string. A LIKE query narrows the candidates, and an
 * exact, case-insensitive match on the split ids picks the first real hit. An id that only appears
 * inside a longer id is therefore not matched.
 */
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Repository.Interfaces;
using DapperExtensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Repository
{
    public class CheckinPointGroupRepository : BaseRepository<CheckinPointGroup, CheckinPoint>, ICheckinPointGroupRepository
    {
        public async Task<CheckinPointGroup> GetCheckinPointGroupAsync(string bventId, string checkinPointId)
        {
            List<IPredicate> predicates = new List<IPredicate>
            {
                Predicates.Field<CheckinPointGroup>(t=>t.BventId, Operator.Eq, bventId),
                Predicates.Field<CheckinPointGroup>(t=>t.CheckinPointIdsStr, Operator.Like, $"%{checkinPointId}%"),
            };
            var predicateGroup = new PredicateGroup()
            {
                Operator = GroupOperator.And,
                Predicates = predicates
            };

            using (var conn = GetDbConnection())
            {
                var list = await conn.GetListAsync<CheckinPointGroup>(predicateGroup);
                // 签到点编号以逗号连接保存，LIKE 只做初筛
                return list?.FirstOrDefault(t => string.IsNullOrEmpty(checkinPointId)
                    || (t.CheckinPointIdsStr ?? "").Split(',').Any(id => string.Equals(id.Trim(), checkinPointId, StringComparison.OrdinalIgnoreCase)));
            }
        }
    }
}
