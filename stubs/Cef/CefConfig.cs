// Stand-in for the embedded-Chromium wrapper's process set-up: there is no browser engine here,
// so there is no cache to clear, nothing to start and nothing to shut down.
namespace Velraren.OnsiteClient.Cef
{
    public static class CefConfig
    {
        public static void InitCef()
        {
        }

        public static void ClearCache()
        {
        }

        public static void Shutdown()
        {
        }
    }
}
