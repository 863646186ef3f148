/*
 * A struct carrying one string; Data is null in a default instance.
 */
namespace Velraren.OnsiteClient.Launcher.Win32
{
    public struct MessageBody
    {
        public string Data;
    }

}
