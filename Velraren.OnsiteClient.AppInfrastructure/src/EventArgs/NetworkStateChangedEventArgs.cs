/*
 * Event data describing network state: whether connected, the connection type text and the
 * HasExtranet flag, all fixed at construction.
 */
namespace Velraren.OnsiteClient.AppInfrastructure.EventArgs
{
    public class NetworkStateChangedEventArgs : System.EventArgs
    {
        public NetworkStateChangedEventArgs(bool connected,string connectType,bool hasExtranet)
        {
            Connected = connected;
            ConnectType = connectType;
            HasExtranet = hasExtranet;

        }
        public bool Connected { get;private set; }
        public string ConnectType { get; private set; }
        public bool HasExtranet { get; private set; }
    }
}
