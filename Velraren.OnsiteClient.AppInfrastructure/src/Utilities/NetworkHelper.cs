/*
 * Gathers facts about the local network for callers: MAC addresses through NetworkInterface, IPv4
 * addresses through DNS, adapter status through WMI, connectivity through Windows APIs or a ping,
 * the public IP by scraping a web page, and free TCP ports. The members keep no shared state, so
 * they can be called in any order. NetStatus is the one instance method, but it reads no fields
 * either. Failures are handled per method: some log and return a fallback such as "UnKnown" or
 * false, while others let the exception reach the caller.
 */
using Velraren.OnsiteClient.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Management;
using System.Text;
using System.IO;

namespace Velraren.OnsiteClient.AppInfrastructure.Utilities
{
    /// <summary>
    /// 网络环境协助
    /// </summary>
    public class NetworkHelper
    {
        /// <summary>
        /// http://1111.ip138.com/ic.asp
        /// </summary>
        const string Ip138Url = "http://1111.ip138.com/ic.asp";

        #region 网络状态

        /// <summary>
        /// Fallback connectivity check from the System Event Notification API, used by
        /// IsNetworkConnected only on Windows versions older than Vista, which discards the out
        /// value.
        /// </summary>
        [DllImport("sensapi.dll")]
        extern static bool IsNetworkAlive(out int connectionDescription);

        /// <summary>
        /// 得到MAC
        /// </summary>
        /// <returns></returns>
        public static string GetMacByNetworkInterface()
        {
            var allNetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
            // PhysicalAddress.ToString renders each address as bare hex without separators.
            // Interfaces with no address give an empty string and are dropped, and duplicates are
            // removed before joining with ";", so two adapters sharing one MAC appear once.
            return string.Join(";", allNetworkInterfaces.Select(t => t.GetPhysicalAddress().ToString()).Where(t => !string.IsNullOrWhiteSpace(t)).Distinct().ToArray());
        }

        /// <summary>
        ///  获取mac实际地址
        /// </summary>
        /// <returns></returns>
        public static List<string> GetMacAddress()
        {
            try
            {
                NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();

                // An empty adapter list short-circuits to the same "UnKnown" sentinel used by
                // every failure path below.
                if (interfaces == null || !interfaces.Any())
                    return new List<string> { "UnKnown" };

                // Prefers adapters that are up and not loopback, but only the first such adapter
                // is used, so the returned list never holds more than one item.
                var available = interfaces.Where(nic => nic.OperationalStatus == OperationalStatus.Up && nic.NetworkInterfaceType != NetworkInterfaceType.Loopback);

                if (available != null && available.Any())
                {
                    // If the chosen adapter reports an empty address, BitConverter.ToString yields
                    // "". Control then falls through to "UnKnown" rather than trying the next
                    // adapter.
                    string tempMac = GetMacAddress(available.FirstOrDefault());
                    if (!string.IsNullOrWhiteSpace(tempMac))
                        return new List<string> { tempMac };
                }
                else
                {
                    // When no adapter is up, the first adapter in enumeration order is used
                    // regardless of its status or type.
                    string firstmac = GetMacAddress(interfaces.FirstOrDefault());
                    if (!string.IsNullOrWhiteSpace(firstmac))
                        return new List<string> { firstmac };
                }
            }
            catch (Exception ex)
            {
                // Any exception from enumeration is logged and swallowed, so callers always get a
                // one-item list.
                Logger.Error<NetworkHelper>(ex);
            }

            return new List<string> { "UnKnown" };
        }

        /// <summary>
        /// 获取mac实际地址
        /// </summary>
        /// <param name="networkInterface"></param>
        /// <returns></returns>
        private static string GetMacAddress(NetworkInterface networkInterface)
        {
            // Unlike GetMacByNetworkInterface, this format separates bytes with hyphens, e.g.
            // bytes 00 1A 2B give "00-1A-2B".
            return BitConverter.ToString(networkInterface.GetPhysicalAddress().GetAddressBytes());
        }

