/*
 * Keeps one process-wide list of local and connected print queues, each wrapped as a
 * LocalPrintDevice. The list is filled when DefaultCenter is created and rebuilt only after
 * SetDefaultPrinter succeeds, and every read and rebuild happens under the static Locker. Callers
 * get copies of the list, so the devices they hold keep the IsDefault flags of the snapshot they
 * came from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Printing;

namespace Velraren.OnsiteClient.Presenters.Print
{
    /// <summary>
    /// 本地打印机的中心，获取本地打印机队列
    /// </summary>
    public class LocalPrintDeviceCenter
    {
        private readonly LocalPrintServer _printServer = new LocalPrintServer();
        private readonly EnumeratedPrintQueueTypes[] _defaultPrintQueueTypeses = {EnumeratedPrintQueueTypes.Local,EnumeratedPrintQueueTypes.Connections};
        private readonly List<IPrintDevice> _localPrinters= new List<IPrintDevice>();

        static readonly object Locker = new object();

        /// <summary>
        /// The only instance, since the constructor is private; it queries the print server when
        /// the class is first used.
        /// </summary>
        public static readonly LocalPrintDeviceCenter DefaultCenter = new LocalPrintDeviceCenter();
        private LocalPrintDeviceCenter()
        {
            lock (Locker)
            {
                _localPrinters.AddRange(GetLocalPrinters());
            }
        }

        /// <summary>
        /// Refreshes the server, then marks a queue as default when its FullName matches the
        /// server's default queue; with no default queue, no device is marked.
        /// </summary>
        private List<IPrintDevice> GetLocalPrinters()
        {
            var list = new List<IPrintDevice>();
            _printServer.Refresh();
            foreach (var queue in _printServer.GetPrintQueues(_defaultPrintQueueTypeses))
            {
                var localPrintDevice = new LocalPrintDevice(queue);
#pragma warning disable 252,253
                localPrintDevice.IsDefault = _printServer.DefaultPrintQueue != null && queue.FullName == _printServer.DefaultPrintQueue.FullName;
#pragma warning restore 252,253
                list.Add(localPrintDevice);
            }
            
            return list;
        }
        /// <summary>
        /// 获取所有的打印队列
        /// </summary>
        public IList<IPrintDevice> GetAllPrintDevices()
        {
            lock (Locker)
            {
                // Returns a copy so callers can enumerate it while SetDefaultPrinter rebuilds the
                // internal list.
                return _localPrinters.ToList();
            }
        }
        /// <summary>
        /// 获取默认的打印设备队列
        /// </summary>
        public IPrintDevice GetDefaultPrintDevice()
        {
            lock (Locker)
            {
                // Null when no queue is marked default.
                return _localPrinters.FirstOrDefault(t=>t.IsDefault);
            }
        }
        /// <summary>
        /// 设置默认打印机
        /// </summary>
        /// <returns>返回是否设置成功</returns>
        public bool SetDefaultPrinter(string name)
        {
            try
            {
                // On success the list is rebuilt so the IsDefault flags follow the new default;
                // any exception is swallowed and reported as false.
                var result = Externs.SetDefaultPrinter(name);
                if (result)
                {
                    lock (Locker)
                    {
                        _localPrinters.Clear();
                        _localPrinters.AddRange(GetLocalPrinters());
                    }
                }
                return result;
            }
            catch (Exception)
            {
            }
            return false;
        }

    }
}
