/*
 * Event data holding the newly active Bvent id and the one it replaced, both read-only after
 * construction.
 */
namespace Velraren.OnsiteClient.AppInfrastructure.EventArgs
{
    public class ActiveBventChangedEventArgs : System.EventArgs
    {
        public ActiveBventChangedEventArgs(string activedId, string oldId)
        {
            ActivedBventId = activedId;
            OldBventId = oldId;
        }

        public string ActivedBventId { get; }
        public string OldBventId { get; }
    }
}