        /// <summary>
        /// 获取本机IP地址
        /// </summary>
        public static IList<string> GetIpAddressList()
        {
            List<string> result = new List<string>();

            // Resolves the machine's own name through DNS, so the result is what the resolver
            // returns for this host rather than a direct adapter scan. A resolution failure throws
            // to the caller.
            IPAddress[] addresses = Dns.GetHostAddresses(Environment.MachineName);

            foreach (IPAddress ip in addresses)
            {
                // Comparing the enum name "InterNetwork" keeps IPv4 addresses only; InterNetworkV6
                // entries are skipped.
                if (ip.AddressFamily.ToString() == "InterNetwork")
                {
                    result.Add(ip.ToString());
                }
            }

            return result;
        }

        /// <summary>
        /// Queries every Win32_NetworkAdapter through WMI and maps the NetConnectionStatus code to
        /// text. An empty string comes back when no adapter reports a status or the code is outside
        /// 0 to 10.
        /// </summary>
        public string NetStatus()
        {
            string connectionStatus = "";

            using (ManagementObjectSearcher mos = new ManagementObjectSearcher())
            {
                mos.Query.QueryString = "Select * From Win32_NetworkAdapter ";

                using (ManagementObjectCollection moc = mos.Get())
                {
                    foreach (ManagementObject mo in moc)
                    {
                        using (mo)
                        {
                            foreach (PropertyData property in mo.Properties)
                            {
                                // 任一网卡已连接即为已连接
                                if (property.Name.Equals("NetConnectionStatus") && property.Value != null && connectionStatus != "2")
                                {
                                    // Once any adapter reports "2", the value is frozen. Before
                                    // that, each later non-null value overwrites the earlier one,
                                    // so adapters reporting 7 then 0 give "Disconnected", while 7,
                                    // 2, 0 gives "Connected".
                                    connectionStatus = property.Value.ToString();
                                }
                            }
                        }
                    }
                }
            }

            switch (connectionStatus)
            {
                case "0":
                    return "Disconnected";
                case "1":
                    return "Connecting ...";
                case "2":
                    return "Connected";
                case "3":
                    return "Disconnecting ...";
                case "4":
                    return "Hardware not present";
                case "5":
                    return "Hardware disabled";
                case "6":
                    return "Hardware malfunction";
                case "7":
                    return "Media disconnected";
                case "8":
                    return "Authenticating";
                case "9":
                    return "Authentication succeeded";
                case "10":
                    return "Authentication failed";
                default:
                    return "";
            }
        }

        /// <summary>
        /// 检测网络是否可用   //需要管理员权限;没网为false
        /// </summary>
        /// <param name="connectType"></param>
        /// <returns></returns>
        public static bool IsNetworkConnected(out string connectType)
        {
            connectType = "";

            // Version(6, 0) leaves build and revision undefined, so Vista's 6.0.x version already
            // compares greater and takes this branch. Only older systems reach the sensapi call.
            if (Environment.OSVersion.Version > new Version(6, 0))//vista以上
            {
                // On these systems connectivity comes from the Network List Manager COM object,
                // and its IsConnected value is returned directly.
                NETWORKLIST.NetworkListManagerClass ntw = new NETWORKLIST.NetworkListManagerClass();//system32/networklist.dll

                return ntw.IsConnected;
            }
            else
            {
                return IsNetworkAlive(out _);//sensapi.dll
            }
        }

