// Replacement for System.Printing's queue-kind filter. CUPS lists local and connected queues
// alike, so the filter does not narrow the list.
namespace System.Printing
{
    public enum EnumeratedPrintQueueTypes
    {
        Local,
        Connections
    }
}
