// Stand-in for the embedded-Chromium wrapper's event data for a command a page sends to the client.
namespace Velraren.OnsiteClient.Cef.EventArgs
{
    public class JavaScriptExecuteClientCommandEventArgs : System.EventArgs
    {
        public JavaScriptExecuteClientCommandEventArgs(string command, string args)
        {
            Command = command;
            Args = args;
        }

        public string Command { get; }

        public string Args { get; }
    }
}
