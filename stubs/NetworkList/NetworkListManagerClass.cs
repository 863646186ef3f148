// Stands in for the Windows Network List Manager COM class (networklist.dll) that
// NetworkHelper.IsNetworkConnected creates: IsConnected answers from the machine's network interfaces.
using System.Net.NetworkInformation;

namespace NETWORKLIST
{
    public class NetworkListManagerClass
    {
        public bool IsConnected => NetworkInterface.GetIsNetworkAvailable();
    }
}
