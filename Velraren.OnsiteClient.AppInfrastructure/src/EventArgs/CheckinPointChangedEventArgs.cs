/*
 * Event data carrying the CheckinPoint that changed; the value is stored as given, null included,
 * and cannot be reset from outside.
 */
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;

namespace Velraren.OnsiteClient.AppInfrastructure.EventArgs
{
    public class CheckinPointChangedEventArgs : System.EventArgs
    {
        public CheckinPointChangedEventArgs(CheckinPoint checkinPoint)
        {
            CheckinPoint = checkinPoint;
        }

        public CheckinPoint CheckinPoint { get; private set; }
    }
}
