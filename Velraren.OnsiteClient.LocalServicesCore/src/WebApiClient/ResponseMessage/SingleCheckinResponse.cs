/*
 * Result of a single check-in: a match status string and the check-in record it produced.
 */
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;

namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.ResponseMessage
{
    public class SingleCheckinResponse
    {
        public string MatchStatus { get; set; }

        public CheckinRecord CheckinRecord { get; set; }
    }
}