        /// <summary>
        /// 检查
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static bool PingUrl(string url)
        {
            // The URL is reduced to its host first. A string UriBuilder cannot parse makes the
            // method return false without pinging.
            if (TryGetSafePingUrl(url, out string host))
            {
                using (Ping ping = new Ping())
                {
                    // Ping.Send uses its default timeout. Only an IPStatus.Success reply counts,
                    // so timeouts and unreachable replies give false.
                    PingReply pingReply = ping.Send(host);

                    if (pingReply != null && pingReply.Status == IPStatus.Success)
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 检查
        /// </summary>
        /// <param name="url"></param>
        /// <param name="host"></param>
        /// <returns></returns>
        private static bool TryGetSafePingUrl(string url, out string host)
        {
            host = "";
            try
            {
                UriBuilder uriBuilder = new UriBuilder(url);

                host = uriBuilder.Host;//额外的去掉http:// 或 https:// ，和"/"

                return true;
            }
            catch (Exception ex)
            {
                // Parse failures are logged and become a false result with an empty host.
                Logger.Error(ex);
            }

            return false;
        }
        #endregion

        /// <summary>
        /// 获取外网 公共 IP
        /// </summary>
        /// <returns></returns>
        public static WanIpAddressInfo GetLocalWanIpAddressInfo()
        {
            // Downloads the page at Ip138Url and pulls the public address and provider text out of
            // it by string search. Network errors from WebClient reach the caller, and null is
            // returned only when no stream comes back.
            using (WebClient w = new WebClient())
            {
                Stream stream = w.OpenRead(Ip138Url);

                if (stream != null)
                {
                    string s;
                    using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                        s = reader.ReadToEnd();

                    // The IP is the text between the first '[' and the first ']': with '[' at 10
                    // and ']' at 18, Substring(11, 7) takes positions 11 to 17.
                    int start = s.IndexOf('[');
                    int end = s.IndexOf(']');

                    WanIpAddressInfo ipAddressInfo = new WanIpAddressInfo();

                    // If either bracket is missing or they are out of order, IP stays null rather
                    // than throwing.
                    if (start > -1 && end > -1 && end > start)
                    {
                        ipAddressInfo.IP = s.Substring(start + 1, end - start - 1);
                    }

                    // The provider text starts at the marker itself, so ISP includes "来自：". It
                    // runs up to the next '<' or to the end of the page.
                    int sp = s.IndexOf("来自：", StringComparison.InvariantCultureIgnoreCase);

                    if (sp > -1)
                    {
                        int ep = s.IndexOf('<', sp);
                        ipAddressInfo.ISP = ep > -1 ? s.Substring(sp, ep - sp) : s.Substring(sp);
                    }

                    return ipAddressInfo;
                }
            }

            return null;
        }

        /// <summary>
        /// 获取使用中的端口
        /// </summary>
        /// <returns></returns>
        public static IList<int> GetActiveTcpPorts()
        {
            // Only listening TCP endpoints are reported, so ports used solely by outgoing or
            // established connections are absent. A port listened on over both IPv4 and IPv6 can
            // appear twice.
            return System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners().Select(t => t.Port).ToList();
        }

        /// <summary>
        ///使用中间的端口 //动态和/或私有端口：49152-65535
        /// </summary>
        /// <returns></returns>
        public static int GetNotUsedTcpPort()
        {
            var usedPorts = GetActiveTcpPorts();

            Random ran = new Random();

            // Tries 49153 first and draws random ports only when it is taken. Random.Next excludes
            // its upper bound, so draws fall in 49153 to 65533.
            int portNo = 49153;

            // Each candidate is checked against the list captured once at the start, which is not
            // refreshed inside the loop.
            while (usedPorts.Contains(portNo))
            {
                portNo = ran.Next(49153, 65534);
            }

            return portNo;
        }

        /// <summary>
        /// 判断Socket是否连接
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static bool IsSocketConnected(Socket s)
        {
            try
            {
                if (s == null)
                    return false;

                // Poll waits up to 1000 microseconds (1 ms). A socket that is readable yet has 0
                // bytes Available is treated as closed by the peer, and Connected must also still
                // be true.
                return !(s.Poll(1000, SelectMode.SelectRead) && (s.Available == 0)) && s.Connected;
            }
            catch
            {

                // Any exception, such as from a disposed socket, counts as not connected.
                return false;
            }

        }

        /// <summary>
        /// Result of GetLocalWanIpAddressInfo; either property stays null when its marker is not
        /// found in the page.
        /// </summary>
        public class WanIpAddressInfo
        {
            public string IP { get; set; }

            public string ISP { get; set; }
        }
    }
}
