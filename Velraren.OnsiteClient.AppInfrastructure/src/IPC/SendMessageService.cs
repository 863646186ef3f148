/*
 * Remoted object shared by both sides. The server calls ToClient to raise SendingToClient for
 * subscribed clients, and clients call ToServer to raise SendingToServer in the server process. A
 * null lease keeps it alive.
 */
using System;

namespace Velraren.OnsiteClient.AppInfrastructure.IPC
{
    class SendMessageService : MarshalByRefObject
    {
        public event MessageSender SendingToClient;

        public event MessageSender SendingToServer;

        public bool HasClient => SendingToClient != null;

        public void ToClient(string message)
        {
            SendingToClient?.Invoke(message);
        }

        public void ToServer(string message)
        {
            SendingToServer?.Invoke(message);
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
