/*
 * Drives one RFID gate through a native reader library, configured from a Gate record for either a
 * TCP/IP or a serial link. StartMonitor opens the device and registers three callbacks. Tag
 * reports are parsed into an EPC and a direction, then handed off asynchronously for handling. An
 * id starting with sixteen F characters marks a pass without a card: it is logged and may light
 * the red lamp. Other ids are forwarded as DirectionRecordData. The stop-collection callback
 * closes the device, and Recived pings network gates to track connectivity.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Text;
using Velraren.OnsiteClient.AppInfrastructure.Enums;
using System.Net.Sockets;
using System.IO.Ports;
using System.Threading;
using Velraren.OnsiteClient.ExternalDeviceManager.Core.Com;
using Velraren.OnsiteClient.ExternalDeviceManager.Core;
using Velraren.OnsiteClient.Entity.Aggregates.DeviceAggregate;
using Velraren.OnsiteClient.AppInfrastructure.ExternalDevice;

namespace Velraren.OnsiteClient.ExternalDeviceManager.Devices.AeRfidChannel
{
    public class AeG302RfidChannelReader : AbstrctExternalReader
    {
        /// <summary>
        /// Native device handle. RDR_Open sets it, OnAsyncCollectExit zeroes it only after a
        /// successful stop, and it is tested against zero before stopping.
        /// </summary>
        private UIntPtr _deviceHandler;
        public Gate CurrentGate { get; set; }
        /// <summary>
        /// The base interval is fixed at 500. WarnInterval, WarnContinue and, for serial gates,
        /// Baud are parsed with int.Parse, so a non-numeric value throws here. Only the exact mode
        /// string TCP/IP selects the network link; any other value builds a serial link.
        /// </summary>
        public AeG302RfidChannelReader(Gate gate) : base(500)
        {
            CurrentGate = gate;
            _deviceName = gate.GateName;
            RdType = gate.DeviceType;
            CheckDirectionIn = gate.IsCheckIn;
            CheckDirectionOut = gate.IsCheckOut;
            // A gate without direction checking sets CheckDirectionNone, which makes
            // IsInvalidDirection true for every direction.
            CheckDirectionNone = !gate.IsDirectionCheck;
            ActiveDuration = int.Parse(gate.WarnInterval);
            InactiveDuration = int.Parse(gate.WarnContinue);
            if (gate.CommunicationMode == "TCP/IP")
            {
                IsNetCommunication = true;
                IpAdresss = gate.Ip;
                Port = gate.Port;
                ConnectionString = GetTcpIpConnectionString();
            }
            else
            {
                // Apart from port name and baud rate, the serial settings are fixed: no handshake,
                // no parity and 8 data bits.
                Communicator = new ComCommunicator(
                    gate.SerialPort,
                    int.Parse(gate.Baud),
                    Handshake.None,
                    Parity.None,
                    8,
                    StopBits.Two,
                    1
                    );
                ConnectionString = GetComConnectionString();
            }
            // The callbacks are kept in readonly fields so the delegates stay referenced as long
            // as this object lives. The native library holds pointers to them after
            // RDR_SetEventHandler, and a collected delegate would leave those pointers dangling.
            _recivedDataEventHandler = new RFID_EVENT_CALLBACK_NEW(OnRecivedReaderData);
            _recivedErrorEventHandler = new RFID_EVENT_CALLBACK_NEW(OnRecivedErrorData);
            _stopCollectEventHandler = new RFID_EVENT_CALLBACK_NEW(OnStopCollect);
        }

        #region config connection string

        /// <summary>
        /// Builds the serial connection string, for example
        /// RDType=X;CommType=COM;COMName=COM3;BaudRate=9600;Frame=8N1;BusAddr=255. The 0xFF bus
        /// address is formatted in decimal.
        /// </summary>
        private string GetComConnectionString()
        {
            return string.Format("{0}={1};{2}={3};{4}={5};{6}={7};{8}={9};{10}={11}",
                "RDType", this.RdType,//读写器类型
                "CommType", "COM", //链路类型
                "COMName", this.Communicator.PortName, //串口名,串口链接时,需要提供
                "BaudRate", this.Communicator.BaudRate,//波特率,串口链接时,需要提供
                "Frame", this.GetFrame(),//数据帧格式,串口链接时,需要提供
                "BusAddr", 0xFF); //总线地址
        }

        /// <summary>
        /// Builds the network connection string from the gate's IP and port, with LocalIP left
        /// empty.
        /// </summary>
        private string GetTcpIpConnectionString()
        {
            return string.Format("{0}={1};{2}={3};{4}={5};{6}={7};{8}={9}",
                "RDType", this.RdType,//读写器类型
                "CommType", "NET", //链路类型
                "RemoteIP", this.IpAdresss, //远程IP,TCPIP方式连接时需要提供
                "RemotePort", this.Port, //远程网络端口,TCPIP方式连接时需要提供
                "LocalIP", ""); //本机IP,TCPIP方式连接时需要提供,默认可省略
        }

        /// <summary>
        /// Concatenates the data bits, the first letter of the parity name in upper case and a
        /// constant 1. For example, 8 data bits with Parity.None give 8N1.
        /// </summary>
        private string GetFrame()
        {
            return string.Format("{0}{1}{2}", this.Communicator.DataBits, (this.Communicator.Parity.ToString()).ToUpper().Substring(0, 1), 1);//拼串口Frame参数，例“8N1”   
        }

        #endregion


        #region 接收报告
        private delegate void DelegateAddNewReport(string uid,string dir,string insteadsta);

        private readonly RFID_EVENT_CALLBACK_NEW _recivedDataEventHandler;
        private readonly RFID_EVENT_CALLBACK_NEW _recivedErrorEventHandler;
        private readonly RFID_EVENT_CALLBACK_NEW _stopCollectEventHandler;
        /// <summary>
        /// Id prefix marking a pass without a card rather than a real tag.
        /// </summary>
        private const string WarnningFlag = "FFFFFFFFFFFFFFFF";
        /// <summary>
        /// Count of consecutive ping failures, updated through Interlocked; three or more make a
        /// network gate Offline.
        /// </summary>
        private int _pingFailedCount;
        private readonly string _deviceName;
        const byte RedLight = 0x3;
        const byte GreenLight = 0x4;
        /// <summary>
        /// Native callback for tag reports. It walks every buffered report from RFID_SEEK_FIRST
        /// through RFID_SEEK_NEXT until a zero handle comes back. Each parsed tag goes to
        /// HandleRecivedDeviceData through BeginInvoke, so this thread does not wait for logging
        /// and forwarding. Exceptions are caught and logged here.
        /// </summary>
        void OnRecivedReaderData(System.UIntPtr inParam, System.UIntPtr wparam, System.UIntPtr lparam)
        {
            try
            {
                System.UIntPtr hReportData = AeRfidReaderInterface.RDR_GetTagDataReport(_deviceHandler, AeRfidReaderInterface.RFID_SEEK_FIRST);
                while (hReportData != System.UIntPtr.Zero)
                {
                    string dir = "";
                    string insteadsta = "";
                    string EPC = "";
                    byte[] ptcol1 = new byte[64];
                    uint len1 = (uint)ptcol1.Length;
                    if (AeRfidReaderInterface.RDR_ParseTagDataReportRaw(hReportData, ptcol1, ref len1) == ResultCodes.Successed)
                    {
                        // A raw report needs more than the 9 header bytes. Byte 0 is the tag byte,
                        // byte 1 the direction, bytes 2 to 7 the antenna id, byte 8 the EPC
                        // length, and the EPC follows. Shorter reports are skipped.
                        if (len1 > 9)
                        {

                            byte[] antid = new byte[6];
                            byte tagbyte = ptcol1[0];
                            byte dirbyte = ptcol1[1];
                            for (int i = 0; i < 6; i++)
                            {
                                antid[i] = ptcol1[i + 2];
                            }

                            byte epclen = ptcol1[8];
                            len1 = len1 - 9;
                            // The EPC length must fit in the bytes left after the header. For
                            // example, len1 21 leaves 12, so an EPC length of 12 is read as 24 hex
                            // characters, while 13 skips the report.
                            if (len1 >= epclen)
                            {
                                EPC = BitConverter.ToString(ptcol1, 9, epclen).Replace("-", string.Empty);
                                // The high bit of the direction byte sets insteadsta to Yes. The
                                // low seven bits choose the direction: 1 gives In, 2 gives Out,
                                // anything else In. For example, 0x82 gives Yes and Out.
                                byte state = (byte)((dirbyte >> 7) & 1);
                                if (state > 0)
                                {
                                    insteadsta = "Yes";
                                }
                                dirbyte = (byte)(dirbyte & 0x7F);
                                dir = "In";
                                switch (dirbyte)
                                {
                                    case 1:
                                        {
                                            dir = "In";
                                            break;
                                        }
                                    case 2:
                                        {
                                            dir = "Out";
                                            break;
                                        }
                                    default:
                                        {
                                            dir = "In"; break;
                                        }
                                }
                                string uid = EPC.ToUpper();
                                DelegateAddNewReport addNewReport = new DelegateAddNewReport(HandleRecivedDeviceData);
                                addNewReport.BeginInvoke(uid, dir, insteadsta, null, null);
                            }
                        }
                    }

                    hReportData = AeRfidReaderInterface.RDR_GetTagDataReport(_deviceHandler, AeRfidReaderInterface.RFID_SEEK_NEXT);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLog("OnRecivedReaderData错误", ex);
            }
        }

        /// <summary>
        /// Splits the id into two-character pairs, reverses their order and lowercases them, so
        /// AABBCC becomes ccbbaa. An odd-length id makes Substring throw on the last pair.
        /// </summary>
        private string GetReverseId(string id)
        {
            var arr = new List<string>();
            for (int i = 0; i < id.Length; i += 2)
            {
                var t1 = id.Substring(i, 2);
                arr.Add(t1);
            }
            arr.Reverse();
            var t = new StringBuilder();
            foreach (var item in arr)
            {
                t.Append(item.ToLower());
            }
            return t.ToString();
        }

        /// <summary>
        /// Runs on a pool thread, and every report is logged first. A warning id is logged as a
        /// pass without a card and lights red when IsInvalidDirection returns true. Any other id is
        /// forwarded, stamped with the local time, only when
        /// RecivedReaderDataHandler.Handler.CanRecived accepts it.
        /// </summary>
        void HandleRecivedDeviceData(string uid, string dir, string insteadsta)
        {
            try
            {
                Logger.WriteRecivedCardLog(uid, dir, insteadsta);
                Logger.WriteLog(
                    $"接收到Gxxx无障碍闸机数据：{uid} 方向：{dir} 标志：{insteadsta} 是否未带卡：[{(uid.StartsWith(WarnningFlag) ? "是" : "否")}]", null);
                if (uid.StartsWith(WarnningFlag))
                {
                    Logger.WriteNotCarryIdentityLog(dir);
                    if (IsInvalidDirection(dir))
                    {
                        LightRed();
                    }
                }
                else
                {
                    if (RecivedReaderDataHandler.Handler.CanRecived(uid))
                    {
                        // Source and RecordId both carry the EPC.
                        var data = new DirectionRecordData()
                        {
                            Source = uid,
                            RecordId = uid,
                            Direction = dir,
                            RecordDateTime = DateTime.Now
                        };
                        OnRecivedData(data);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLog("[HandleRecivedDeviceData]处理接收到闸机数据出现错误", ex);
            }

        }

        /// <summary>
        /// Returns true when the direction is one being checked. With only check-in enabled, In
        /// gives true and Out gives false. When direction checking is off for the gate, every
        /// direction gives true.
        /// </summary>
        public bool IsInvalidDirection(string dir)
        {
            if ((dir == "In" && CheckDirectionIn ||
                                   dir == "Out" && CheckDirectionOut)
                                  || CheckDirectionNone)
            {
                return true;
            }

            return false;
        }

        void OnRecivedErrorData(System.UIntPtr inParam, System.UIntPtr wparam, System.UIntPtr lparam)
        {
            try
            {
                System.UIntPtr hErrorData = lparam;
            }
            catch (Exception ex)
            {
                Logger.WriteLog("OnRecivedErrorData错误", ex);
            }
        }

        #endregion

        #region public properties
        public string RdType { get; private set; }
        public bool IsNetCommunication { get; private set; }
        protected ComCommunicator Communicator { get; private set; }
        protected string IpAdresss { get; private set; }
        protected string Port { get; private set; }
        public string ConnectionString { get; private set; }
        public bool CheckDirectionIn { get; private set; }
        public bool CheckDirectionOut { get; private set; }
        public bool CheckDirectionNone { get; private set; }
        public int ActiveDuration { get; private set; }
        public int InactiveDuration { get; private set; }
        #endregion

        /// <summary>
        /// Opens the device from ConnectionString; a nonzero return throws with the code and base
        /// monitoring is never started. On success the data, error and stop handlers are registered
        /// under events 1, 2 and 3. Report collection then starts, and base.StartMonitor runs last.
        /// </summary>
        public override void StartMonitor()
        {
            int ret = AeRfidReaderInterface.RDR_Open(ConnectionString, ref _deviceHandler);
            if (ret == ResultCodes.Successed)
            {
                //设置回调函数:接收报告
                AeRfidReaderInterface.RDR_SetEventHandler(_deviceHandler,
                    1,
                    2, 0, System.UIntPtr.Zero, _recivedDataEventHandler, System.UIntPtr.Zero);
                AeRfidReaderInterface.RDR_SetEventHandler(_deviceHandler,
                    2,
                    2, 0, System.UIntPtr.Zero, _recivedErrorEventHandler, System.UIntPtr.Zero);
                AeRfidReaderInterface.RDR_SetEventHandler(_deviceHandler,
                    3,
                    2, 0, System.UIntPtr.Zero, _stopCollectEventHandler, System.UIntPtr.Zero);
                //最后才开始收集

                AeRfidReaderInterface.RDR_BuffMode_StartReportCollection(_deviceHandler);
                base.StartMonitor();
            }
            else
            {
                throw new Exception("打开设备失败，错误码：" + ret);
            }
        }

        /// <summary>
        /// Only requests the stop without waiting; the handle is closed later in
        /// OnAsyncCollectExit. A zero handle means there is no open device, so nothing is sent.
        /// </summary>
        public override void StopMonitor()
        {
            if (_deviceHandler != UIntPtr.Zero)
            {
                AeRfidReaderInterface.RDR_BuffMode_StopReportCollectionNoWait(_deviceHandler);
            }
        }

        #region 回调函数
        /// <summary>
        /// Stop-collection callback. The blocking stop and close run on a pool thread through
        /// BeginInvoke, not on the native callback thread.
        /// </summary>
        void OnStopCollect(System.UIntPtr inParam, System.UIntPtr wparam, System.UIntPtr lparam)
        {
            DelegateAsyncCollectExit collectExit = new DelegateAsyncCollectExit(OnAsyncCollectExit);
            collectExit.BeginInvoke(new AsyncCallback(AsyncCollectExitMethodCompleted), collectExit);
        }

        /// <summary>
        /// The handle is closed and zeroed only when the blocking stop returns 0. Otherwise the
        /// return code is logged and the handle stays set.
        /// </summary>
        private void OnAsyncCollectExit()
        {
            if (_deviceHandler != UIntPtr.Zero)
            {
                try
                {
                    int ret = AeRfidReaderInterface.RDR_BuffMode_StopReportCollection(_deviceHandler);
                    if (ret == ResultCodes.Successed)
                    {
                        AeRfidReaderInterface.RDR_Close(_deviceHandler);
                        _deviceHandler = UIntPtr.Zero;
                    }
                    else
                    {
                        Logger.WriteLog("关闭Gxxx无障碍闸机出错！返回码：" + ret, null);
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteLog("关闭Gxxx无障碍闸机出错！", ex);
                }
            }
        }

        private void AsyncCollectExitMethodCompleted(IAsyncResult asyncResult)
        {
        }

        private delegate void DelegateAsyncCollectExit();
        #endregion

        /// <summary>
        /// For network gates, each call pings the gate with a 200 ms timeout. A failure or
        /// exception increments the counter, and a success resets it. The finally block then sets
        /// State: two failures in a row keep Normal, the third makes Offline, and one success
        /// restores Normal. Serial gates keep their State. Always returns null, so tag data reaches
        /// the base only through OnRecivedData.
        /// </summary>
        protected override object Recived()
        {
            if (this.IsNetCommunication)
            {
                try
                {
                    PingReply reply;
                    using (var ping = new Ping())
                    {
                        reply = ping.Send(IpAdresss, 200);
                    }
                    if (reply == null || reply.Status != IPStatus.Success)
                    {
                        Interlocked.Increment(ref _pingFailedCount);
                    }
                    else
                    {
                        Interlocked.Exchange(ref _pingFailedCount, 0);
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteLog("检测闸机连接情况时出现异常", ex);
                    Interlocked.Increment(ref _pingFailedCount);
                }
                finally
                {
                    if (_pingFailedCount >= 3)
                    {
                        State = ExternalDeviceState.Offline;
                    }
                    else
                    {
                        State = ExternalDeviceState.Normal;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Uses the gate's name when present; otherwise a fixed label, followed by the IP for
        /// network gates.
        /// </summary>
        public override string DeviceName
        {
            get
            {
                if (string.IsNullOrEmpty(_deviceName))
                {
                    return "无障碍闸机" + (this.IsNetCommunication ? this.IpAdresss : "_安的电子G302系列");
                }

                return _deviceName;
            }
        }

        public override DeviceType DeviceType => DeviceType.Gate;

        /// <summary>
        /// Summarises the link and warning settings, labelling both durations in units of 100 ms.
        /// </summary>
        public override string Descrption
        {
            get
            {
                return $"连接：{ConnectionString}，是否检测进向：{CheckDirectionIn}，是否检测出现：{CheckDirectionOut}，报警输出时间(单位100毫秒)：{ActiveDuration}，报警间隔时间(单位100毫秒)：{InactiveDuration}";
            }
        }


        /// <summary>
        /// Builds a one-entry output operation list for lightType, timed by ActiveDuration and
        /// InactiveDuration. It sends the list with RDR_SetOutput and destroys it whatever the
        /// result. If the list cannot be created, nothing is sent or logged; exceptions are logged.
        /// </summary>
        void Light(byte lightType)
        {
            try
            {
                System.UIntPtr operations = AeRfidReaderInterface.RDR_CreateSetOutputOperations();
                //添加指示灯操作
                if (operations != UIntPtr.Zero)
                {
                    AeRfidReaderInterface.RDR_AddOneOutputOperation(operations, lightType,
                        3
                        , 1, (uint)ActiveDuration, (uint)InactiveDuration);
                    var ret = AeRfidReaderInterface.RDR_SetOutput(_deviceHandler, operations);
                    if (ret == ResultCodes.Successed)
                    {
                        Logger.WriteLog($"[Light] Type:{lightType} 通知设备完成！", null);
                    }
                    else
                    {
                        Logger.WriteLog($"[Light] Type:{lightType} 通知设备失败，返回码：{ret}", null);
                    }
                    AeRfidReaderInterface.DNODE_Destroy(operations);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLog($"[Light] Type:{lightType} 通知设备出错！", ex);
            }
        }

        /// <summary>
        /// Called for passes without a card in a direction for which IsInvalidDirection returns
        /// true.
        /// </summary>
        public void LightRed()
        {
            Light(RedLight);
        }

        public void LightGreen()
        {
            Light(GreenLight);
        }
    }
}
