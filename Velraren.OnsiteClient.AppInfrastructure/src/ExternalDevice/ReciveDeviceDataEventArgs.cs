/*
 * Wraps one received DeviceDataMessage for the ReciveDeviceData event; the data is set once in the
 * constructor.
 */
using System;

namespace Velraren.OnsiteClient.AppInfrastructure.ExternalDevice
{
    public class ReciveDeviceDataEventArgs : System.EventArgs
    {
        public ReciveDeviceDataEventArgs(DeviceDataMessage data)
        {
            DeviceData = data;
        }

        public DeviceDataMessage DeviceData { get; }
    }
}
