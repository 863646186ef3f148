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
                return list?.FirstOrDefault(t => ContainsId(t.CheckinPointIdsStr, checkinPointId));
            }
        }

        private static bool ContainsId(string idsStr, string id)
        {
            if (string.IsNullOrEmpty(id)) return true;
            if (idsStr == null) return false;
            int index = idsStr.IndexOf(id, StringComparison.OrdinalIgnoreCase);
            while (index >= 0)
            {
                int end = index + id.Length;
                if ((index == 0 || !char.IsLetterOrDigit(idsStr[index - 1]))
                    && (end == idsStr.Length || !char.IsLetterOrDigit(idsStr[end])))
                    return true;
                index = idsStr.IndexOf(id, index + 1, StringComparison.OrdinalIgnoreCase);
            }
            return false;
        }
    }
}
