/*
 * Runs the device manager executable as a child process and exchanges JSON MessageBody envelopes
 * with it over an IPC message server, choosing the action by each envelope's Type. The singleton
 * listens for active checkin point and active Bvent changes on the event bus and forwards them
 * while the child is alive. StartExternalDevice launches the child and then sends StartDevice
 * messages once a client connects. Incoming messages update a state table keyed by device name,
 * the static ID card reader info and two events, and gate and ID card data are passed on to
 * ExternalScreenMonitor. After the child exits it is relaunched and its remembered devices are
 * resent, up to a limit.
 */
using Velraren.OnsiteClient.AppInfrastructure.EventArgs;
using Velraren.OnsiteClient.AppInfrastructure.ExternalScreen;
using Velraren.OnsiteClient.AppInfrastructure.Enums;
using Velraren.OnsiteClient.AppInfrastructure.IPC;
using Velraren.OnsiteClient.AppInfrastructure.IPC.Messages;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.EventDispatch;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.AppInfrastructure.ExternalDevice
{
    public class ExternalDeviceMonitor
    {
        /// <summary>
        /// The constructor is private, so the event bus subscriptions and the message server are
        /// set up once, when this instance is created.
        /// </summary>
        public static readonly ExternalDeviceMonitor Instance = new ExternalDeviceMonitor();
        /// <summary>
        /// Latest state per device name, replaced wholesale by each DeviceStateChanged message;
        /// nothing in this class removes entries.
        /// </summary>
        private readonly ConcurrentDictionary<string, DeviceStateMessage> _deviceStatus = new ConcurrentDictionary<string, DeviceStateMessage>();
        /// <summary>
        /// StartDevice arguments keyed by device name, recorded after each send so
        /// _edmProcess_Exited can replay them; a later argument with the same name replaces the
        /// earlier one.
        /// </summary>
        private readonly ConcurrentDictionary<string, DeviceStartArgument> _deviceStartArguments=new ConcurrentDictionary<string, DeviceStartArgument>(); 
        private ExternalDeviceMonitor()
        {

            EventBus.Subscribe<ActiveCheckinPointChangedEventArgs>("ActiveCheckinPointChanged", OnActiveCheckinPointChanged);
            EventBus.Subscribe<ActiveBventChangedEventArgs>("ActiveBventChanged", OnActiveBventChanged);

            // The server is only created here; StartExternalDevice starts it.
            _messageServer = new IpcMessageServer(IpcServerOptions.ExternalDeviceOptions);
            _messageServer.RecivedRemoteMessage += _messageServer_RecivedRemoteMessage;
           
        }

        /// <summary>
        /// Although this is declared below the constructor, field initializers run before the
        /// constructor body, so the parser exists before any message handler is attached.
        /// </summary>
        private readonly JsonMessageParser _messageParser = new JsonMessageParser();

        private void _messageServer_RecivedRemoteMessage(object sender, RecivedRemoteMessageEventArgs e)
        {
            // The first parse reads only Type; each case parses again into its typed body, and a
            // message that fails either parse is dropped without notice.
            if (_messageParser.TryParse(e.Message, out MessageBody<object> msg))
            {
                switch (msg.Type)
                {


                    case "TryConnectDevice":
                        if (!_messageParser.TryParse<TryConnectDeviceMessage>(e.Message, out var msgData))
                        {
                            return;
                        }
                        var data = msgData.Body;
                        if (data.DeviceType == DeviceType.IdCardReader)
                        {
                            // Only ID card reader attempts are kept, and each one overwrites the
                            // last.
                            ExternalDeviceRunningInfo.LastConnectIdCardReaderMessage = data;
                        }
                        break;
                    case "DeviceStateChanged":
                        if (!_messageParser.TryParse<DeviceStateMessage>(e.Message, out var stateMsg))
                        {
                            return;
                        }

                        var state = stateMsg.Body;
                        // Keyed by DeviceName, not DeviceId, so two devices with the same name
                        // share one entry.
                        _deviceStatus.AddOrUpdate(state.DeviceName, state, (oldKey, oldValue) => { return state; });
                        // Raised after the table is updated, so a handler calling GetDeviceStates
                        // sees the new state; the event carries no data.
                        DeviceStateChanged?.Invoke(this, new System.EventArgs());
                        if (state.DeviceType == DeviceType.IdCardReader)
                        {
                            // GetDeviceStateStr returns null for any state other than the three it
                            // maps, and ?? then keeps the previous status text.
                            ExternalDeviceRunningInfo.IdCardReaderStatus = GetDeviceStateStr(state.NewState) ?? ExternalDeviceRunningInfo.IdCardReaderStatus;
                        }
                        break;
                    case "ReciveDeviceData":
                        if (_messageParser.TryParse<DeviceDataMessage>(e.Message, out var deviceDataMsg))
                        {
                            var deviceData = deviceDataMsg.Body;
                            // Subscribers see every data message before the type-specific
                            // forwarding below.
                            ReciveDeviceData?.Invoke(this, new ReciveDeviceDataEventArgs(deviceDataMsg.Body));
                            if (deviceData.DeviceType == DeviceType.WingGate)
                            {
                                GateCheckinNotice(deviceData);
                            }
                            if (deviceData.DeviceType == DeviceType.IdCardReader)
                            {
                                ExternalScreenMonitor.Instance.SendIdCardReaderDataMessage(deviceData);
                            }
                        }

                        break;

                    default:
                        break;
                }


            }

        }

        /// <summary>
        /// Maps Disconnected, Connected and Broken to the Chinese status text for not connected,
        /// connected and fault; any other value yields null.
        /// </summary>
        public string GetDeviceStateStr(ExternalDeviceState state)
        {
            var str = default(string);

            switch (state)
            {
                case ExternalDeviceState.Disconnected:
                    str = "未连接";
                    break;
                case ExternalDeviceState.Connected:
                    str = "已连接";
                    break;
                case ExternalDeviceState.Broken:
                    str = "故障";
                    break;
            }
            return str;
        }
        private void OnActiveCheckinPointChanged(object sender, ActiveCheckinPointChangedEventArgs args)
        {
            // Event bus changes are always reported with direction "In"; other callers of
            // SendActivedCheckinPointChangedMessage choose their own direction.
            SendActivedCheckinPointChangedMessage(args.ActivedCheckinPointId, "In");
        }

        private void OnActiveBventChanged(object sender, ActiveBventChangedEventArgs args)
        {
            // Sent only while the child is alive; a change made while it is down is not queued.
            if (EdmProcessIsActived)
            {
                _messageServer.SendMessage(_messageParser.ConvertToString(new MessageBody<ActivedBventChangedMessage>()
                {
                    Type = "ActiveBventChanged",
                    Body = new ActivedBventChangedMessage { ActivedBventId = args.ActivedBventId, OldBventId = args.OldBventId }
                }));
            }
        }

        public void SendActivedCheckinPointChangedMessage(string activedCheckinPointId, string direction)
        {
            if (EdmProcessIsActived)
            {
                _messageServer.SendMessage(_messageParser.ConvertToString(new MessageBody<ActivedCheckinPointChangedMessage>()
                {
                    Type = "ActiveCheckinPointChanged",
                    Body = new ActivedCheckinPointChangedMessage()
                    {
                        CheckinPointId = activedCheckinPointId,
                        Direction = direction,
                    }
                }));
            }
        }

        /// <summary>
        /// Treats Source as GateCheckinInfo JSON and forwards only records that have an attendee;
        /// the whole DeviceDataMessage, not the parsed object, goes to the screen, and a parse
        /// exception is logged and swallowed.
        /// </summary>
        public void GateCheckinNotice(DeviceDataMessage data)
        {
            //将结果集解析出来，并将匹配的数据发送到大屏
            try
            {
                var gateCheckinRes = JsonConvert.DeserializeObject<GateCheckinInfo>(data.Source);
                if (gateCheckinRes != null && gateCheckinRes.Attendee != null)
                {

                    ExternalScreenMonitor.Instance.SendGateCheckinDataMessage(data);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// 当前连接设备的状态
        /// </summary>
        /// <returns></returns>
        public List<DeviceStateMessage> GetDeviceStates()
        {
            // Returns a new list, but the message objects in it are the same ones held in the
            // table.
            return _deviceStatus.Values.ToList();
        }

        /// <summary>
        /// 启动外接设备管理器
        /// </summary>
        public void StartExternalDevice(DeviceStartArgument startArgument = null)
        {
            // The launch runs only when no child is alive; otherwise only the device start step
            // below runs.
            if (!EdmProcessIsActived)
            {
                _messageServer.Start();

                // Disposes the previous, already exited, Process object before it is replaced.
                _edmProcess?.Dispose();
                _edmProcess = new Process();
                _edmProcess.Exited -= _edmProcess_Exited;
                _edmProcess.Exited += _edmProcess_Exited;
                var currentProcess = Process.GetCurrentProcess();

                var deviceManagerStartArgument = new DeviceManagerStartArgument
                {
                    OwnerProcessId = currentProcess.Id,
                    OwnerProcessName = currentProcess.ProcessName,
                    BventId = ClientRuntimes.Settings?.SelectedBventId,
                    CheckinPointId = ClientRuntimes.Settings?.SelectedCheckPointId
                };



                // UseShellExecute must be false for RedirectStandardError. The JSON is passed as
                // Base64 of its UTF-8 bytes, so quotes and spaces turn into one token of letters,
                // digits, '+', '/' and '='.
                _edmProcess.StartInfo = new ProcessStartInfo

                {
                    UseShellExecute = false,
                    FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, EdmAppName),
                    Arguments = Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(deviceManagerStartArgument))),
                    RedirectStandardError = true,

                };
                // Without this the Exited handler would never be called.
                _edmProcess.EnableRaisingEvents = true;
                _edmProcess.Start();
                // Reads the redirected error stream asynchronously so it keeps being drained.
                _edmProcess.BeginErrorReadLine();
            }

            if (startArgument != null)
            {
                // Runs on a task so the caller does not block for up to about 31 seconds.
                Task.Factory.StartNew(() =>
                {
                    // 外接设备管理器连上之前发出的指令会丢失
                    System.Threading.SpinWait.SpinUntil(() => _messageServer.HasClient, 30000);
                    System.Threading.Thread.Sleep(1000);
                    _messageServer.SendMessage(_messageParser.ConvertToString(new MessageBody<DeviceStartArgument>()
                    {
                        Type = "StartDevice",
                        Body = startArgument
                    }));
                    // Recorded after the send, keyed by DeviceName, for replay after a restart.
                    _deviceStartArguments.AddOrUpdate(startArgument.DeviceName, startArgument, (oldKey, oldValue) => { return startArgument; });
                });
                
            }
        }

        public void TryConnectDevice(TryConnectDeviceMessage message)
        {
            // A null message is ignored; unlike the change notifications, this send does not check
            // whether the child is alive.
            if (message == null)
            {
                return;
            }
            _messageServer.SendMessage(_messageParser.ConvertToString(new MessageBody<TryConnectDeviceMessage>()
            {
                Type = "TryConnectDevice",
                Body = message
            }));
        }

        public void EnableOrDisableDevice(EnableOrDisableDeviceMessage args)
        {
            // A null argument is ignored; this send also does not check EdmProcessIsActived.
            if (args == null)
            {
                return;
            }
            _messageServer.SendMessage(_messageParser.ConvertToString(new MessageBody<EnableOrDisableDeviceMessage>()
            {
                Type = "EnableOrDisableDevice",
                Body = args
            }));
        }

        /// <summary>
        /// 外接设备管理器进程退出后，尝试重新启动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _edmProcess_Exited(object sender, System.EventArgs e)
        {
            // The count is only reset when the limit is reached, not after a restart that works.
            // Exits 1 to 4 each restart the child; on the 5th, EdmProcessMultipleTimesExited is
            // raised, the count goes back to 0 and no restart is made.
            _externalExitCount++;
            Logger.Error(new Exception($"外接程序第[{_externalExitCount}]次异常退出，异常退出编号[{_edmProcess.ExitCode}]！"));
            if (_externalExitCount < 5)
            {
                // Stopped here and started again by StartExternalDevice, which relaunches because
                // the old process has exited.
                _messageServer.Stop();
                // Relaunches with no device argument, and then each remembered argument is
                // replayed.
                StartExternalDevice();
                // Blocks the Exited callback for one second.
                System.Threading.Thread.Sleep(1000);
                foreach (var deviceStartArgument in _deviceStartArguments)
                {
                    // The new child is alive at this point, so each call skips the launch and only
                    // queues a send that waits for a client.
                    StartExternalDevice(deviceStartArgument.Value);
                }
            }
            else
            {
                EdmProcessMultipleTimesExited?.Invoke(this, new System.EventArgs());
                _externalExitCount = 0;
            }

        }

        /// <summary>
        /// 关闭外接设备管理器（外接设备管理器应该不复存在）
        /// </summary>
        public void StopExternalDeviceManager()
        {
            if (_edmProcess != null && !_edmProcess.HasExited)
            {
                // Unhooks Exited before Kill so a deliberate stop is not counted as an exit and
                // does not trigger a restart.
                _edmProcess.Exited -= _edmProcess_Exited;
                _edmProcess.Kill();
            }

            // Disposes even an exited process; setting the field to null makes EdmProcessIsActived
            // false, so the next StartExternalDevice launches a new child.
            _edmProcess?.Dispose();
            _edmProcess = null;
        }

        /// <summary>
        /// 从外设获取到数据
        /// </summary>
        public event System.EventHandler<ReciveDeviceDataEventArgs> ReciveDeviceData;
        /// <summary>
        /// 设备状态发生变化
        /// </summary>
        public event System.EventHandler DeviceStateChanged;

        /// <summary>
        /// 外接设备管理器进程是否活动状态
        /// </summary>
        public bool EdmProcessIsActived => _edmProcess != null && !_edmProcess.HasExited;

        /// <summary>
        /// Raised on the fifth exit counted by _edmProcess_Exited, which then stops relaunching.
        /// </summary>
        public event EventHandler EdmProcessMultipleTimesExited;
        #region 属性

        private Process _edmProcess;
        private readonly IpcMessageServer _messageServer;
        /// <summary>
        /// Resolved against the application base directory.
        /// </summary>
        private const string EdmAppName = "OnsiteClient.ExternalDeviceManager.exe";
        /// <summary>
        /// Number of child exits since the last reset; it is only reset when it reaches 5.
        /// </summary>
        private int _externalExitCount = 0;
        #endregion
    }
}
