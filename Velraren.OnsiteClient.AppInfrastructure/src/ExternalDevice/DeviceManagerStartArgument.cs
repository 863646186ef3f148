/*
 * Describes the owning client process and the selected Bvent and checkin point; it becomes the
 * device manager's command-line argument.
 */
namespace Velraren.OnsiteClient.AppInfrastructure.ExternalDevice
{
    public class DeviceManagerStartArgument
    {
        public int OwnerProcessId { get; set; }
        public string OwnerProcessName { get; set; }
        public string BventId { get; set; }
        public string CheckinPointId { get; set; }
    }
}
