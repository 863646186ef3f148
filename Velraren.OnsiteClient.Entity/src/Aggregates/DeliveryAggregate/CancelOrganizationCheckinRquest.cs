/*
 * Request to cancel an organization's check-in at one point of an event. It is the organization
 * counterpart of CancelCheckinRquest.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate
{
    /// <summary>
    /// 取消组织签到
    /// </summary>
    public class CancelOrganizationCheckinRquest
    {
        public string BventId { get; set; }

        public string OrganizationId { get; set; }

        public string CheckinPointId { get; set; }
    }
}
