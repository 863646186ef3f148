/*
 * Runs as a hidden tray window that takes commands from the main client through
 * DeviceMessageClient and drives one ID-card reader and a set of RFID gate readers. Card reads
 * have repeats filtered out and are forwarded to the client as DirectionRecordData. Each gate read
 * is checked in through CheckinPersenter, logged through DeviceGatePersenter, forwarded to the
 * client, and answered with a green or red lamp. Client messages update the current bvent, checkin
 * point and direction in _startArgument, and the gate handler reads them. gateReaderDic maps each
 * gate id to its running reader. A one-second timer watches the owner process, and the window
 * truly closes only after that process has gone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Enums;
using Velraren.OnsiteClient.AppInfrastructure.EventArgs;
using Velraren.OnsiteClient.AppInfrastructure.ExternalDevice;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeviceAggregate;
using Velraren.OnsiteClient.ExternalDeviceManager.Core;
using Velraren.OnsiteClient.ExternalDeviceManager.Core.Message;
using Velraren.OnsiteClient.ExternalDeviceManager.Devices;
using Velraren.OnsiteClient.ExternalDeviceManager.Devices.AeRfidChannel;
using Velraren.OnsiteClient.ExternalDeviceManager.Properties;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using Newtonsoft.Json;

namespace Velraren.OnsiteClient.ExternalDeviceManager
{
    /// <summary>
    /// Implements IScanView and ISingleEntityOperationView&lt;CheckinPoint&gt; so that
    /// CheckinPersenter can take this form as its view; DataContext holds the checkin point that
    /// the presenter loads.
    /// </summary>
    public class FrmMain : FrmBase, IScanView, ISingleEntityOperationView<CheckinPoint>
    {
        /// <summary>
        /// Read live from the start argument, so a later ActiveBventChanged message is seen by the
        /// next gate read.
        /// </summary>
        public string BventId
        {
            get { return _startArgument.BventId; }
        }


        /// <summary>
        /// Also read live from the start argument; while it is empty, every gate read is logged as
        /// a failure and nothing is sent to the client.
        /// </summary>
        public string CheckinPointId
        {
            get { return _startArgument.CheckinPointId; }
        }


        /// <summary>
        /// Set only by ActiveCheckinPointChanged and reset to "In" on a bvent change; it stays null
        /// until one of those messages arrives. Gates whose reader has CheckDirectionNone use it
        /// instead of the direction in the read.
        /// </summary>
        public string CheckinDirection { get; private set; }

        /// <summary>
        /// Alias for DataContext.
        /// </summary>
        public CheckinPoint ActivedCheckinPoint { get { return DataContext; } }
        public string CheckinInput { get; set; }
        public string Direction { get; set; }
        public CheckinPoint DataContext { get; set; }

        private readonly DeviceMessageClient _messageClient;
        private readonly DeviceManagerStartArgument _startArgument;

        /// <summary>
        /// Built with this form as its view, so the presenter's InitView fills DataContext.
        /// </summary>
        private readonly CheckinPersenter _checkinPersenter;

        /// <summary>
        /// Built with a null view; it is used only for gate lists, gate status and gate logs.
        /// </summary>
        private readonly DeviceGatePersenter _gatePersenter;

        /// <summary>
        /// Keyed by gate Id. Dictionary.Add throws on a duplicate key, so every caller checks
        /// ContainsKey, or removes the entry, before calling InitGateReader.
        /// </summary>
        private Dictionary<string, AeG302RfidChannelReader> gateReaderDic = new Dictionary<string, AeG302RfidChannelReader>();


        /// <summary>
        /// Wires the client message handlers before the presenters and gates are set up.
        /// RDR_LoadReaderDrivers runs before InitGate creates any gate reader. InitGate is async
        /// void, so the constructor returns before the gate readers exist.
        /// </summary>
        public FrmMain(DeviceManagerStartArgument startArgument)
        {
            // A null start argument throws, because every handler reads and writes it.
            _startArgument = startArgument ?? throw new ArgumentNullException("startArgument");
            InitializeComponent();
            _messageClient = new DeviceMessageClient();
            _messageClient.TryConnectDevice += _messageClient_TryConnectDevice;
            _messageClient.EnableOrDisableDevice += _messageClient_EnableOrDisableDevice;
            _messageClient.StartingDevice += _messageClient_StartingDevice;

            _messageClient.ActiveCheckinPointChanged += _messageClient_ActiveCheckinPointChanged;
            _messageClient.ActiveBventChanged += _messageClient_ActiveBventChanged;

            _checkinPersenter = new CheckinPersenter(this);
            _gatePersenter = new DeviceGatePersenter((IDeviceGateView)null);
            Velraren.OnsiteClient.ExternalDeviceManager.Devices.AeRfidChannel.AeRfidReaderInterface.RDR_LoadReaderDrivers("\\");
            InitGate();
        }

        /// <summary>
        /// Restores the window from the tray and hides the tray icon while the window is visible.
        /// </summary>
        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ShowInTaskbar = true;
            WindowState = FormWindowState.Normal;
            Activate();
            this.notifyIcon.Visible = false;
        }

        /// <summary>
        /// Unless the owner process has exited, the close is cancelled and the window hides to the
        /// tray. The timer path is therefore the only way the window actually closes.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_fromOwnerProcessExited)
            {
                this.WindowState = FormWindowState.Minimized;
                ShowInTaskbar = false;
                this.notifyIcon.Visible = true;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Only IdCardReader start commands are acted on; other device types are ignored.
        /// </summary>
        private void _messageClient_StartingDevice(object sender, StartDeviceEventArgs e)
        {
            if (e == null || e.StartArgument == null)
            {
                return;
            }
            Console.WriteLine($"接收到开启设备指令：" + e.StartArgument.DeviceName);

            if (e.StartArgument.DeviceType == DeviceType.IdCardReader)
            {
                EnableOrDisableIdCardReader(true);
            }
        }

        /// <summary>
        /// Sends ID-card messages to the reader toggle and gate messages to the gate
        /// add/update/delete handling; other types are ignored.
        /// </summary>
        private void _messageClient_EnableOrDisableDevice(object sender, EnableOrDisableDeviceEventArgs e)
        {
            if (e == null || e.Message == null)
            {
                return;
            }

            if (e.Message.DeviceType == DeviceType.IdCardReader)
            {
                EnableOrDisableIdCardReader(e.Message.IsEnable);
            }
            else if (e.Message.DeviceType == DeviceType.Gate)
            {
                EnableOrDisableGate(e);
            }
        }

        /// <summary>
        /// Only the ID-card reader supports a connection test.
        /// </summary>
        private void _messageClient_TryConnectDevice(object sender, TryConnectDeviceEventArgs e)
        {
            if (e == null || e.Message == null)
            {
                return;
            }

            if (e.Message.DeviceType == DeviceType.IdCardReader)
            {
                TryConnectIdCardReader();
            }
        }

        /// <summary>
        /// Stores the new checkin point id and direction. InitView is called only for a non-blank
        /// id, so a blank id leaves DataContext unchanged but still makes later gate reads fail.
        /// </summary>
        private void _messageClient_ActiveCheckinPointChanged(object sender, ActivedCheckinPointChangedEventArgs e)
        {
            _startArgument.CheckinPointId = e.Message.CheckinPointId;
            this.CheckinDirection = e.Message.Direction;
            Core.Logger.WriteLog($"签到点变化:CheckinDirection:[{CheckinDirection}]");
            if (!string.IsNullOrWhiteSpace(_startArgument.CheckinPointId))
            {
                _checkinPersenter.InitView(_startArgument.CheckinPointId);
            }
        }

        /// <summary>
        /// A bvent change clears the checkin point and DataContext and sets the direction back to
        /// "In". Gate reads therefore fail until a new checkin point message arrives.
        /// </summary>
        private void _messageClient_ActiveBventChanged(object sender, ActiveBventChangedEventArgs e)
        {
            _startArgument.BventId = e.ActivedBventId;
            _startArgument.CheckinPointId = "";
            CheckinDirection = "In";
            this.DataContext = null;
        }

        /// <summary>
        /// Enable first disables a running reader, builds a new reader (argument 500), starts
        /// monitoring, and then attaches handlers; any exception is logged and leaves the field
        /// null. Disable does nothing without a reader; otherwise it stops, detaches and disposes
        /// that reader, then reports the change from its last state to Unknown.
        /// </summary>
        private void EnableOrDisableIdCardReader(bool isEnable)
        {
            if (isEnable)
            {
                try
                {
                    if (_idCardReader != null)
                        EnableOrDisableIdCardReader(false);
                    _idCardReader = new IdCardReader(500L);
                    _idCardReader.StartMonitor();
                    _idCardReader.StateChanged += this._idCardReader_StateChanged;
                    _idCardReader.DataRecived += this._idCardReader_DataRecived;
                }
                catch (Exception exc)
                {
                    Core.Logger.WriteLog("EnableOrDisableIdCardReader:", exc);
                    _idCardReader?.Dispose();
                    _idCardReader = null;
                }
            }
            else
            {
                if (_idCardReader == null)
                    return;
                _idCardReader.StopMonitor();
                _idCardReader.DataRecived -= this._idCardReader_DataRecived;
                _idCardReader.StateChanged -= this._idCardReader_StateChanged;
                _idCardReader.Dispose();
                // The handler is called directly because it was detached just above, so the client
                // still learns the reader is now Unknown.
                _idCardReader_StateChanged(_idCardReader,
                    new ExternalStateChangedEventArgs(_idCardReader.State, ExternalDeviceState.Unknown));
                _idCardReader = null;
            }
        }

        /// <summary>
        /// Builds a temporary reader only to test the connection. IsOk starts false and becomes
        /// whatever TryConnectCardReader returns; the error text is not used. The temporary reader
        /// is disposed in finally; if the constructor throws, the exception propagates and no message is sent.
        /// </summary>
        private void TryConnectIdCardReader()
        {
            var message = new TryConnectDeviceMessage()
            {
                DeviceType = DeviceType.IdCardReader,
                Time = DateTime.Now,
                IsOk = false,
            };
            IdCardReader tryReader = null;
            try
            {
                tryReader = new IdCardReader(500L);
                message.DeviceName = tryReader.DeviceName;
                message.IsOk = tryReader.TryConnectCardReader(out string errorMsg);
            }
            finally
            {
                tryReader?.Dispose();
            }

            _messageClient.SendTryConnectMessage(message);
        }


        /// <summary>身份证阅读器</summary>
        private IdCardReader _idCardReader;

        /// <summary>
        /// Code and time of the last card forwarded to the client; it starts with an empty code and
        /// DateTime.MinValue, so the first card is always forwarded.
        /// </summary>
        private IdCardTime _lastPullIdCardInfo = new IdCardTime { Code = "", Time = DateTime.MinValue };


        /// <summary>
        /// Only IdCardInfo payloads are handled. Monitor.TryEnter on the form drops a read that
        /// arrives while another is being processed; it does not wait. The same code within 3000 ms
        /// of the last forward is dropped. For example, reads at 0 ms and 2500 ms send once, and a
        /// further read at 3100 ms sends again. Card reads are always sent with direction "In", and
        /// the full card info goes in Source as JSON.
        /// </summary>
        private void _idCardReader_DataRecived(object sender, RecivedExternalDataEventArgs e)
        {
            if (e.RecivedData is IdCardInfo data && Monitor.TryEnter(this))
            {
                try
                {
                    if (_lastPullIdCardInfo.Code == data.Code)
                    {
                        if ((DateTime.Now - _lastPullIdCardInfo.Time).TotalMilliseconds < 3000d)
                        {
                            return;
                        }
                    }
                    var directionRecordData = new DirectionRecordData
                    {
                        RecordDateTime = DateTime.Now,
                        RecordId = data.Code,
                        Source = JsonConvert.SerializeObject(data),
                        Direction = "In",
                    };

                    _messageClient.SendReciveDeviceDataMessage(_idCardReader.DeviceName, DeviceType.IdCardReader, directionRecordData);
                    // The dedup record is updated only after the send succeeds, so a failed send
                    // does not block a retry of the same card.
                    _lastPullIdCardInfo.Code = directionRecordData.RecordId;
                    _lastPullIdCardInfo.Time = DateTime.Now;
                }
                catch (Exception exc)
                {
                    Core.Logger.WriteLog(exc.ToString());
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Forwards every reader state change to the client along with the reader's name and
        /// description.
        /// </summary>
        private void _idCardReader_StateChanged(object sender, ExternalStateChangedEventArgs e)
        {
            _messageClient.SendDeviceStateChanedMessage(_idCardReader.DeviceName, DeviceType.IdCardReader, _idCardReader.Descrption, e);
        }


        /// <summary>
        /// Gate statuses are initialised before the gate list is read, and then one reader is
        /// started for each gate.
        /// </summary>
        private async void InitGate()
        {
            await _gatePersenter.InitAllGateStatus();
            var gates = await _gatePersenter.GetList();
            foreach (var gate in gates)
            {
                InitGateReader(gate);
            }
        }

        /// <summary>
        /// Handlers are attached before monitoring starts. If the gate id is already in the
        /// dictionary, Add throws after this reader has already started monitoring.
        /// </summary>
        private void InitGateReader(Gate gate)
        {
            var aeG302RfidChannelReader = new AeG302RfidChannelReader(gate);
            aeG302RfidChannelReader.StateChanged += AeG302RfidChannelReader_StateChanged;
            aeG302RfidChannelReader.DataRecived += AeG302RfidChannelReader_DataRecived;
            aeG302RfidChannelReader.StartMonitor();
            gateReaderDic.Add(aeG302RfidChannelReader.CurrentGate.Id, aeG302RfidChannelReader);
        }

        /// <summary>
        /// Writes the state text onto the reader's own Gate object and saves it, so the stored gate
        /// status follows the reader.
        /// </summary>
        private async void AeG302RfidChannelReader_StateChanged(object sender, ExternalStateChangedEventArgs e)
        {
            if (!(sender is AeG302RfidChannelReader currentReader))
                return;
            currentReader.CurrentGate.Status = ExternalDeviceMonitor.Instance.GetDeviceStateStr(e.NewState);
            await _gatePersenter.UpdateGateStatus(currentReader.CurrentGate);
        }

        /// <summary>
        /// Handles one RFID read at a gate: check-in, then gate log, then lamp, in that order. The
        /// gate log is saved whether or not the check-in succeeded.
        /// </summary>
        private async void AeG302RfidChannelReader_DataRecived(object sender, RecivedExternalDataEventArgs e)
        {
            var currentReader = (AeG302RfidChannelReader)sender;
            if (!(e.RecivedData is DirectionRecordData data))
                return;

            // A reader with CheckDirectionNone takes its direction from the client's current
            // setting; otherwise it uses the direction carried by the read.
            string direction = currentReader.CheckDirectionNone ? this.CheckinDirection : data.Direction;
            bool result = false;

            // Built before the check-in so it can be saved even when the checkin point is missing
            // or the check-in throws.
            var gateLog = new GateLog()
            {
                FaceIdentify = currentReader.CurrentGate.FaceIdentify,
                GateName = currentReader.CurrentGate.GateName,
                Direction = direction,
                RecordDateTime = data.RecordDateTime,
                RecordId = data.RecordId,
                CheckinPointId = CheckinPointId
            };


            try
            {
                // No checkin point: the log gets fixed failure texts, result stays false, and
                // nothing is sent to the client.
                if (string.IsNullOrEmpty(this.CheckinPointId))
                {
                    gateLog.AttendeeName = "无效的签到点";
                    gateLog.Result = "失败";
                }
                else
                {
                    // The checkin point is used only to choose the Unregistered message text.
                    var checkinPoint = await _checkinPersenter.GetCheckinPointById(this.CheckinPointId);
                    var checkinResult = await _checkinPersenter.GateCheckinAsync(
                        this.BventId, this.CheckinPointId, data.RecordId, direction, "无障碍闸机签到", currentReader.CurrentGate.FaceIdentify);

                    // Only the first search result is copied. With no results the attendee stays
                    // empty, so the log has null id and name.
                    var firstAttendee = new SimpleAttendee();
                    if (checkinResult?.SearchResult?.Any() == true)
                    {
                        var attendee = checkinResult.SearchResult[0];
                        firstAttendee.BventId = attendee.MainBventId;
                        firstAttendee.AttendeeId = attendee.AttendeeId;
                        firstAttendee.AttendeeRole = attendee.AttendeeRole;
                        firstAttendee.AttendeeTypeId = attendee.AttendeeTypeId;
                        firstAttendee.AttendeeTypeName = attendee.AttendeeTypeName;
                        firstAttendee.Avatar = attendee.Avatar;
                        firstAttendee.AvatarFaceSyncStatus = attendee.AvatarFaceSyncStatus;
                        firstAttendee.CheckinCode = attendee.CheckinCode;
                        firstAttendee.FullName = attendee.FullName;
                        firstAttendee.Company = attendee.Company;
                        firstAttendee.Position = attendee.Position;
                        firstAttendee.IdNumber = attendee.IdNumber;
                        firstAttendee.IdType = attendee.IdType;
                        firstAttendee.Mobile = attendee.Mobile;
                        firstAttendee.RfidCode = attendee.RfidCode;
                        firstAttendee.Status = attendee.Status;
                    }
                    gateLog.AttendeeId = firstAttendee.AttendeeId;
                    gateLog.AttendeeName = firstAttendee.FullName;
                    // For face-identify gates the server status is replaced: it is Success only
                    // when the attendee's status equals the Registered code, otherwise
                    // Unregistered. The log records a fixed text saying the record is passed on
                    // for a second check.
                    if (currentReader.CurrentGate.FaceIdentify)
                    {
                        checkinResult.CheckinMatchStatus =
                            firstAttendee.Status == Entity.Aggregates.AttendeeAggregate.RegStatus.Registered.Code
                                ? "Success"
                                : "Unregistered";
                        result = checkinResult.CheckinMatchStatus == "Success";
                        gateLog.Result = "推送消息至扩展屏进行双重校验";
                    }
                    else
                    {
                        // For other gates both Success and Repeat open with a green lamp; the log
                        // text comes from GetCheckinResultMsg.
                        result = checkinResult.CheckinMatchStatus == "Success"
                                 || checkinResult.CheckinMatchStatus == "Repeat";
                        gateLog.Result = GetCheckinResultMsg(checkinResult.CheckinMatchStatus, checkinPoint);
                        Core.Logger.WriteLog(
                            "AttendeeId:" + firstAttendee.AttendeeId);
                        Core.Logger.WriteLog(
                            $"BventId:" + firstAttendee.BventId);
                        Core.Logger.WriteLog(
                            "CheckinMatchStatus:" + checkinResult.CheckinMatchStatus);
                    }

                    // This payload, serialized into Source, is what the client receives for a gate
                    // pass, under the gate name.
                    var gateCheckinInfo = new GateCheckinInfo()
                    {
                        BventId = firstAttendee.BventId,
                        CheckinMatchStatus = checkinResult.CheckinMatchStatus,
                        UseFaceIdentify = gateLog.FaceIdentify,
                        Attendee = firstAttendee
                    };

                    var directionRecordData = new DirectionRecordData
                    {
                        RecordDateTime = DateTime.Now,
                        RecordId = gateLog.RecordId,
                        Source = JsonConvert.SerializeObject(gateCheckinInfo),
                        Direction = direction,
                    };

                    _messageClient.SendReciveDeviceDataMessage(gateLog.GateName, DeviceType.Gate, directionRecordData);
                }
            }
            catch (Exception exc)
            {
                // The exception text becomes the log result. If the throw happens after result was
                // already set, for example during the send, the lamp still follows that earlier
                // result.
                gateLog.Result = exc.Message;
                Core.Logger.WriteLog("[无障碍闸机] 签到失败！", exc);
            }
            /*签到相关代码-----end*/


            /*添加日志代码-----start*/
            await _gatePersenter.AddGateLog(gateLog);

            /*添加日志代码-----end*/


            /*点亮指示灯-----start*/
            try
            {
                // Green on success. On failure, for any bvent other than one fixed id, the red
                // lamp lights only when the reader judges the read's own direction invalid, and
                // the refusal is logged; for that fixed id nothing happens.
                if (result)
                {
                    currentReader.LightGreen();
                }
                else
                {
                    if (BventId !=
                        "2b580000-a279-9a62-742c-08db987e8a63")
                    {
                        if (currentReader.IsInvalidDirection(data.Direction))
                        {
                            currentReader.LightRed();
                        }
                        Core.Logger.WriteNotAllowLog(data.RecordId, data.Direction);
                    }
                    
                }
            }
            catch (Exception ex)
            {
                // Lamp errors are only logged, because the gate log has already been saved.
                Core.Logger.WriteLog("通知Gxxx无障碍闸机亮灯失败！", ex);
            }

            /*点亮指示灯-----end*/
        }

        /// <summary>
        /// DeviceName carries the gate id. "delete" stops and removes the reader. "add" is ignored
        /// if the gate already has a reader or cannot be found. "update" reloads the gate and
        /// replaces its reader; if the gate cannot be found, the old reader keeps running. Any
        /// other setting is ignored, and failures are logged together with the message.
        /// </summary>
        private async void EnableOrDisableGate(EnableOrDisableDeviceEventArgs e)
        {
            try
            {
                string deviceId = e.Message.DeviceName;
                if (e.Message.DeviceSetting == "delete")
                {
                    if (gateReaderDic.ContainsKey(deviceId))
                    {
                        gateReaderDic[deviceId].StopMonitor();
                        gateReaderDic[deviceId].StateChanged -= AeG302RfidChannelReader_StateChanged;
                        gateReaderDic[deviceId].DataRecived -= AeG302RfidChannelReader_DataRecived;
                        gateReaderDic.Remove(deviceId);
                    }

                    return;
                }

                if (e.Message.DeviceSetting == "add")
                {
                    if (gateReaderDic.ContainsKey(deviceId))
                    {
                        return;
                    }

                    var gate = await _gatePersenter.GetById(deviceId);
                    if (gate == null)
                        return;
                    InitGateReader(gate);
                    return;
                }

                if (e.Message.DeviceSetting != "update")
                    return;
                var updatedGate = await _gatePersenter.GetById(deviceId);
                if (updatedGate == null)
                    return;
                if (gateReaderDic.ContainsKey(deviceId))
                {
                    gateReaderDic[deviceId].StopMonitor();
                    gateReaderDic[deviceId].StateChanged -= AeG302RfidChannelReader_StateChanged;
                    gateReaderDic[deviceId].DataRecived -= AeG302RfidChannelReader_DataRecived;
                    gateReaderDic.Remove(deviceId);
                }

                InitGateReader(updatedGate);
            }
            catch (Exception exception)
            {
                Core.Logger.WriteLog("EnableOrDisableGate:" + JsonConvert.SerializeObject(e), exception);
            }
        }


        /// <summary>
        /// Every 1000 ms. The owner counts as alive while a process with its id runs; its name is
        /// not compared, because other processes may see the owner under its runtime's name.
        /// </summary>
        private void timerCheckActive_Tick(object sender, EventArgs e)
        {
            if (Process.GetProcesses().Any(p => p.Id == _startArgument.OwnerProcessId))
            {
                return;
            }
            // The flag must be set before Close, or FormClosing would cancel the close and hide
            // the window again.
            _fromOwnerProcessExited = true;
            this.Close();
        }

        private bool _fromOwnerProcessExited = false;

        /// <summary>
        /// The close button only minimizes; the window never closes from the UI.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }



        /// <summary>
        /// Maps a check-in status to the text stored in the gate log. Null or unknown statuses fall
        /// through to the "attendee not found" text.
        /// </summary>
        private string GetCheckinResultMsg(string checkinMatchStatus, CheckinPoint checkinPoint)
        {
            if (checkinMatchStatus == "Success")
            {
                return "成功";
            }
            else if (checkinMatchStatus == "Repeat")
            {
                return "重复签到";
            }
            else if (checkinMatchStatus == "NotAllow")
            {
                return "参会人不在此签到点名单内";
            }
            else if (checkinMatchStatus == "CheckInLimit")
            {
                return "签入限制";
            }
            else if (checkinMatchStatus == "CheckOutLimit")
            {
                return "签出限制";
            }
            else if (checkinMatchStatus == "OrderUnpaid")
            {
                return "订单未支付";
            }
            else if (checkinMatchStatus == "ExceededTimes")
            {
                return "超过签到/签出次数";
            }
            else if (checkinMatchStatus == "Unregistered")
            {
                // Unregistered gets a different text depending on whether the checkin point is
                // bound to a bvent.
                if (checkinPoint == null || string.IsNullOrWhiteSpace(checkinPoint.BindBventId))
                {
                    return "您未报名成功";
                }
                else
                {
                    return "您未报名该场会议";
                }
            }
            else if (checkinMatchStatus == "Cancelled")
            {
                return "您当前会议报名已取消";
            }
            else if (checkinMatchStatus == "NeedEditInfo")
            {
                return "您当前会议报名需要修改信息";
            }
            else if (checkinMatchStatus == "PendingApproval")
            {
                return "您当前会议需审核";
            }
            else if (checkinMatchStatus == "Denied")
            {
                return "您当前会议未通过审核";
            }

            return "未找到参会人";
        }

        #region Designer

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.timerCheckActive = new System.Windows.Forms.Timer(this.components);
            this.btnClose = new BaseControls.MouseEnterStyleExLabel();
            this.SuspendLayout();
            // 
            // notifyIcon
            // 
            this.notifyIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon.BalloonTipText = "31会议助手外接设备管理程序正在后台运行";
            this.notifyIcon.BalloonTipTitle = "31会议助手提示";
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "31会议助手外接设备管理程序";
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            // 
            // timerCheckActive
            // 
            this.timerCheckActive.Enabled = true;
            this.timerCheckActive.Interval = 1000;
            this.timerCheckActive.Tick += new System.EventHandler(this.timerCheckActive_Tick);
            // 
            // btnClose
            // 
            this.btnClose.ActionBehavior = null;
            this.btnClose.ActionDataType = null;
            this.btnClose.ActionDescription = null;
            this.btnClose.ActionName = null;
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Image = global::Velraren.OnsiteClient.ExternalDeviceManager.Properties.Resources.icon_close;
            this.btnClose.IsOnlineOperation = false;
            this.btnClose.Location = new System.Drawing.Point(191, 9);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0, 0, 12, 0);
            this.btnClose.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnClose.MouseEnterBackgroundImage = null;
            this.btnClose.MouseEnterFont = null;
            this.btnClose.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnClose.Name = "btnClose";
            this.btnClose.NotSupportBackgroundImage = null;
            this.btnClose.NotSupportFont = null;
            this.btnClose.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnClose.NotSupportLanClientModel = false;
            this.btnClose.NotSupportOfflineModel = false;
            this.btnClose.NotSupportPartialClientModel = false;
            this.btnClose.Size = new System.Drawing.Size(14, 14);
            this.btnClose.TabIndex = 7;
            this.btnClose.ToolTipText = null;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(217, 160);
            this.Controls.Add(this.btnClose);
            this.Cursor = System.Windows.Forms.Cursors.AppStarting;
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "FrmMain";
            this.ShadowStyleImage = global::Velraren.OnsiteClient.ExternalDeviceManager.Properties.Resources.bg_shadow_narrow;
            this.ShadowThickness = 7;
            this.ShowInTaskbar = false;
            this.Text = "外接设备管理";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.Timer timerCheckActive;
        private MouseEnterStyleExLabel btnClose;


        #endregion

        #endregion
    }
}
