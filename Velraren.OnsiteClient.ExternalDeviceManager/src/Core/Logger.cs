/*
 * Routes messages to four append-mode log files under the Logs folder of the application base
 * directory. Each file is owned by its own LogWriter, which queues lines and flushes them on a
 * background thread. WriteLog adds a header with time, thread id and level for general messages,
 * while the other three methods write one-line records for missing badges, denied access and
 * received cards.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;

namespace Velraren.OnsiteClient.ExternalDeviceManager.Core
{
    public static class Logger
    {
        /// <summary>
        /// The date in this file name is taken once, when the class is first used, so a process
        /// running past midnight keeps writing to the first day's file. The Logs folder must
        /// already exist, because StreamWriter does not create directories.
        /// </summary>
        private static readonly LogWriter ExternalLogWriter = new LogWriter(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, $"Logs/ExternalLog{DateTime.Now.ToString("yyyyMMdd")}.log"));

        /// <summary>
        /// 未携带胸卡Log写入器
        /// </summary>
        private static readonly LogWriter NotCarryIdentityLogWriter = new LogWriter(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, $"Logs/NotCarryIdentitys.log"));

        /// <summary>
        /// 未被允许进入Log写入器
        /// </summary>
        private static readonly LogWriter NotAllowLogWriter = new LogWriter(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, $"Logs/NotAllowIdentitys.log"));

        /// <summary>
        /// 读卡Log写入器
        /// </summary>
        private static readonly LogWriter RecivedCardLogWriter = new LogWriter(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, $"Logs/RecivedCardLogs.log"));

        public static void WriteLog(string message, Exception e = null)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine($"时间：[{DateTime.Now}]    线程：[{Thread.CurrentThread.ManagedThreadId}]    级别：[{(e != null ? "Error" : "Info")}]");
                sb.AppendLine(message);
                if (e != null)
                {
                    sb.AppendLine(e.ToString());
                }
                ExternalLogWriter.WriteLog(sb.ToString());
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// 写入参会者未携带胸卡日志
        /// </summary>
        public static void WriteNotCarryIdentityLog(string direction)
        {
            NotCarryIdentityLogWriter.WriteLog($"时间：[{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")}]  方向：[{direction}]  参会者未携带胸卡或者未检测到有效胸卡！");
        }

        public static void WriteNotAllowLog(string id, string direction)
        {
            NotAllowLogWriter.WriteLog($"时间：[{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")}]  方向：[{direction}]  卡号：[{id}] 参会者没有被允许进入此区域！");
        }
        public static void WriteRecivedCardLog(string id, string direction, string flag)
        {
            RecivedCardLogWriter.WriteLog($"时间：[{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")}]  方向：[{direction}]  接收到的卡号：[{id}]  标志：[{flag}]");
        }
    }
}
