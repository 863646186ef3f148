/*
 * Polls connectivity on a timer through one process-wide instance and publishes the results in two
 * properties. Each check reads whether any network interface is up. When the ApiSiteUri setting
 * parses as an absolute URI, it also tries a TCP connection to that host and port with a timeout.
 * A flag skips a tick while an earlier check is still running.
 */
using System;
using System.Configuration;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;

namespace Velraren.OnsiteClient.Infrastructure
{
    /// <summary>
    /// 网络连接监视: 定时检查本机网络和平台接口地址(配置 ApiSiteUri)是否可连
    /// </summary>
    public class NetConnectionMonitor
    {
        private const int CheckIntervalMilliseconds = 5000;

        private const int ConnectTimeoutMilliseconds = 3000;

        private static readonly Lazy<NetConnectionMonitor> LazyInstance = new Lazy<NetConnectionMonitor>(() => new NetConnectionMonitor());

        private Timer _timer;

        private int _checking;

        private NetConnectionMonitor()
        {
        }

        public static NetConnectionMonitor Instance => LazyInstance.Value;

        /// <summary>
        /// 本机网络是否可用
        /// </summary>
        public bool IsConnected { get; private set; }

        /// <summary>
        /// 是否能连到平台
        /// </summary>
        public bool IsConnectedToInternet { get; private set; }

        public void Start()
        {
            if (this._timer == null)
            {
                // A due time of 0 runs the first check at once and then every 5000 ms; the field
                // keeps the timer referenced.
                this._timer = new Timer(_ => this.Check(), null, 0, CheckIntervalMilliseconds);
            }
        }

        private void Check()
        {
            // A connection attempt can take up to 3000 ms, so a tick that finds a check still
            // running returns instead of overlapping it.
            if (Interlocked.Exchange(ref this._checking, 1) == 1)
            {
                return;
            }

            try
            {
                var networkAvailable = NetworkInterface.GetIsNetworkAvailable();
                var internet = networkAvailable;
                Uri apiUri;
                // Without a valid setting, IsConnectedToInternet simply mirrors local network
                // availability.
                if (Uri.TryCreate(ConfigurationManager.AppSettings["ApiSiteUri"], UriKind.Absolute, out apiUri))
                {
                    internet = CanConnect(apiUri.Host, apiUri.Port);
                }

                this.IsConnectedToInternet = internet;
                this.IsConnected = networkAvailable || internet;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            finally
            {
                Interlocked.Exchange(ref this._checking, 0);
            }
        }

        private static bool CanConnect(string host, int port)
        {
            try
            {
                using (var client = new TcpClient())
                {
                    // Returns false when the connection is not made within 3000 ms; errors such as
                    // an unknown host surface here as exceptions and also yield false.
                    return client.ConnectAsync(host, port).Wait(ConnectTimeoutMilliseconds) && client.Connected;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
