/*
 * Carries one raw JSON string received over IPC; handlers parse it themselves.
 */
using System;

namespace Velraren.OnsiteClient.AppInfrastructure.IPC
{
    public class RecivedRemoteMessageEventArgs : System.EventArgs
    {
        public RecivedRemoteMessageEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; }
    }
}
