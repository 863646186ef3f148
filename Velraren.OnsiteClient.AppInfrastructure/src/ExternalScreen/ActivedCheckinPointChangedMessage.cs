/*
 * Body of the "ActiveCheckinPointChanged" message that ExternalScreenMonitor sends to the screen.
 */
namespace Velraren.OnsiteClient.AppInfrastructure.ExternalScreen
{
    public class ActivedCheckinPointChangedMessage
    {
        public string CheckinPointId { get; set; }
        public string Direction { get; set; }
    }
}
