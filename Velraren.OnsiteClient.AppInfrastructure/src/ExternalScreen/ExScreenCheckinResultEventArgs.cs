/*
 * Carries the body parsed from a "ScreenCheckinSuccess" message to ExtScreenCheckinSuccessMessage
 * handlers; the message is fixed at construction.
 */
using System;

namespace Velraren.OnsiteClient.AppInfrastructure.ExternalScreen
{
    public class ExScreenCheckinResultEventArgs : System.EventArgs
    {
        public ExScreenCheckinResultEventArgs(ExScreenCheckinResultMessage message)
        {
            Message = message;
        }

        public ExScreenCheckinResultMessage Message { get; }
    }
}
