/*
 * Adapts a System.Printing PrintQueue to IPrintDevice, exposing its name, status and job count,
 * pause and resume, and handing out PrintDocument objects for badge printing.
 */
using System;
using System.Drawing.Printing;
using System.Linq;
using System.Printing;

namespace Velraren.OnsiteClient.Presenters.Print
{
    public class LocalPrintDevice:IPrintDevice//本地打印机
    {
        private readonly PrintQueue _printQueue;

        public LocalPrintDevice(PrintQueue queue)
        {
           
            _printQueue = queue??throw new ArgumentNullException(nameof(queue));
            // The full name is captured once; the status properties read the queue's cached data,
            // which changes only after Refresh.
            PrintFullName = _printQueue.FullName;
            _printQueue.Refresh();
        }
        public string PrintFullName { get; private set; }
        /// <summary>
        /// 获取闲置状态
        /// </summary>
        public PrintQueueStatus PrintQueueStatus => _printQueue.QueueStatus;
        public int JobCount
        {
            get
            {
                // Refreshes first so the count includes jobs queued since the last read; the job
                // collection is disposed after counting.
                _printQueue.Refresh();
                using (var jobs = _printQueue.GetPrintJobInfoCollection())
                {
                    return jobs.Count();
                }
            }
        }
        /// <summary>
        /// 是否可打印
        /// </summary>
        public bool CanPrint => !_printQueue.IsNotAvailable;

        /// <summary>
        /// Set by LocalPrintDeviceCenter when its list is built; it is not updated on this object
        /// if the default printer changes later.
        /// </summary>
        public bool IsDefault { get; set; }

        public void Refresh() => _printQueue.Refresh();

        public void Pause() => _printQueue.Pause();

        public void Resume() => _printQueue.Resume();

        /// <summary>
        /// Returns a new PrintDocument on each call; BadgePrinter calls this once, in its
        /// constructor.
        /// </summary>
        public PrintDocument GetPrintDocument() => new PrintDocument();
    }
}
