/*
 * Starts the client in two stages. Without a numeric first argument above 4, it only starts the
 * launcher executable beside it and exits. With one, it starts ClientRuntimes with that number,
 * prunes logs and takes a named mutex so that a single copy shows the login dialog and then the
 * main form. A later copy shows a notice and brings the running copy's window forward.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.ExternalDevice;
using Velraren.OnsiteClient.AppInfrastructure.Win32;
using Velraren.OnsiteClient.BadgeDesigner.Layers;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.LocalServices;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient;
using Velraren.OnsiteClient.Presenters.Monitors;
using System;
using System.Configuration;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Velraren.OnsiteClient.WinformApp.Properties;

namespace Velraren.OnsiteClient.WinformApp
{
    internal static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            int launcherProcessId = 0;
            // Example: the argument "5" sets launcherProcessId to 5 and continues, while no argument,
            // "4" or "RESTART" fail this test and take the launcher branch.
            if (args.Length > 0 && int.TryParse(args[0], out int result) && result > 4)
            {
                launcherProcessId = result;
            }
            else
            {
                string launcherpath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OnsiteClient.Launcher.exe");

                // 若缺少启动器文件，尝试用 Launcher_new.exe 补拷贝一次以恢复文件结构。
                if (!File.Exists(launcherpath))
                {
                    string launcherNewPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OnsiteClient.Launcher_new.exe");
                    if (File.Exists(launcherNewPath))
                    {
                        try
                        {
                            File.Copy(launcherNewPath, launcherpath, true);
                            // The copy overwrites the target, and the source is deleted only after
                            // the copy succeeds; any failure is logged and the existence check
                            // below decides what happens next.
                            File.Delete(launcherNewPath);
                        }
                        catch (Exception ex)
                        {
                            Logger.Error(ex);
                        }
                    }
                }

                // 若启动本体文件仍不存在，说明客户端结构仍不完整，给出明确提示并退出。
                if (!File.Exists(launcherpath))
                {
                    MessageBox.Show("应用程序关键文件缺失，请重新下载安装会议助手！", "31会议助手提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                System.Diagnostics.Process proc = new System.Diagnostics.Process()
                {
                    StartInfo = new System.Diagnostics.ProcessStartInfo() { FileName = launcherpath }
                };
                // The launcher is started without arguments and Main returns at once, so this
                // process opens no window.
                proc.Start();
                return;
            }
            ClientRuntimes.Startup(launcherProcessId);
            BadgeTemplateExt.CanvasPainter = new BadgeCanvasPainter();

            ClearLogFile();
            // 检查是否重复启动
            bool createNew = false;
            // Because initiallyOwned is true, the first copy owns the mutex and gets createNew
            // true; any later copy started while it runs gets false.
            Mutex instanceMutex = new Mutex(true, "BB9FBA53-5DDB-442B-9D22-48A31D36F29A", out createNew);
            if (createNew)
            {
                RemoteApiFactory.Initialize(ClientRuntimes.IsOverseas());
                LocalApiHost.Start(ConfigurationManager.AppSettings["LocalApiSiteUri"]);
                //弹出登录窗口
                FrmLogin frmLogin = new FrmLogin();
                if (frmLogin.ShowDialog() == DialogResult.OK)
                {
                    RefreshTokenMonitor.Default.Start();
                    try
                    {
                        FrmMain frmMain = new FrmMain();
                        ClientRuntimes.MainForm = frmMain;
                        // Carries the login dialog's IsCancelUpgrade flag into the main form
                        // before its message loop starts.
                        frmMain.IsDisableDectectNewVersion = frmLogin.IsCancelUpgrade;

                        Application.Run(frmMain);
                    }
                    catch (Exception ee)
                    {
                        // Exceptions that escape the message loop go to the main form's own
                        // handler while it still exists; otherwise the full exception text is
                        // shown in a message box.
                        if (FrmMain.Instance != null && !FrmMain.Instance.IsDisposed)
                        {
                            FrmMain.Instance.HandleException(ee);
                        }
                        else
                        {
                            MessageBox.Show(ee.ToString());
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("程序已经启动！");
                var existInstance = RunningInstance();
                if (existInstance != null)
                {
                    Win32Methods.ShowWindowByHandle(existInstance.MainWindowHandle);
                }
            }
            // Keeps the mutex reachable until Main ends; without this, the collector could
            // finalize it while the main form runs, and a new copy could then start.
            GC.KeepAlive(instanceMutex);
        }


        /// <summary>
        /// Returns the first other process with the same name whose main module path equals this
        /// assembly's location with forward slashes turned into backslashes, or null when none
        /// matches.
        /// </summary>
        static Process RunningInstance()
        {
            Process current = Process.GetCurrentProcess();
            var processes = Process.GetProcessesByName(current.ProcessName);

            //遍历与当前进程名称相同的进程列表
            foreach (Process process in processes)
            {
                //如果实例已经存在则忽略当前进程
                if (process.Id != current.Id)
                {
                    //保证要打开的进程同已经存在的进程来自同一文件路径
                    if (Assembly.GetExecutingAssembly().Location.Replace("/", "\\") == process.MainModule.FileName)
                    {
                        //返回已经存在的进程
                        return process;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// 清理日志文件
        /// 删除前一周的日志的
        /// </summary>
        private static void ClearLogFile()
        {
            string logsFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
            string[] files = System.IO.Directory.GetFiles(logsFolder);
            DateTime now = DateTime.Now;
            foreach (string file in files)
            {
                try
                {
                    FileInfo f = new FileInfo(file);
                    // A file last written 8 days ago is 1 day past the 7-day mark and is deleted,
                    // while one written 6 days ago stays. A failure on one file is swallowed and
                    // the loop goes on.
                    if (f.LastWriteTime.AddDays(7) < now)
                    {
                        f.Delete();
                    }
                }
                catch (Exception)
                {
                    
                }

            }
            try
            {
                //删除上传记录文件夹
                logsFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", "File");
                if (Directory.Exists(logsFolder))
                {
                    // Logs\File is deleted with all its contents and recreated empty on every
                    // start, so nothing in it survives a restart, whatever its age.
                    Directory.Delete(logsFolder, true);
                }
                Directory.CreateDirectory(logsFolder);
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 重启动程序（windows）
        /// </summary>
        /// <returns></returns>
        public static bool RestartApp()
        {
            // Ends this thread's message loop, then starts the current executable again with
            // RESTART. Main treats that like no argument and goes to the launcher. Returns false
            // only if the start throws.
            Application.ExitThread();
            // 结束本程序的外接设备管理器（同 CloseApp）：否则它等本程序退出后才自行结束，其间占着设备 IPC 的名字，重启后的程序的设备管理器注册不上
            ExternalDeviceMonitor.Instance.StopExternalDeviceManager();
            // the exe itself: under Mono the process's main module is the runtime
            var executablePath = Assembly.GetExecutingAssembly().Location;
            var start = new ProcessStartInfo
            {
                FileName = executablePath,
                Arguments = "RESTART"
            };
            try
            {
                System.Diagnostics.Process.Start(start);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
