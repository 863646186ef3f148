// Replacement for System.Printing's queue status: the states a CUPS queue can report here.
namespace System.Printing
{
    [Flags]
    public enum PrintQueueStatus
    {
        None = 0,
        Paused = 1,
        NotAvailable = 0x1000
    }
}
