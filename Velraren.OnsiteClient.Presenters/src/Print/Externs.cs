/*
 * Sets the default printer by name through winspool. On any platform other than Win32NT it returns
 * false without calling the native function.
 */
using System;
using System.Runtime.InteropServices;

namespace Velraren.OnsiteClient.Presenters.Print
{
    public class Externs
    {
        // winspool 只在 Win32NT 上有：别处不设置，返回 false（同 Win32Methods）
        [DllImport("winspool.drv", EntryPoint = "SetDefaultPrinter")]
        private static extern bool NativeSetDefaultPrinter(string Name);

        public static bool SetDefaultPrinter(string Name)
        {
            return Environment.OSVersion.Platform == PlatformID.Win32NT && NativeSetDefaultPrinter(Name);
        }
    }
}
