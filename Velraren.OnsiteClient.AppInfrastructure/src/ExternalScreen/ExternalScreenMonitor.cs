/*
 * Launches at most one external screen process and exchanges JSON messages with it over a remoting
 * IPC server. The singleton's constructor subscribes to event-bus changes, attaches the server's
 * receive handler and starts the server. DisplayScreen, EditScreen and CreateScreen each build a
 * start argument that holds this server's port and route. StartScreen passes that argument to the
 * child executable as base64-encoded JSON. The stored argument and the Process handle together
 * mean "a screen is active"; the Exited handler clears both, raises ExtScreenProcessExited and
 * restarts the server. Send methods push messages out, and incoming messages are routed by their
 * Type field to events or to CloseScreen.
 */
using Velraren.OnsiteClient.AppInfrastructure.EventArgs;
using Velraren.OnsiteClient.AppInfrastructure.ExternalDevice;
using Velraren.OnsiteClient.AppInfrastructure.IPC;
using Velraren.OnsiteClient.AppInfrastructure.IPC.Messages;
using Velraren.OnsiteClient.AppInfrastructure.Win32;
using Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.EventDispatch;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.AppInfrastructure.ExternalScreen
{
    public class ExternalScreenMonitor
    {
        /// <summary>
        /// Created when the class is first used; the private constructor then starts the IPC
        /// server, so touching Instance is enough to open the endpoint that the screen process
        /// connects to.
        /// </summary>
        public static readonly ExternalScreenMonitor Instance = new ExternalScreenMonitor();
        private readonly IpcMessageServer _messageServer;

        /// <summary>
        /// Raised synchronously inside the receive handler, on the thread that delivered the IPC
        /// message.
        /// </summary>
        public event EventHandler<ExScreenCheckinResultEventArgs> ExtScreenCheckinSuccessMessage;

        public event EventHandler<PrintCertificateEventArgs> PrintCertificateMessage;

        /// <summary>
        /// Handle to the running screen process; StartScreen sets it and the Exited handler sets it
        /// back to null.
        /// </summary>
        private Process _extScreenProcess;
        /// <summary>
        /// Start argument of the running screen. Together with _extScreenProcess it decides
        /// HasScreenActived, and its State and ScreenType decide which messages are sent.
        /// </summary>
        private ExternalScreenStartArgument _activedScreenMessage;

        private readonly JsonMessageParser _messageParser = new JsonMessageParser();
        private bool _startted;

        /// <summary>
        /// Private, so the event-bus subscriptions and the receive handler are attached once,
        /// through Instance; Start runs last so the handler is already in place when clients can
        /// connect.
        /// </summary>
        private ExternalScreenMonitor()
        {
            EventBus.Subscribe<ActiveCheckinPointChangedEventArgs>("ActiveCheckinPointChanged", OnActiveCheckinPointChanged);
            EventBus.Subscribe<ActiveBventChangedEventArgs>("ActiveBventChanged", OnActiveBventChanged);
            _messageParser = new JsonMessageParser();
            _messageServer = new IpcMessageServer(IpcServerOptions.ExternalScreenOptions);
            _messageServer.RecivedRemoteMessage += _messageServer_RecivedRemoteMessage;
            Start();
        }

        public void Start()
        {
            if (_startted)
            {
                return;
            }

            _messageServer.Start();
            _startted = true;
        }

        public void Stop()
        {
            if (_startted)
            {
                _messageServer.Stop();
                _startted = false;
            }
        }

        /// <summary>
        /// Opens a saved template in Displaying state. The template's ScreenType and Id are kept so
        /// that ActivedScreenType and DisplayScreenTemplateId can report them later. A null
        /// template throws before anything is launched.
        /// </summary>
        public void DisplayScreen(ScreenStyleTemplate template, string checkinPointId)
        {
            if (template == null)
            {
                throw new ArgumentNullException(nameof(template));
            }

            var message = new ExternalScreenStartArgument
            {
                BventId = ClientRuntimes.Settings.SelectedBventId,
                CheckinPointId = checkinPointId,
                State = ScreenState.Displaying,
                ScreenTemplateId = template.Id,
                ScreenType = template.ScreenType,
                IpcPortName = _messageServer.ServerOptions.PortName,
                IpcRoute = _messageServer.ServerOptions.Route
            };

            StartScreen(message);
        }

        /// <summary>
        /// Opens a template in Editing state. Null, empty and whitespace ids all throw
        /// ArgumentNullException. While editing, ActivedScreenType and DisplayScreenTemplateId
        /// return empty strings.
        /// </summary>
        public void EditScreen(string templateId)
        {
            if (string.IsNullOrWhiteSpace(templateId))
            {
                throw new ArgumentNullException(nameof(templateId));
            }

            var message = new ExternalScreenStartArgument
            {
                BventId = ClientRuntimes.Settings.SelectedBventId,
                State = ScreenState.Editing,
                ScreenTemplateId = templateId,
                IpcPortName = _messageServer.ServerOptions.PortName,
                IpcRoute = _messageServer.ServerOptions.Route
            };

            StartScreen(message);
        }

        /// <summary>
        /// Opens the screen in Creating state. It passes a type, name and size instead of a
        /// template id, and none of the arguments are validated.
        /// </summary>
        public void CreateScreen(string screenType, string name, Size screenSize)
        {
            var message = new ExternalScreenStartArgument
            {
                BventId = ClientRuntimes.Settings.SelectedBventId,
                State = ScreenState.Creating,
                ScreenType = screenType,
                ScreenSize = screenSize,
                TemplateName = name,
                IpcPortName = _messageServer.ServerOptions.PortName,
                IpcRoute = _messageServer.ServerOptions.Route
            };

            StartScreen(message);
        }

        /// <summary>
        /// Does nothing when no screen is active. The server is stopped before the process is
        /// killed, and _extScreenProcess_Exited starts it again once the exit is observed.
        /// </summary>
        public void CloseScreen()
        {
            if (HasScreenActived)
            {
                Stop();
                _extScreenProcess.Kill();
            }
        }

        /// <summary>
        /// If a screen is already active, its window is brought forward and the new argument is
        /// dropped. For example, a DisplayScreen call during editing leaves the editing screen in
        /// place.
        /// </summary>
        private void StartScreen(ExternalScreenStartArgument message)
        {
            if (HasScreenActived)
            {
                Win32Methods.ShowWindowByHandle(_extScreenProcess.MainWindowHandle);
                return;
            }

            _activedScreenMessage = message;

            _extScreenProcess = new Process();
            try
            {
                _extScreenProcess.Exited -= _extScreenProcess_Exited;
                _extScreenProcess.Exited += _extScreenProcess_Exited;
                _extScreenProcess.StartInfo = new ProcessStartInfo
                {
                    UseShellExecute = false,
                    FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OnsiteClient.ExternalScreen.exe"),
                    Arguments = Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(message)))
                };
                // Without this, Process never raises Exited, and the state that
                // _extScreenProcess_Exited clears would stay set after the screen closes.
                _extScreenProcess.EnableRaisingEvents = true;
                _extScreenProcess.Start();
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                // Kill throws InvalidOperationException when the process never started. That
                // exception is swallowed, so the caller sees the original launch exception.
                try
                {
                    _extScreenProcess.Kill();
                }
                catch (InvalidOperationException)
                {
                }
                throw;
            }
        }

        public event EventHandler<ExtScreenProcessExitedArgs> ExtScreenProcessExited;

        /// <summary>
        /// Runs after the screen process ends, whether CloseScreen killed it or it closed by
        /// itself. The old argument is captured before it is cleared, so subscribers learn which
        /// screen ended. Start reopens a server that CloseScreen stopped, and does nothing if the
        /// server is already running.
        /// </summary>
        private void _extScreenProcess_Exited(object sender, System.EventArgs e)
        {
            (sender as Process)?.Dispose();
            _extScreenProcess = null;
            var oldMessage = _activedScreenMessage;
            _activedScreenMessage = null;
            ExtScreenProcessExited?.Invoke(this, new ExtScreenProcessExitedArgs(oldMessage));
            Start();
        }

        /// <summary>
        /// True only while both the start argument and the process handle are set.
        /// </summary>
        public bool HasScreenActived
        {
            get
            {
                return _activedScreenMessage != null && _extScreenProcess != null;
            }
        }

        /// <summary>
        /// Empty string unless an active screen is in Displaying state; SendIdCardReaderDataMessage
        /// compares this value with a screen type name.
        /// </summary>
        private string ActivedScreenType
        {
            get
            {
                if (!HasScreenActived || _activedScreenMessage.State != ScreenState.Displaying)
                {
                    return "";
                }

                return _activedScreenMessage.ScreenType;
            }
        }

        /// <summary>
        /// Checks only the start argument, not the process. It throws when no screen has been
        /// started or the last one has exited.
        /// </summary>
        public ScreenState ActivedScreenState
        {
            get
            {
                if (_activedScreenMessage == null)
                {
                    throw new InvalidOperationException("没有任何开启的扩展屏");
                }

                return _activedScreenMessage.State;
            }
        }

        /// <summary>
        /// Empty string when no screen is displayed, including while a screen is being edited or
        /// created.
        /// </summary>
        public string DisplayScreenTemplateId
        {
            get
            {
                if (!HasScreenActived || _activedScreenMessage.State != ScreenState.Displaying)
                {
                    return "";
                }

                return _activedScreenMessage.ScreenTemplateId;
            }
        }

        /// <summary>
        /// Closes the screen only when the bvent id actually changes; a repeated notification for
        /// the same id leaves it running.
        /// </summary>
        private void OnActiveBventChanged(object sender, ActiveBventChangedEventArgs args)
        {
            if (HasScreenActived && args.OldBventId != args.ActivedBventId)
            {
                CloseScreen();
            }
        }

        /// <summary>
        /// Every check-in point change is sent with direction "In";
        /// SendActivedCheckinPointChangedMessage skips it unless a screen is displaying.
        /// </summary>
        private void OnActiveCheckinPointChanged(object sender, ActiveCheckinPointChangedEventArgs args)
        {
            SendActivedCheckinPointChangedMessage(args.ActivedCheckinPointId, "In");
        }

        /// <summary>
        /// 签到成功，通知扩展屏
        /// </summary>
        public void SendCheckinSucceedMessage(string attendeeId, string bventId, string checkinStatus)
        {
            // When no screen is active nothing is sent, and the result is dropped rather than
            // queued.
            if (HasScreenActived)
            {
                var message = new MessageBody<DisplayCheckinResultMessage>
                {
                    Type = "DisplayCheckinResult",
                    Body = new DisplayCheckinResultMessage
                    {
                        CheckinStatus = checkinStatus,
                        AttendeeId = attendeeId,
                        BventId = bventId
                    }
                };

                _messageServer.SendMessage(_messageParser.ConvertToString(message));
            }
        }

        /// <summary>
        /// Unlike the other senders, this one does not check for an active screen. The message goes
        /// to any client subscribed to the server.
        /// </summary>
        public void SendGateCheckinDataMessage(DeviceDataMessage deviceDataMessage)
        {
            var message = new MessageBody<DeviceDataMessage>
            {
                Type = "ReciveDeviceData",
                Body = deviceDataMessage
            };

            _messageServer.SendMessage(_messageParser.ConvertToString(message));
        }

        public void SendIdCardReaderDataMessage(DeviceDataMessage deviceDataMessage)
        {
            // Card-reader data reaches only a displayed screen of type "SelfHelpCheckin". It uses
            // the same "ReciveDeviceData" type as gate data.
            if (ActivedScreenType != "SelfHelpCheckin")
            {
                return;
            }

            var message = new MessageBody<DeviceDataMessage>
            {
                Type = "ReciveDeviceData",
                Body = deviceDataMessage
            };

            _messageServer.SendMessage(_messageParser.ConvertToString(message));
        }

        /// <summary>
        /// 签到失败，通知扩展屏
        /// </summary>
        public void SendCheckinFailedMessage(string checkinStatus)
        {
            // Only CheckinStatus is set, so AttendeeId and BventId are serialized as null.
            if (HasScreenActived)
            {
                var message = new MessageBody<DisplayCheckinResultMessage>
                {
                    Type = "DisplayCheckinResult",
                    Body = new DisplayCheckinResultMessage { CheckinStatus = checkinStatus }
                };

                _messageServer.SendMessage(_messageParser.ConvertToString(message));
            }
        }

        public void SendActivedCheckinPointChangedMessage(string activedCheckinPointId, string direction)
        {
            // Editing and creating screens never receive check-in point changes.
            if (HasScreenActived && _activedScreenMessage.State == ScreenState.Displaying)
            {
                var message = new MessageBody<ActivedCheckinPointChangedMessage>
                {
                    Type = "ActiveCheckinPointChanged",
                    Body = new ActivedCheckinPointChangedMessage { CheckinPointId = activedCheckinPointId, Direction = direction }
                };

                _messageServer.SendMessage(_messageParser.ConvertToString(message));
            }
        }

        /// <summary>
        /// Each message is parsed twice: first with an object body only to read Type, then with the
        /// concrete body type for that case. Parse failures are logged by JsonMessageParser and the
        /// message is dropped, and unknown types are ignored.
        /// </summary>
        private void _messageServer_RecivedRemoteMessage(object sender, RecivedRemoteMessageEventArgs e)
        {
            if (_messageParser.TryParse<object>(e.Message, out var recivedMessage))
            {
                switch (recivedMessage.Type)
                {
                    case "ScreenCheckinSuccess":
                        if (_messageParser.TryParse<ExScreenCheckinResultMessage>(e.Message, out var checkinMessageBody))
                        {
                            ExtScreenCheckinSuccessMessage?.Invoke(this, new ExScreenCheckinResultEventArgs(checkinMessageBody.Body));
                        }
                        break;
                    case "ScreenPrintCertificate":
                        if (_messageParser.TryParse<ExScreenPrintCertificateMessage>(e.Message, out var printMessageBody))
                        {
                            PrintCertificateMessage?.Invoke(this, new PrintCertificateEventArgs(printMessageBody.Body));
                        }
                        break;

                    case "CloseScreen":
                        if (_messageParser.TryParse<CloseScreenMessage>(e.Message, out var closeScreenMessage))
                        {
                            // not on the remoting thread serving this message: Stop() unregisters its channel, which aborts it under Mono
                            Task.Run(() => CloseScreen());
                        }
                        break;
                }
            }
        }
    }
}
