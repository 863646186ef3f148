using System.Runtime.InteropServices;

namespace Velraren.OnsiteClient.Presenters.Print
{
    public class Externs
    {
        [DllImport("winspool.drv")]
        public static extern bool SetDefaultPrinter(string Name);
    }
}
