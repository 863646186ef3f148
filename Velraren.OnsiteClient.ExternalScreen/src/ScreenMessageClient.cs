/*
 * Carries JSON messages between the external screen and the main program over an IpcMessageClient.
 * Every message is a MessageBody holding a Type string and a Body. Incoming text is parsed once
 * loosely to read Type, then again as the matching typed message, and its body is raised through
 * one of four events. Outgoing calls wrap their payload the same way under a fixed type name. Text
 * that fails to parse, or has a Type not listed in the switch, is ignored.
 */
using System;
using Newtonsoft.Json;
using Velraren.OnsiteClient.AppInfrastructure.Enums;
using Velraren.OnsiteClient.AppInfrastructure.ExternalDevice;
using Velraren.OnsiteClient.AppInfrastructure.ExternalScreen;
using Velraren.OnsiteClient.AppInfrastructure.IPC;
using Velraren.OnsiteClient.AppInfrastructure.IPC.Messages;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;

namespace Velraren.OnsiteClient.ExternalScreen
{
    /// <summary>
    /// 扩展屏与主程序之间的消息通道（主程序 ExternalScreenMonitor 的客户端一侧）
    /// </summary>
    public class ScreenMessageClient
    {
        private readonly IpcMessageClient _messageClient;
        private readonly JsonMessageParser _messageParser = new JsonMessageParser();

        public event EventHandler<DisplayCheckinResultMessage> DisplayCheckinResult;
        public event EventHandler<ActivedCheckinPointChangedMessage> ActiveCheckinPointChanged;
        public event EventHandler<IdCardInfo> IdCardRecived;
        public event EventHandler<SimpleAttendee> GateAttendeeRecived;

        public ScreenMessageClient(ExternalScreenStartArgument argument)
        {
            // The channel name is fixed, while the port name and route come from the start
            // argument.
            _messageClient = new IpcMessageClient(new IpcServerOptions
            {
                Name = IpcServerOptions.ExternalScreenOptions.Name,
                PortName = argument.IpcPortName,
                Route = argument.IpcRoute
            });
            _messageClient.RecivedRemoteMessage += _messageClient_RecivedRemoteMessage;
        }

        private void _messageClient_RecivedRemoteMessage(object sender, RecivedRemoteMessageEventArgs e)
        {
            // Parsing as object only serves to read Type; each case below parses the same text
            // again into its typed message.
            if (_messageParser.TryParse<object>(e.Message, out var body))
            {
                switch (body.Type)
                {
                    case "DisplayCheckinResult":
                        if (_messageParser.TryParse<DisplayCheckinResultMessage>(e.Message, out var result))
                        {
                            DisplayCheckinResult?.Invoke(this, result.Body);
                        }
                        break;
                    case "ActiveCheckinPointChanged":
                        if (_messageParser.TryParse<ActivedCheckinPointChangedMessage>(e.Message, out var changed))
                        {
                            ActiveCheckinPointChanged?.Invoke(this, changed.Body);
                        }
                        break;
                    // Device data carries its payload as a JSON string in Source, which is
                    // deserialized a second time according to DeviceType. When the typed parse
                    // fails, the first condition is false and the else branch checks data for null
                    // before reading Body. A WingGate entry is forwarded only when UseFaceIdentify
                    // is set, so gate data without face comparison raises no event.
                    case "ReciveDeviceData":
                        // 主程序转发给自助签到屏的身份证数据
                        if (_messageParser.TryParse<DeviceDataMessage>(e.Message, out var data) && data.Body.DeviceType == DeviceType.IdCardReader)
                        {
                            IdCardRecived?.Invoke(this, JsonConvert.DeserializeObject<IdCardInfo>(data.Body.Source));
                        }
                        // 闸机刷卡后要比对人脸（双重校验）的参会人
                        else if (data != null && data.Body.DeviceType == DeviceType.WingGate && JsonConvert.DeserializeObject<GateCheckinInfo>(data.Body.Source) is GateCheckinInfo gate && gate.UseFaceIdentify)
                        {
                            GateAttendeeRecived?.Invoke(this, gate.Attendee);
                        }
                        break;
                }
            }
        }

        public void SendCheckinSuccess(ExScreenCheckinResultMessage message)
        {
            Send("ScreenCheckinSuccess", message);
        }

        public void SendPrintCertificate(ExScreenPrintCertificateMessage message)
        {
            Send("ScreenPrintCertificate", message);
        }

        public void SendCloseScreen(string templateId, ScreenState state)
        {
            Send("CloseScreen", new CloseScreenMessage { TemplateId = templateId, State = state });
        }

        /// <summary>
        /// Every outgoing message goes through here, so the type name and the body always travel
        /// together in one MessageBody.
        /// </summary>
        private void Send<T>(string type, T body)
        {
            _messageClient.SendMessage(_messageParser.ConvertToString(new MessageBody<T> { Type = type, Body = body }));
        }
    }
}
