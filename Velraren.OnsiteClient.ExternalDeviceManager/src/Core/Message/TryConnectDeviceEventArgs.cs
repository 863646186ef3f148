/*
 * Carries a connect request from the main application, and unlike the other args it does not
 * derive from EventArgs.
 */
using Velraren.OnsiteClient.AppInfrastructure.ExternalDevice;

namespace Velraren.OnsiteClient.ExternalDeviceManager.Core.Message
{
    public class TryConnectDeviceEventArgs
    {
        public TryConnectDeviceEventArgs(TryConnectDeviceMessage message)
        {
            Message = message;
        }

        public TryConnectDeviceMessage Message { get; }
    }
}
