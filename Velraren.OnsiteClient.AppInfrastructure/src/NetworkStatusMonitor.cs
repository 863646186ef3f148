/*
 * Polls NetConnectionMonitor every five seconds on a timer and raises NetworkStateChanged when
 * local connectivity or platform reachability differs from the previous poll. The static
 * constructor starts the monitor and the timer the first time the class is used, so no polling
 * happens before that. The event is raised from the timer callback with a null sender.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using Velraren.OnsiteClient.AppInfrastructure.EventArgs;
using Velraren.OnsiteClient.Infrastructure;

namespace Velraren.OnsiteClient.AppInfrastructure
{
    /// <summary>
    /// 网络状态：读取 NetConnectionMonitor 的检查结果，状态变化时发出 NetworkStateChanged。
    /// </summary>
    public static class NetworkStatusMonitor
    {
        /// <summary>
        /// The first poll comes 5 s after startup, then one every 5 s.
        /// </summary>
        private const int CheckIntervalMilliseconds = 5000;

        private static readonly Timer _timer;

        /// <summary>
        /// Both flags start as false, so the first poll raises the event only if something is
        /// already connected.
        /// </summary>
        private static bool _lastConnected;

        private static bool _lastHasExtranet;

        static NetworkStatusMonitor()
        {
            NetConnectionMonitor.Instance.Start();
            _timer = new Timer(_ => Refresh(), null, CheckIntervalMilliseconds, CheckIntervalMilliseconds);
        }

        public static event EventHandler<NetworkStateChangedEventArgs> NetworkStateChanged;

        /// <summary>
        /// 本机网络是否可用。
        /// </summary>
        public static bool Connected => NetConnectionMonitor.Instance.IsConnected;

        /// <summary>
        /// 是否能连到平台（外网）。
        /// </summary>
        public static bool HasExtranet => NetConnectionMonitor.Instance.IsConnectedToInternet;

        /// <summary>
        /// 当前使用的网络类型。
        /// </summary>
        public static string ConnectType
        {
            get
            {
                // Picks the first interface that is up and is not loopback. If there is none, the
                // type is an empty string.
                var nic = NetworkInterface.GetAllNetworkInterfaces()
                    .FirstOrDefault(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
                return nic == null ? "" : nic.NetworkInterfaceType.ToString();
            }
        }

        private static void Refresh()
        {
            var connected = Connected;
            var hasExtranet = HasExtranet;
            // The event fires only when either flag changes, not on every poll.
            if (connected == _lastConnected && hasExtranet == _lastHasExtranet)
            {
                return;
            }

            _lastConnected = connected;
            _lastHasExtranet = hasExtranet;
            NetworkStateChanged?.Invoke(null, new NetworkStateChangedEventArgs(connected, ConnectType, hasExtranet));
        }
    }
}
