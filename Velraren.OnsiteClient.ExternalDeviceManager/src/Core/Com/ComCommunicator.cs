/*
 * Wraps a SerialPort: it opens it with retries, writes text or raw bytes, and re-raises received
 * bytes as DataReceived. Handshake, parity and stop bits are applied only when they are not None.
 * Handshake.None and Parity.None are already SerialPort's defaults, and SerialPort rejects
 * StopBits.None. Stop closes and also disposes the port. Dispose and the finalizer both run Stop
 * through Disopse, and a flag makes that happen only once.
 */
using Velraren.OnsiteClient.AppInfrastructure.ExternalDevice;
using System;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;

namespace Velraren.OnsiteClient.ExternalDeviceManager.Core.Com
{
    /// <summary>
    /// 串口负责输入
    /// </summary>
    /// <remarks>
    /// 提供与串口连接的所有功能。
    /// </remarks>
    public class ComCommunicator : IDisposable
    {
        private SerialPort _serial;
        private bool _disposed = false;

        public static ComCommunicator CreateNew(ComSetting setting)
        {
            // A null setting yields null rather than an exception, so callers must check for it.
            if (setting == null)
                return null;
            return new ComCommunicator(setting.PortName, setting.BaudRate, setting.Handshake,
               setting.Parity, setting.DataBits, setting.StopBits, setting.ReceivedBytesThreshold);
        }
        public ComSetting GetSetting()
        {
            // Handshake and the threshold are read straight from the port, since no properties
            // expose them.
            return new ComSetting()
            {
                PortName = this.PortName,
                BaudRate = this.BaudRate,
                Handshake = this._serial.Handshake,
                Parity = this.Parity,
                DataBits = this.DataBits,
                StopBits = this.StopBits,
                ReceivedBytesThreshold = this._serial.ReceivedBytesThreshold
            };

        }
        #region 构造函数&析构函数
        /// <summary></summary>
        /// <param name="portName">串口名称</param>
        /// <param name="baudRate">波特率</param>
        /// <param name="handshake">握手协议</param>
        /// <param name="parity">奇偶校验</param>
        /// <param name="databits">数据位</param>
        /// <param name="stop">停止位</param>
        public ComCommunicator(string portName = "COM1", int baudRate = 9600, Handshake handshake = Handshake.None,
            Parity parity = Parity.None, int databits = 8, StopBits stop = StopBits.Two, int receivedBytesThreshold = 1)
        {
            //设置协议
            _serial = new SerialPort();
            //端口
            _serial.PortName = portName;
            //波特率
            _serial.BaudRate = baudRate;
            //流
            if (handshake != Handshake.None) _serial.Handshake = handshake;
            //奇偶校验
            if (parity != Parity.None) _serial.Parity = parity;
            //数据位
            _serial.DataBits = databits;
            //停止位
            if (stop != StopBits.None) _serial.StopBits = stop;
            //设置超时读取时间
            _serial.ReadTimeout = 200;
            // Reads give up after 200 ms and writes after 50 ms. RTS is raised so the connected
            // device sees the line as ready.
            _serial.WriteTimeout = 50;
            _serial.RtsEnable = true;
            // DataReceived fires once at least this many bytes are buffered. The default of 1
            // reports every byte burst as soon as it arrives.
            _serial.ReceivedBytesThreshold = receivedBytesThreshold;
        }
        /// <summary>
        /// 端口
        /// </summary>
        public string PortName
        {
            get
            {
                return _serial.PortName;
            }
        }

        /// <summary>
        /// 波特率
        /// </summary>
        public int BaudRate
        {
            get { return _serial.BaudRate; }
        }
        /// <summary>
        /// 奇偶校验
        /// </summary>
        public Parity Parity
        {
            get { return _serial.Parity; }
        }
        /// <summary>
        /// 数据位
        /// </summary>
        public int DataBits
        {
            get { return _serial.DataBits; }
        }
        /// <summary>
        /// 停止位
        /// </summary>
        public StopBits StopBits
        {
            get { return _serial.StopBits; }
        }

        /// <summary>
        /// 析构
        /// </summary>
        ~ComCommunicator()
        {
            Disopse(false);
        }
        #endregion

        /// <summary>
        /// 打开串口连接
        /// </summary>
        public void Start()
        {
            bool isOpened = false;
            int tryTimes = 0;
            // Opening is tried up to five times, about 200 ms apart, but only
            // UnauthorizedAccessException (the port held elsewhere) is retried. It is rethrown on
            // the fifth attempt, and any other exception ends Start at once.
            while (!isOpened && tryTimes < 5)
            {
                tryTimes++;
                try
                {
                    _serial.Open();
                    isOpened = true;
                }
                catch (UnauthorizedAccessException)
                {

                    if (tryTimes >= 5)
                        throw;
                }
                // The pause also runs after a successful open, so every Start takes at least about
                // 200 ms.
                Thread.Sleep(200);
            }
            // Recieve is attached only after a successful open, so bytes are never read from a
            // closed port.
            if (isOpened)
                _serial.DataReceived += Recieve;
        }
        /// <summary>
        /// 发送命令，直接写入字符串
        /// </summary>
        public void SendCommand(string[] commands)
        {
            // Sending opens the port if needed, before commands is checked, so even a null array
            // may open it.
            if (!_serial.IsOpen)
                this.Start();
            if (commands == null)
                return;
            StringBuilder sb = new StringBuilder();
            // Every command gets CRLF and the whole text is ASCII-encoded, so {"A","B"} sends
            // "A\r\nB\r\n", six bytes in one write.
            foreach (string s in commands)
            {
                sb.Append(s);
                sb.Append("\r\n");
            }
            byte[] hex = System.Text.Encoding.ASCII.GetBytes(sb.ToString());
            _serial.Write(hex, 0, hex.Length);
        }
        /// <summary>
        /// 发送指令，字节数转换成16进制格式
        /// </summary>
        public void SendBytes(byte[] hexs)
        {
            if (!_serial.IsOpen)
                this.Start();
            if (hexs == null)
                return;
            _serial.Write(hexs, 0, hexs.Length);
        }
        /// <summary>
        /// 关闭串口连接
        /// </summary>
        public void Stop()
        {
            if (_serial != null && _serial.IsOpen == true)
            {
                // The handler is removed before Close so no receive callback runs against a
                // closing port. The 200 ms pause gives the driver time to release the port.
                _serial.DataReceived -= Recieve;
                _serial.Close();
                _serial.Dispose();
                Thread.Sleep(200);
            }
        }

        /// <summary>
        /// 当串口发生接收数据事件
        /// 字节数组
        /// </summary>
        public event EventHandler<RecivedExternalDataEventArgs> DataReceived = null;

        /// <summary>
        /// 释放串口资源
        /// </summary>
        public void Dispose()
        {
            Disopse(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Disopse(bool disposing)
        {
            // A second Dispose, or the finalizer after Dispose, returns here at once.
            if (_disposed) return;
            Stop();
            _serial = null;
            _disposed = true;
        }
        /// <summary>
        /// 串口接收事件
        /// </summary>
        private void Recieve(object sender, SerialDataReceivedEventArgs e)
        {
            // The buffer is sized to exactly the bytes waiting at that moment. The event is raised
            // only if at least one byte was read and someone is subscribed, and it runs on
            // SerialPort's receive thread.
            var count = _serial.BytesToRead;
            byte[] temp = new byte[count]; //临时存放获得的数据
            if (_serial.Read(temp, 0, count) > 0 && DataReceived != null)
            {
                //触发事件
                DataReceived.Invoke(this, new RecivedExternalDataEventArgs(temp));
            }
        }
    }
}
