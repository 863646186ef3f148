/*
 * The modifier flags are powers of two, so Ctrl|Shift equals 6.
 */
using System;

namespace Velraren.OnsiteClient.Launcher.Win32 {
	[Flags]
	public enum KeyModifiers {
		None = 0,
		Alt = 1,
		Ctrl = 2,
		Shift = 4,
		WindowsKey = 8,
	}
}
