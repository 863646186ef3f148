/*
 * Event data carrying one ScanRecord that is set once in the constructor and read-only afterwards;
 * a null record is stored as given.
 */
namespace Velraren.OnsiteClient.Views.EventArgs
{
    using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
    using System;

    public class SearchOnlineEventArgs : EventArgs
    {
        public SearchOnlineEventArgs(ScanRecord scanRecord)
        {
            ScanRecord = scanRecord;
        }
        public ScanRecord ScanRecord { get; private set; }
    }
}
