/*
 * A four-byte pixel color stored in blue, green, red, alpha order.
 */
using System;


namespace Velraren.OnsiteClient.Launcher.Win32 {
	using DWORD = System.UInt32;

	public struct ARGB
	{
		public byte Blue;
		public byte Green;
		public byte Red;
		public byte Alpha;
	}
}
