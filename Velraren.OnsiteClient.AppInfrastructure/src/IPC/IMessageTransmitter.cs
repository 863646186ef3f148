/*
 * Contract for an IPC endpoint, identified by Id, that sends string messages synchronously or
 * asynchronously and raises an event when a remote message arrives.
 */
using System;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.AppInfrastructure.IPC
{
    public interface IMessageTransmitter
    {
        string Id { get; }
        void SendMessage(string message);
        Task SendMessageAsync(string message);

        event EventHandler<RecivedRemoteMessageEventArgs> RecivedRemoteMessage;
    }

    internal delegate void MessageSender(string message);

}
