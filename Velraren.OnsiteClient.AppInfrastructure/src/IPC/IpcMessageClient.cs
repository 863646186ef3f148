using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.AppInfrastructure.IPC
{
    public class IpcMessageClient : MarshalByRefObject, IMessageTransmitter
    {
        private readonly SendMessageService _sendMessageService;
        private readonly IpcServerOptions _serverOptions;
        public string Id { get; } = $"Client_{Guid.NewGuid()}";
        public event EventHandler<RecivedRemoteMessageEventArgs> RecivedRemoteMessage;

        public IpcMessageClient(IpcServerOptions serverOptions = null)
        {
            _serverOptions = serverOptions ?? new IpcServerOptions();

            var serverProvider = new BinaryServerFormatterSinkProvider()
            {
                TypeFilterLevel = TypeFilterLevel.Full
            };
            var properties = InitChannelProperties();
            var remotingIpcChannel = new IpcChannel(properties, null, serverProvider);
            // The client needs a channel of its own because the server calls back into this object
            // to deliver SendingToClient. TypeFilterLevel.Full lets the delegate used for that
            // subscription be deserialized.
            ChannelServices.RegisterChannel(remotingIpcChannel, false);

            string ipcUrl = $"ipc://{_serverOptions.PortName}/{_serverOptions.Route}";
            _sendMessageService = (SendMessageService)Activator.GetObject(typeof(SendMessageService), ipcUrl);
            _sendMessageService.SendingToClient += _ownerProcessMessageService_SendingToClient;
        }

        private IDictionary InitChannelProperties()
        {
            return new Dictionary<string, string>
            {
                { "portName", _serverOptions.PortName + "_Client" },
                { "name", _serverOptions.Name ?? "ipc" },
                { "authorizedGroup", _serverOptions.AuthorizedGroup ?? "Everyone" },
            };
        }

        /// <summary>
        /// Returning null gives an infinite lease, so the remote reference never expires while the
        /// process runs.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        public void SendMessage(string message)
        {
            _sendMessageService.ToServer(message);
        }

        /// <summary>
        /// Runs the blocking remoting call on a thread-pool task.
        /// </summary>
        public async Task SendMessageAsync(string message)
        {
            await Task.Factory.StartNew(() =>
            {
                SendMessage(message);
            });
        }

        public void _ownerProcessMessageService_SendingToClient(string message)
        {
            RecivedRemoteMessage?.Invoke(this, new RecivedRemoteMessageEventArgs(message));
        }
    }
}
