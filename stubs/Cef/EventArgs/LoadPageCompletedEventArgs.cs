// Stand-in for the embedded-Chromium wrapper's page-loaded event data: the address of the page that loaded.
namespace Velraren.OnsiteClient.Cef.EventArgs
{
    public class LoadPageCompletedEventArgs : System.EventArgs
    {
        public LoadPageCompletedEventArgs(string url)
        {
            Url = url;
        }

        public string Url { get; }
    }
}
