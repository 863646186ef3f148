/*
 * Writes error and info messages through log4net, either to a logger for this class or to one
 * named after the type argument T.
 */
using System;
using log4net;

namespace Velraren.OnsiteClient.Infrastructure
{
    /// <summary>
    /// 日志记录(log4net, 配置由 ClientRuntimes.Startup 加载)
    /// </summary>
    public static class Logger
    {
        private static readonly ILog DefaultLog = LogManager.GetLogger(typeof(Logger));

        public static void Error(Exception ex)
        {
            // With a null exception, both the message and the exception passed on are null.
            DefaultLog.Error(ex?.Message, ex);
        }

        public static void Error(string message)
        {
            DefaultLog.Error(message);
        }

        public static void Error(string message, Exception ex)
        {
            DefaultLog.Error(message, ex);
        }

        public static void Error<T>(Exception ex)
        {
            // The generic overloads fetch the logger from LogManager on every call rather than
            // keeping it in a field.
            LogManager.GetLogger(typeof(T)).Error(ex?.Message, ex);
        }

        public static void Error<T>(string message)
        {
            LogManager.GetLogger(typeof(T)).Error(message);
        }

        public static void Error<T>(string message, Exception ex)
        {
            LogManager.GetLogger(typeof(T)).Error(message, ex);
        }

        public static void Info(string message)
        {
            DefaultLog.Info(message);
        }

        public static void Info<T>(string message)
        {
            LogManager.GetLogger(typeof(T)).Info(message);
        }
    }
}
