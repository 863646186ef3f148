/*
 * Event argument that wraps a DisplayCheckinResultMessage; the message is set once in the
 * constructor and cannot be replaced.
 */
using System;

namespace Velraren.OnsiteClient.AppInfrastructure.ExternalScreen
{
    public class DisplayCheckinResultEventArgs : System.EventArgs
    {
        public DisplayCheckinResultEventArgs(DisplayCheckinResultMessage message)
        {
            Message = message;
        }

        public DisplayCheckinResultMessage Message { get; }
    }
}
