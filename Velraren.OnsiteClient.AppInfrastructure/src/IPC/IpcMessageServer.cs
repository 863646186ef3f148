/*
 * Hosts a SendMessageService over a remoting IPC channel so that another process can exchange
 * strings with this one. Start always calls Stop first, then registers the channel and the
 * well-known type and marshals a SendMessageService under Route. Messages from clients come in
 * through SendingToServer and are raised again as RecivedRemoteMessage. SendMessage raises
 * SendingToClient, which reaches every client that subscribed through its proxy.
 */
using Velraren.OnsiteClient.Infrastructure;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.AppInfrastructure.IPC
{
    public class IpcMessageServer : MarshalByRefObject, IMessageTransmitter
    {
        private SendMessageService _messageService;
        private IpcChannel _remotingIpcChannel;
        private ObjRef _ipcRefObject;

        public IpcServerOptions ServerOptions { get; }
        public string Id { get; } = $"Server_{Guid.NewGuid()}";

        /// <summary>
        /// 已有客户端订阅消息
        /// </summary>
        public bool HasClient => _messageService?.HasClient == true;

        public IpcMessageServer(IpcServerOptions serverOptions = null)
        {
            ServerOptions = serverOptions ?? new IpcServerOptions();
        }


        private IDictionary InitChannelProperties()
        {
            return new Dictionary<string, string>
            {
                { "portName", ServerOptions.PortName },
                { "name", ServerOptions.Name ?? "ipc" },
                { "authorizedGroup", ServerOptions.AuthorizedGroup ?? "Everyone" },
            };
        }

        private void InitIpcChannelService()
        {
            // The channel is reused only if it is still set; Stop normally nulls it, so each Start
            // builds a new one.
            if (_remotingIpcChannel == null)
            {
                var serverProvider = new BinaryServerFormatterSinkProvider()
                {
                    TypeFilterLevel = TypeFilterLevel.Full
                };
                var properties = InitChannelProperties();
                _remotingIpcChannel = new IpcChannel(properties, null, serverProvider);
            }

            ChannelServices.RegisterChannel(_remotingIpcChannel, false);//注册Channel 
            // Mono refuses to register a URI twice ("Uri already in use"), as a start after Stop would
            var wellKnownUri = $"ipc://{ServerOptions.PortName}/{ServerOptions.Route}";
            if (!RemotingConfiguration.GetRegisteredWellKnownServiceTypes().Any(t => t.ObjectUri == wellKnownUri))
                RemotingConfiguration.RegisterWellKnownServiceType(typeof(SendMessageService), wellKnownUri, WellKnownObjectMode.Singleton);//服务端向客户端广播消息 
            //客户端对象 
            if (_messageService == null)
            {
                _messageService = new SendMessageService();
                _messageService.SendingToServer += _remotingObject_ToServer;
            }
            // Marshal publishes this particular instance under Route, the path that clients
            // request. This way clients reach the object whose SendingToServer this server listens
            // to.
            _ipcRefObject = RemotingServices.Marshal(_messageService, ServerOptions.Route);
            foreach (var p in ((ChannelDataStore)_remotingIpcChannel.ChannelData).ChannelUris)
            {
                Console.WriteLine("The channel URI is {0}.", p);
            }
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }

        public void Start()
        {
            Stop();
            InitIpcChannelService();
        }

        /// <summary>
        /// The channel is unregistered and nulled only when some channel is registered; otherwise
        /// the field stays set and the next Start reuses it.
        /// </summary>
        public void Stop()
        {
            if (_remotingIpcChannel != null)
            {
                if (ChannelServices.RegisteredChannels.Length > 0)
                {
                    ChannelServices.UnregisterChannel(_remotingIpcChannel);
                    _remotingIpcChannel = null;
                }
            }

            if (_messageService != null)
            {
                _messageService.SendingToServer -= _remotingObject_ToServer;
                // Disconnecting drops the remote object, so the SendingToClient subscriptions of
                // existing clients are lost; the next Start creates a new service.
                RemotingServices.Disconnect(_messageService);
                _messageService = null;
            }
        }

        /// <summary>
        /// On failure the error is logged and the call is retried once; a second failure propagates
        /// to the caller.
        /// </summary>
        public void SendMessage(string message)
        {
            try
            {
                _messageService.ToClient(message);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                _messageService.ToClient(message);
            }
        }

        public async Task SendMessageAsync(string message)
        {
            await Task.Factory.StartNew(() =>
              {
                  SendMessage(message);
              });
        }

        public event EventHandler<RecivedRemoteMessageEventArgs> RecivedRemoteMessage;

        private void _remotingObject_ToServer(string message)
        {
            RecivedRemoteMessage?.Invoke(this, new RecivedRemoteMessageEventArgs(message));
        }
    }
}
