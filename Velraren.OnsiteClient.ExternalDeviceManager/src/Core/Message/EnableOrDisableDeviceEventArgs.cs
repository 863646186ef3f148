/*
 * Carries an enable-or-disable request from the main application to its single subscriber, and
 * passes a null message through unchanged.
 */
using Velraren.OnsiteClient.AppInfrastructure.ExternalDevice;
using System;

namespace Velraren.OnsiteClient.ExternalDeviceManager.Core.Message
{
    public class EnableOrDisableDeviceEventArgs:EventArgs
    {
        public EnableOrDisableDeviceEventArgs(EnableOrDisableDeviceMessage message)
        {
            Message = message;
        }

        public EnableOrDisableDeviceMessage Message { get; }
    }
}
