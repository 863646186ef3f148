/*
 * The callback signature for Windows hooks: hook code, wParam and an lParam pointer.
 */
using System;

namespace Velraren.OnsiteClient.Launcher.Win32
{
		public delegate int HookProc(int nCode, int wParam, IntPtr lParam);
}
