/*
 * Bridges this process and the main application over an IPC client built from the external-device
 * options. Incoming text is parsed twice: first generically to read its Type, then as the matching
 * message class, and the result is raised as one of five events. Types that are not listed, and
 * text that fails either parse, are dropped without notice. The Send methods wrap a payload in a
 * MessageBody with a fixed Type string and send the JSON, either blocking or awaitable. The Type
 * strings must match what the main application dispatches on.
 */
using Velraren.OnsiteClient.AppInfrastructure.Enums;
using Velraren.OnsiteClient.AppInfrastructure.EventArgs;
using Velraren.OnsiteClient.AppInfrastructure.ExternalDevice;
using Velraren.OnsiteClient.AppInfrastructure.ExternalScreen;
using Velraren.OnsiteClient.AppInfrastructure.IPC;
using Velraren.OnsiteClient.AppInfrastructure.IPC.Messages;
using System;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.ExternalDeviceManager.Core.Message
{
    public class DeviceMessageClient
    {
        private readonly IpcMessageClient _messageClient;
        private readonly JsonMessageParser _messageParser = new JsonMessageParser();
        /// <summary>
        /// Each event is raised with delegate BeginInvoke, which on .NET Framework runs the handler
        /// on a thread-pool thread and accepts only a single target. Each event should therefore
        /// have at most one subscriber, and handlers must not assume the caller's thread.
        /// </summary>
        public event EventHandler<TryConnectDeviceEventArgs> TryConnectDevice;
        public event EventHandler<EnableOrDisableDeviceEventArgs> EnableOrDisableDevice;
        public event EventHandler<StartDeviceEventArgs> StartingDevice;
        public event EventHandler<ActivedCheckinPointChangedEventArgs> ActiveCheckinPointChanged;
        public event EventHandler<ActiveBventChangedEventArgs> ActiveBventChanged;
        public DeviceMessageClient()
        {
            _messageClient = new IpcMessageClient(IpcServerOptions.ExternalDeviceOptions);
            _messageClient.RecivedRemoteMessage += _messageClient_RecivedRemoteMessage;
        }
        private void _messageClient_RecivedRemoteMessage(object sender, RecivedRemoteMessageEventArgs e)
        {
            // The first parse reads only the envelope's Type. The message is parsed again inside
            // each case because the body shape depends on that Type.
            if (_messageParser.TryParse<object>(e.Message, out var body))
                switch (body.Type)
                {
                    case "TryConnectDevice":
                        {
                            if (_messageParser.TryParse<TryConnectDeviceMessage>(e.Message, out var msg))
                                TryConnectDevice?.BeginInvoke(this, new TryConnectDeviceEventArgs(msg.Body), null, null);
                            break;
                        }
                    case "EnableOrDisableDevice":
                        {
                            if (_messageParser.TryParse<EnableOrDisableDeviceMessage>(e.Message, out var msg))
                                EnableOrDisableDevice?.BeginInvoke(this, new EnableOrDisableDeviceEventArgs(msg.Body), null, null);
                            break;
                        }
                    case "StartDevice":
                        {
                            if (_messageParser.TryParse<DeviceStartArgument>(e.Message, out var msg))
                                StartingDevice?.BeginInvoke(this, new StartDeviceEventArgs(msg.Body), null, null);
                            break;
                        }
                    case "ActiveCheckinPointChanged":
                        {
                            // A parsed message with a null Body makes the event-args constructor
                            // throw here, on the receiving thread, before any handler runs.
                            if (_messageParser.TryParse<ActivedCheckinPointChangedMessage>(e.Message, out var msg))
                                ActiveCheckinPointChanged?.BeginInvoke(this, new ActivedCheckinPointChangedEventArgs(msg.Body), null, null);
                            break;
                        }
                    case "ActiveBventChanged":
                        {
                            // Only the two bventids are passed on, unpacked into the event args
                            // rather than the message object itself.
                            if (_messageParser.TryParse<ActivedBventChangedMessage>(e.Message, out var msg))
                                ActiveBventChanged?.BeginInvoke(this, new ActiveBventChangedEventArgs(msg.Body.ActivedBventId, msg.Body.OldBventId), null, null);
                            break;
                        }
                }
        }

        public void SendTryConnectMessage(TryConnectDeviceMessage msg)
        {
            // The same "TryConnectDevice" Type string that the receiver switches on is used for
            // outgoing requests.
            var metaData = new MessageBody<TryConnectDeviceMessage>() { Type = "TryConnectDevice", Body = msg };
            var data = _messageParser.ConvertToString(metaData);
            _messageClient.SendMessage(data);
        }

        public void SendDeviceStateChanedMessage(string deviceName, DeviceType deviceType, string description, ExternalStateChangedEventArgs args)
        {
            // The state transition fields are copied from args, and the name, type and description
            // come from the caller. The main application receives this as "DeviceStateChanged".
            var metaData = new MessageBody<DeviceStateMessage>() { Type = "DeviceStateChanged", Body = new DeviceStateMessage() { DeviceName = deviceName, DeviceType = deviceType, NewState = args.NewState, OldState = args.OldState, ChangedTime = args.ChangedTime, Description = description } };
            var data = _messageParser.ConvertToString(metaData);
            _messageClient.SendMessage(data);
        }

        public async Task SendDeviceStateChanedMessageAsync(string deviceName, DeviceType deviceType, string description, ExternalStateChangedEventArgs args)
        {
            var metaData = new MessageBody<DeviceStateMessage>() { Type = "DeviceStateChanged", Body = new DeviceStateMessage() { DeviceName = deviceName, DeviceType = deviceType, NewState = args.NewState, OldState = args.OldState, ChangedTime = args.ChangedTime, Description = description } };
            var data = _messageParser.ConvertToString(metaData);
            await _messageClient.SendMessageAsync(data);
        }

        public void SendReciveDeviceDataMessage(string deviceName, DeviceType deviceType, DirectionRecordData data)
        {
            // Only the record fields are copied out of data, so a null data throws before anything
            // is sent.
            var metaData = new MessageBody<DeviceDataMessage>() { Type = "ReciveDeviceData" };
            metaData.Body = new DeviceDataMessage() { DeviceName = deviceName, DeviceType = deviceType, Direction = data.Direction, RecordDateTime = data.RecordDateTime, RecordId = data.RecordId, Source = data.Source };
            var dto = _messageParser.ConvertToString(metaData);
            _messageClient.SendMessage(dto);
        }

        public async Task SendReciveDeviceDataMessageAsync(string deviceName, DeviceType deviceType, DirectionRecordData data)
        {
            var metaData = new MessageBody<DeviceDataMessage>() { Type = "ReciveDeviceData" };
            metaData.Body = new DeviceDataMessage() { DeviceName = deviceName, DeviceType = deviceType, Direction = data.Direction, RecordDateTime = data.RecordDateTime, RecordId = data.RecordId, Source = data.Source };
            var dto = _messageParser.ConvertToString(metaData);
            await _messageClient.SendMessageAsync(dto);
        }
    }
}
