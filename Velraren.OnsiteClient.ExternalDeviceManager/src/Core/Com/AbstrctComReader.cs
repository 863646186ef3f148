/*
 * Base for card readers on a serial port: it owns a ComCommunicator and ties its open/close and
 * data events to the monitor lifecycle. Subclasses turn raw bytes into records through
 * ParseRecivedComData. Each record's RecordId then passes the shared three-second filter before it
 * is reported through OnRecivedData. Start and stop keep Started, the monitor thread, the port and
 * the event subscription in step and undo their changes when a step throws.
 */
using Velraren.OnsiteClient.AppInfrastructure.ExternalDevice;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;
using Velraren.OnsiteClient.AppInfrastructure.Enums;

namespace Velraren.OnsiteClient.ExternalDeviceManager.Core.Com
{
    /// <summary>
    /// 基于串口读卡器
    /// </summary>
    public abstract class AbstrctComReader : AbstrctExternalReader
    {
        protected ComCommunicator Communicator { get; private set; }
        protected AbstrctComReader(ComCommunicator communicator, long monitorIntervalMilliseconds)
            : base(monitorIntervalMilliseconds)
        {
            if (communicator == null)
                throw new ArgumentNullException(nameof(communicator));
            Communicator = communicator;
        }
        public override void StartMonitor()
        {
            if (!Started)
            {
                try
                {
                    // Started is set before the port is opened, so a second StartMonitor call
                    // during the retries inside Communicator.Start is a no-op.
                    Started = true;
                    //● 关键：必须打开监控线程，否则读卡触发失败
                    MonitorThread.Enabled = true;
                    Communicator.Start();
                    Communicator.DataReceived += Communicator_DataReceived;
                    State = ExternalDeviceState.Available;
                }
                catch (Exception)
                {
                    // The rollback reverses every step even if that step never ran. Removing an
                    // unattached handler does nothing, and Stop ignores a port that is not open.
                    Started = false;
                    MonitorThread.Enabled = false; // 失败回滚
                    Communicator.Stop();
                    Communicator.DataReceived -= Communicator_DataReceived;
                    throw;
                }
            }
        }
        public override void StopMonitor()
        {
            if (Started)
            {
                try
                {
                    base.StopMonitor();
                    Communicator.DataReceived -= Communicator_DataReceived;
                    Communicator.Stop();
                    State = ExternalDeviceState.Offline;
                }
                catch (Exception)
                {
                    // If closing fails, the base monitor is restarted so the reader keeps running,
                    // and the exception still reaches the caller.
                    base.StartMonitor();
                    Communicator.DataReceived -= Communicator_DataReceived;
                    Communicator.DataReceived += Communicator_DataReceived;
                    throw;
                }
            }
        }
        protected virtual void Communicator_DataReceived(object sender, RecivedExternalDataEventArgs e)
        {
            var rawData = e.RecivedData as byte[];
            IList<RecordData> datas = this.ParseRecivedComData(rawData);
            if (datas != null && datas.Any())
            {
                foreach (var item in datas)
                {
                    // The filter is one static instance, so the same card read on two different
                    // readers within three seconds is reported only once.
                    if (RecivedReaderDataHandler.Handler.CanRecived(item.RecordId))
                    {
                        OnRecivedData(item.RecordId);
                    }
                }
            }
        }
        protected abstract IList<RecordData> ParseRecivedComData(byte[] data);
        /// <summary>
        /// Each byte becomes two uppercase hex digits, so {0x0A, 0xFF} gives "0AFF". Null or empty
        /// input gives an empty string.
        /// </summary>
        protected string ToHexString(byte[] data)
        {
            StringBuilder sb = new StringBuilder();
            if (data != null && data.Length > 0)
            {
                foreach (var item in data)
                {
                    sb.Append(string.Format("{0:X2}", item));
                }
            }
            return sb.ToString();
        }
        protected override void Dispose(bool disposing)
        {
            // The communicator is disposed after the base, which closes the port if it is still
            // open.
            base.Dispose(disposing);
            if (Communicator != null)
                Communicator.Dispose();
        }

        // 按指定内容下发命令
        public virtual void SendBytes(byte[] data)
        {
            Communicator.SendBytes(data);
        }
        public override string Descrption => Communicator != null ? Communicator.GetSetting().ToString() : base.Descrption;
    }
}
