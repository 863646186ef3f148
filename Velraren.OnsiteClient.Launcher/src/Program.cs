/*
 * Entry point with two modes, chosen by the first argument. With a non-blank path, it copies its
 * own executable over that path and starts the copy; this is how a launcher file written by the
 * upgrade replaces the installed one, whose path FrmLauncher passes in. Without arguments, it
 * removes the leftover "_new" copy and runs FrmLauncher. In both modes, running main app processes
 * are ended first and unhandled errors are logged.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.Launcher
{
    static class Program
    {

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Every running process with the main app's name is ended before either mode runs.
            TryKill31Assist();
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            try
            {
                // A blank first argument falls through to the normal launcher start below.
                if (args != null && args.Length > 0)
                {
                    var targetFile = args[0];
                    if (!string.IsNullOrWhiteSpace(targetFile))
                    {
                        //让主程序释放文件锁定
                        Thread.Sleep(2000);
                        // The launcher that started this process exits right after doing so. The
                        // pause gives it time to release the target executable, because File.Copy
                        // with overwrite fails on a file still in use.
                        var dir = Path.GetDirectoryName(targetFile);
                        if (!Directory.Exists(dir))
                        {
                            Directory.CreateDirectory(dir);
                        }
                        File.Copy(Assembly.GetExecutingAssembly().Location, targetFile, true);
                        Process process = new Process();
                        process.StartInfo = new ProcessStartInfo
                        {
                            FileName = targetFile
                        };
                        process.Start();
                        return;
                    }
                }
                else
                {
                    //尝试删除升级生成的程序
                    try
                    {
                        var curFullPath = Assembly.GetExecutingAssembly().Location;
                        // For example, a launcher named Launcher.exe looks for Launcher_new.exe in
                        // the same folder.
                        var deleteNewAppFile = Path.Combine($"{Path.GetDirectoryName(curFullPath)}", $"{Path.GetFileNameWithoutExtension(curFullPath)}_new{Path.GetExtension(curFullPath)}");
                        if (File.Exists(deleteNewAppFile))
                        {
                            // A short pause gives the process that started this one time to exit
                            // before the delete; a failure is only logged, and startup continues.
                            Thread.Sleep(1000);
                            File.Delete(deleteNewAppFile);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.WriteLog("删除更新程序失败", ex);
                    }
                }
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new FrmLauncher());
            }
            catch (Exception ex)
            {
                Logger.WriteLog("启动程序出现错误", ex);
            }
        }

        public static void TryKill31Assist()
        {
            try
            {
                // The first Kill that throws ends the loop silently, leaving any remaining matches
                // running.
                foreach (Process runProcess in Process.GetProcessesByName("31会议助手").ToList())
                {
                    runProcess.Kill();
                }
            }
            catch
            {

            }
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // An ExceptionObject that is not an Exception is passed as null, so that entry is
            // marked Info rather than Error.
            Logger.WriteLog(string.Format("[UnhandledException]出现未处理异常，IsTerminating:{0}", e.IsTerminating), e.ExceptionObject as Exception);
        }

        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Logger.WriteLog("[ThreadException]出现未处理异常", e.Exception);
        }
    }
}
