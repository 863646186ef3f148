/*
 * Carries the newly active Bvent id and the previous Bvent id.
 */
namespace Velraren.OnsiteClient.AppInfrastructure.ExternalDevice
{
    public class ActivedBventChangedMessage
    {
        public string ActivedBventId { get; set; }
        public string OldBventId { get; set; }
    }
}
