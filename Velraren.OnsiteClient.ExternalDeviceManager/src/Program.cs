/*
 * Starts the device manager process: it decodes its single argument from Base64 into UTF-8 JSON,
 * deserializes a DeviceManagerStartArgument, prepares WinForms and the client runtimes, then runs
 * FrmMain until that form closes.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.ExternalDevice;

namespace Velraren.OnsiteClient.ExternalDeviceManager
{
    internal static class Program
    {
        /// <summary>
        /// 外接设备管理器入口：参数是主程序 ExternalDeviceMonitor 传来的 Base64 编码的 JSON（DeviceManagerStartArgument）
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Started with no argument, the process exits at once without showing any window.
            if (args.Length == 0)
            {
                return;
            }

            var argument = JsonConvert.DeserializeObject<DeviceManagerStartArgument>(Encoding.UTF8.GetString(Convert.FromBase64String(args[0])));

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ClientRuntimes.Startup();

            Application.Run(new FrmMain(argument));
        }
    }
}
