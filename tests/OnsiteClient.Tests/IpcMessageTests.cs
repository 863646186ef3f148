/*
 * Sends one message through IpcMessageClient from a second AppDomain to an IpcMessageServer in
 * this one, and checks that the server's event carries the same text.
 */
using System;
using System.Threading;
using Velraren.OnsiteClient.AppInfrastructure.IPC;
using Xunit;

namespace OnsiteClient.Tests
{
    public class IpcMessageTests
    {
        /// <summary>The client side, made in a second AppDomain as in another process (its channel takes the same name).</summary>
        public class ClientSide : MarshalByRefObject
        {
            public void Send(string name, string portName, string route, string message)
            {
                new IpcMessageClient(new IpcServerOptions { Name = name, PortName = portName, Route = route }).SendMessage(message);
            }
        }

        [Fact]
        public void MessageFromClientReachesServerHandler()
        {
            // A GUID in the port name keeps this channel from clashing with any other run's.
            var portName = "OnsiteTestIpc" + Guid.NewGuid().ToString("N");
            var server = new IpcMessageServer(new IpcServerOptions { Name = "IpcTest", PortName = portName, Route = "Test" });
            string received = null;
            var got = new ManualResetEventSlim();
            server.RecivedRemoteMessage += (s, e) => { received = e.Message; got.Set(); };
            server.Start();
            var domain = AppDomain.CreateDomain("ipc-client", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // ClientSide derives from MarshalByRefObject, so this is a proxy and Send runs
                // inside the second domain.
                var client = (ClientSide)domain.CreateInstanceAndUnwrap(typeof(ClientSide).Assembly.FullName, typeof(ClientSide).FullName);
                client.Send("IpcTest", portName, "Test", "{\"Type\":\"Hello\"}");

                // The handler may run on another thread, so received is read only after the wait
                // has succeeded.
                Assert.True(got.Wait(TimeSpan.FromSeconds(10)));
                Assert.Equal("{\"Type\":\"Hello\"}", received);
            }
            finally
            {
                AppDomain.Unload(domain);
                server.Stop();
            }
        }
    }
}
