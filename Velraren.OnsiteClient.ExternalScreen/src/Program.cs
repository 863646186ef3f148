/*
 * Entry point of the external screen process. It decodes the Base64 UTF-8 JSON argument into an
 * ExternalScreenStartArgument and runs FrmCheckinScreen with a ScreenMessageClient built from that
 * same argument, so both use its IPC port name and route.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.ExternalScreen;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.BadgeDesigner.Layers;

namespace Velraren.OnsiteClient.ExternalScreen
{
    internal static class Program
    {
        /// <summary>
        /// 扩展屏入口：参数是主程序 ExternalScreenMonitor 传来的 Base64 编码的 JSON（ExternalScreenStartArgument）
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Without an argument there is nothing to configure, so the process ends immediately.
            if (args.Length == 0)
            {
                return;
            }

            var argument = JsonConvert.DeserializeObject<ExternalScreenStartArgument>(Encoding.UTF8.GetString(Convert.FromBase64String(args[0])));

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ClientRuntimes.Startup();
            // Installed before the form is created and before the message loop starts.
            BadgeTemplateExt.CanvasPainter = new BadgeCanvasPainter();

            Application.Run(new FrmCheckinScreen(argument, new ScreenMessageClient(argument)));
        }
    }
}
