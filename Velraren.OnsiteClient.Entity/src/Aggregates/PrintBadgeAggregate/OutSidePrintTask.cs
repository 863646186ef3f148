/*
 * Entity that ties an attendee to a related print task id with a status. Its attributes index
 * AttendeeId alone and together with BventId.
 */
using Velraren.OnsiteClient.Entity.Attributes;

namespace Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate
{
    [UnionIndex(false, "", new string[] { "BventId", "AttendeeId" })]
    public class OutSidePrintTask : BaseBventEntity
    {
        [Index(false, "")]
        public string AttendeeId { get; set; }

        public string Status { get; set; }

        public string RelPrintTaskId { get; set; }
    }
}
