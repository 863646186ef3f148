/*
 * Keeps a registry of external reader devices keyed by device name, starting each device's
 * monitoring when it is registered and stopping it when it is removed. When asked to, it relays
 * each device's state-change and data events through its own two events, so subscribers can listen
 * in one place. Registration stores the device and attaches handlers before starting it, and
 * undoes both if starting throws. Clear unregisters every device and can also dispose them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Velraren.OnsiteClient.AppInfrastructure.Enums;
using Velraren.OnsiteClient.ExternalDeviceManager.Core;

namespace Velraren.OnsiteClient.ExternalDeviceManager
{
    public class BuiltinDeviceManager
    {
        public event EventHandler<ExternalStateChangedEventArgs> ExternalDeviceStateChanged;

        public event EventHandler<RecivedExternalDataEventArgs> RecivedExternalDeviceData;

        /// <summary>
        /// With handleEvent false the device is stored and started, but its events are not relayed;
        /// a name that is already registered throws.
        /// </summary>
        public void RegistDevice(AbstrctExternalReader device, bool handleEvent = true)
        {
            if (device == null)
            {
                throw new ArgumentNullException("device");
            }
            if (string.IsNullOrEmpty(device.DeviceName))
            {
                throw new ArgumentException("设备名称无效！");
            }
            if (_externalDevices.ContainsKey(device.DeviceName))
            {
                throw new Exception("已经存在同名设备！");
            }
            _externalDevices.Add(device.DeviceName, device);

            if (handleEvent)
            {
                device.StateChanged += device_StateChanged;
                device.DataRecived += device_DataRecived;
            }
            //启动设备
            try
            {
                device.StartMonitor();
            }
            catch
            {
                // Rolling back means a failed start leaves no registry entry and no relay
                // handlers, so the same device can be registered again later.
                _externalDevices.Remove(device.DeviceName);
                if (handleEvent)
                {
                    device.StateChanged -= device_StateChanged;
                    device.DataRecived -= device_DataRecived;
                }
                throw;
            }

            // A device already Opened after StartMonitor gets a synthetic event with equal old and
            // new state, so subscribers learn the current state.
            if (handleEvent && device.State == ExternalDeviceState.Opened)
            {
                device_StateChanged(device, new ExternalStateChangedEventArgs(device.State, device.State));
            }
        }

        public void UnRegistDevice(AbstrctExternalReader device)
        {
            if (device == null)
            {
                throw new ArgumentNullException("device");
            }
            if (string.IsNullOrEmpty(device.DeviceName))
            {
                throw new ArgumentException("设备名称无效！");
            }
            // Names that are not registered are ignored, and detaching handlers that were never
            // attached does nothing.
            if (_externalDevices.ContainsKey(device.DeviceName))
            {
                _externalDevices.Remove(device.DeviceName);
                //关闭设备
                device.StopMonitor();
                device.StateChanged -= device_StateChanged;
                device.DataRecived -= device_DataRecived;
            }
        }

        public void SafeUnRegistDevice(AbstrctExternalReader device)
        {
            // Any exception is logged and swallowed, including a null or unnamed device.
            try
            {
                UnRegistDevice(device);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("关闭设备异常", ex);
            }
        }

        public void Clear(bool dispose = false)
        {
            // The snapshot is needed because UnRegistDevice removes entries, and enumerating the
            // live dictionary while it changes would throw.
            foreach (var device in _externalDevices.Values.ToList())
            {
                UnRegistDevice(device);
                if (dispose)
                {
                    device.Dispose();
                }
            }
        }

        private void device_DataRecived(object sender, RecivedExternalDataEventArgs e)
        {
            RecivedExternalDeviceData?.Invoke(sender, e);
        }

        private void device_StateChanged(object sender, ExternalStateChangedEventArgs e)
        {
            ExternalDeviceStateChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// Uses the default string comparer, so device names are matched case-sensitively.
        /// </summary>
        private readonly IDictionary<string, AbstrctExternalReader> _externalDevices =
            new Dictionary<string, AbstrctExternalReader>();
    }
}
