// Stands in for the cloud platform that can't be had here: starts the local stand-in server
// (CloudServer) on 127.0.0.1 with the port, seed file, state file and files folder of App.config.
using System;
using System.Configuration;
using System.IO;
using System.Threading;

namespace OnsiteClient.CloudPlatform
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            var settings = ConfigurationManager.AppSettings;
            var port = int.Parse(settings["Port"]);
            using (var server = new CloudServer(
                Path.Combine(dir, settings["SeedFile"]),
                Path.Combine(dir, settings["StateFile"]),
                Path.Combine(dir, settings["FilesFolder"])))
            {
                server.Start(port);
                Console.WriteLine($"Cloud platform stand-in listening on http://127.0.0.1:{port}/");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
