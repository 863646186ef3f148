/*
 * A mouse hook record: cursor POINT, mouse data, flags, timestamp and extra info, in declaration
 * order.
 */
using System;
using System.Drawing;
using Velraren.OnsiteClient.AppInfrastructure.Win32;

namespace Velraren.OnsiteClient.Launcher.Win32 {
	public struct MouseHookStruct {
		public POINT Point;
		public int MouseData;
		public int Flags;
		public int Time;
		public int ExtraInfo;
	}
}
