/*
 * Event data naming the newly activated check-in point id and the one it replaced; both values are
 * fixed once constructed.
 */
namespace Velraren.OnsiteClient.AppInfrastructure.EventArgs
{
    public class ActiveCheckinPointChangedEventArgs : System.EventArgs
    {
        public ActiveCheckinPointChangedEventArgs(string activedId, string oldId)
        {
            ActivedCheckinPointId = activedId;
            OldCheckinPointId = oldId;
        }

        public string ActivedCheckinPointId { get; }
        public string OldCheckinPointId { get; }
    }
}
