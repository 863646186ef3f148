/*
 * Holds the client's process-wide state: the loaded RuntimeSettings, the main form, an optional
 * daemon process and a pluggable exception handler. Startup is meant to run first at launch. It
 * configures log4net, hooks unhandled-exception, power and session events, attaches to the daemon
 * process when given an id, and loads Settings. The other members read or persist Settings and
 * expect it to be loaded: IsClerk and IsOverseas return false when it is null, while
 * ClearCurrentSettings dereferences it.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.Entity.Aggregates.AppAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using Velraren.OnsiteClient.Infrastructure.EventDispatch;

namespace Velraren.OnsiteClient.AppInfrastructure
{
    /// <summary>
    /// 客户端运行时环境。
    /// </summary>
    public static class ClientRuntimes
    {
        /// <summary>
        /// 异常处理器。
        /// </summary>
        public static Action<Exception> ExceptionHandler { get; set; }

        /// <summary>
        /// 当前运行时设置。
        /// </summary>
        public static RuntimeSettings Settings { get; private set; }

        /// <summary>
        /// 加载当前运行时设置。
        /// </summary>
        public static void LoadCurrentSettings()
        {
            Settings = RuntimeSettings.LoadCurrentSettings();
        }

        /// <summary>
        /// 主程序表单。
        /// </summary>
        public static Form MainForm { get; set; }

        /// <summary>
        /// 守护进程对象。
        /// </summary>
        public static Process DaemonProcess { get; private set; }

        /// <summary>
        /// 客户端启动时初始化工作。
        /// </summary>
        /// <param name="processId">守护进程的进程标识。</param>
        public static void Startup(int processId = 0)
        {
            // Logging is configured before anything else so the handlers registered next can write
            // to the log.
            log4net.Config.XmlConfigurator.Configure();

            //未处理异常处理
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            // With CatchException mode set just above, UI-thread exceptions arrive here. The
            // AppDomain handler covers other threads but cannot stop termination.
            Application.ThreadException += Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            SystemEvents.PowerModeChanged += SystemEvents_PowerModeChanged;
            SystemEvents.SessionEnding += SystemEvents_SessionEnding;

            // Only ids above 4 are looked up, so the default 0 skips daemon tracking.
            if (processId > 4)
            {
                Process dp = null;
                try
                {
                    // GetProcessById throws ArgumentException when no process with that id is
                    // running. The catch lets startup continue with DaemonProcess left null.
                    dp = Process.GetProcessById(processId);
                }
                catch (ArgumentException)
                {
                    // 守护进程已不存在
                }
                if (dp != null)
                {
                    DaemonProcess = dp;
                    // Exited fires only when EnableRaisingEvents is true. Once the daemon ends,
                    // the handler logs and exits the client.
                    dp.EnableRaisingEvents = true;
                    dp.Exited += OwnerProcess_Exited;
                }
            }

            Settings = RuntimeSettings.LoadCurrentSettings();
        }

        private static void OwnerProcess_Exited(object sender, System.EventArgs e)
        {
            Infrastructure.Logger.Error(new Exception("守护进程异常退出，程序自动退出"));
            Application.Exit();
        }

        /// <summary>
        /// 保存当前运行时设置。
        /// </summary>
        public static void SaveCurrentSettings()
        {
            RuntimeSettings.UpdateCurrentSettings(Settings);
        }

        /// <summary>
        /// 清除当前运行时设置。
        /// </summary>
        public static void ClearCurrentSettings()
        {
            // Resets every login-related field and saves the result. Settings must already be
            // loaded, or this throws NullReferenceException. CurrentClerkUser gets a new empty
            // object rather than null.
            Settings.ClientToken = "";
            Settings.SelectedBvent = null;
            Settings.SelectedBventId = "";
            Settings.SelectedCheckPointId = "";
            Settings.CurrentLoginUser = null;
            Settings.TopOrgId = "";
            Settings.CurrentOrganization = null;
            Settings.OrganizationList = null;
            Settings.CurrentClerkUser = new ClerkUser();

            SaveCurrentSettings();
        }

        /// <summary>
        /// 确定当前是否为门卫登录。
        /// </summary>
        public static bool IsClerk()
        {
            if (Settings != null && Settings.CurrentLoginUser != null && Settings.CurrentLoginUser.IsClerk)
            {
                return true;
            }

            return false;
        }

        public static bool IsOverseas()
        {
            // Returns false before settings are loaded or when no user is logged in; otherwise it
            // compares the user's service type with the overseas code.
            return Settings != null && Settings.CurrentLoginUser != null && Settings.CurrentLoginUser.ServiceType == AppServiceTypeEnum.Overseas.Code;
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Infrastructure.Logger.Error(new Exception(string.Format("[Unhandled]出现未处理异常，IsTerminating:{0},异常：{1}", e.IsTerminating, e.ExceptionObject)));

            if (ExceptionHandler != null)
            {
                // The handler is called before the memory check, so it sees the exception even
                // when the process is terminating.
                ExceptionHandler((Exception)e.ExceptionObject);
            }

            if (e.ExceptionObject is OutOfMemoryException)
            {
                SystemHelper.ClearMemory();
            }
        }

        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Infrastructure.Logger.Error(e.Exception);

            if (ExceptionHandler != null)
            {
                ExceptionHandler(e.Exception);
            }

            if (e.Exception is OutOfMemoryException)
            {
                SystemHelper.ClearMemory();
            }
        }

        private static void SystemEvents_SessionEnding(object sender, SessionEndingEventArgs e)
        {
            // Only a system shutdown exits the client; a session ending for a logoff is ignored.
            if (e.Reason == SessionEndReasons.SystemShutdown)
            {
                Application.Exit();
            }
        }

        private static void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            // Exits only when the machine suspends while running on battery (AC line offline). A
            // suspend on mains power is ignored.
            if (SystemInformation.PowerStatus.PowerLineStatus == PowerLineStatus.Offline
                && e.Mode == PowerModes.Suspend)
            {
                Application.Exit();
            }
        }
    }
}
