/*
 * Carries the start argument of a StartDevice request, and stores a null argument unchanged
 * without any check.
 */
using Velraren.OnsiteClient.AppInfrastructure.ExternalDevice;
using System;

namespace Velraren.OnsiteClient.ExternalDeviceManager.Core.Message
{
    public class StartDeviceEventArgs:EventArgs
    {
        public StartDeviceEventArgs(DeviceStartArgument startArgument)
        {
            StartArgument = startArgument;
        }

        public DeviceStartArgument StartArgument { get; }
    }
}
