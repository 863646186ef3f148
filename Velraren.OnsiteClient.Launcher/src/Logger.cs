/*
 * Formats log entries with a timestamp, thread ID and level, and queues them on one shared
 * LogWriter that writes them to a monthly file in the background.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;

namespace Velraren.OnsiteClient.Launcher
{
    /// <summary>
    /// 日志记录类
    /// </summary>
    public static class Logger
    {
        /// <summary>
        /// The month in the file name is fixed when the class initializes, so a launcher that runs
        /// past a month change keeps writing to the earlier file.
        /// </summary>
        private static readonly LogWriter ExternalLogWriter = new LogWriter(EnsureLogDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs/Launcher" + DateTime.Now.ToString("yyyyMM") + ".log")));

        private static string EnsureLogDirectory(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            return path;
        }

        public static void WriteLog(string message, Exception e = null)
        {
            try
            {
                var logBuilder = new StringBuilder();
                logBuilder.AppendLine(string.Format("时间：[{0}]    线程：[{1}]    级别：[{2}]", DateTime.Now, Thread.CurrentThread.ManagedThreadId, e != null ? "Error" : "Info"));
                logBuilder.AppendLine(message);
                if (e != null)
                {
                    logBuilder.AppendLine(e.ToString());
                }
                ExternalLogWriter.WriteLog(logBuilder.ToString());
            }
            catch (Exception ex) { }
        }


    }

}
