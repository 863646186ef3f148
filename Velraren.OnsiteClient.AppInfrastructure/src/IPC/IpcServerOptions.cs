/*
 * Connection settings shared by server and client. PortName names the pipe (the client adds
 * "_Client"), Route is the object path and Name is the channel name. Both sides fall back to "ipc"
 * and "Everyone" when Name or AuthorizedGroup is null.
 */
namespace Velraren.OnsiteClient.AppInfrastructure.IPC
{
    public class IpcServerOptions
    {
        public string PortName { get; set; }

        public string Name { get; set; }

        public string Route { get; set; }

        public string AuthorizedGroup { get; set; } = "Everyone";

        /// <summary>
        /// Preset used by ExternalScreenMonitor.
        /// </summary>
        public static readonly IpcServerOptions ExternalScreenOptions = new IpcServerOptions()
        {
            Name = "IpcScreen",
            PortName = "OnsiteScreenIpc",
            Route = "ExternalScreen"
        };

        public static readonly IpcServerOptions ExternalDeviceOptions = new IpcServerOptions()
        {
            Name = "IpcDevice",
            PortName = "OnsiteDeviceIpc",
            Route = "ExternalDevice"
        };

        public static readonly IpcServerOptions LauncherOptions= new IpcServerOptions()
        {
            Name = "IpcLauncher",
            PortName = "OnsiteLauncherIpc",
            Route = "Launcher"
        };

    }
}
