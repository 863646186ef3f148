/*
 * Gathers this machine's identity once, in the static Current instance built when the class is
 * first used. It holds the first MAC address that NetworkHelper returns, the machine name, and a
 * client id made from that MAC with its hyphens removed.
 */
using System;
using System.Linq;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;

namespace Velraren.OnsiteClient.AppInfrastructure
{
    /// <summary>
    /// 当前工作站（本机）信息。
    /// </summary>
    public class WorkStationInfo
    {
        public static readonly WorkStationInfo Current = new WorkStationInfo();

        private WorkStationInfo()
        {
            MacAddress = NetworkHelper.GetMacAddress().FirstOrDefault();
            ComputerName = Environment.MachineName;
            ClientId = MacAddress.Replace("-", "");
        }

        /// <summary>
        /// 客户端标识，取自本机 MAC 地址。
        /// </summary>
        public string ClientId { get; private set; }

        public string MacAddress { get; private set; }

        public string ComputerName { get; private set; }
    }
}
