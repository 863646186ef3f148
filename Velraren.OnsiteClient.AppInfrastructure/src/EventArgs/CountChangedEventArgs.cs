/*
 * Event data for a count change, carrying the previous and new values, both set once by the
 * constructor.
 */
namespace Velraren.OnsiteClient.AppInfrastructure.EventArgs
{
    public class CountChangedEventArgs : System.EventArgs
    {
        public CountChangedEventArgs(int oldCount,int newCount)
        {
            OldCount = oldCount;
            NewCount = newCount;
        }

        public int OldCount { get; private set; }

        public int NewCount { get; private set; }
    }
}
