// Replacement for System.Printing's LocalPrintServer: the installed printers that
// System.Drawing.Printing reports (the CUPS queues under Mono) and the default one among them.
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;

namespace System.Printing
{
    public class LocalPrintServer
    {
        private List<PrintQueue> _queues = new List<PrintQueue>();

        public LocalPrintServer()
        {
            Refresh();
        }

        public PrintQueue DefaultPrintQueue
        {
            get { return _queues.FirstOrDefault(q => q.IsDefault); }
        }

        public void Refresh()
        {
            var queues = new List<PrintQueue>();
            foreach (string name in PrinterSettings.InstalledPrinters)
            {
                queues.Add(new PrintQueue(name));
            }
            _queues = queues;
        }

        public IEnumerable<PrintQueue> GetPrintQueues(EnumeratedPrintQueueTypes[] enumerationFlag)
        {
            return _queues.ToList();
        }
    }
}
