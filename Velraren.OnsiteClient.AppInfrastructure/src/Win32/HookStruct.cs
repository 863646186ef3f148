/*
 * Win32 hook interop: a callback delegate plus the mouse and keyboard records a hook receives
 * through lParam.
 */
using System;
using System.Runtime.InteropServices;

namespace Velraren.OnsiteClient.AppInfrastructure.Win32
{
    public delegate int HookProc(int nCode, Int32 wParam, IntPtr lParam);

    /// <summary>
    /// Sequential layout keeps the fields in declaration order, so a native pointer can be
    /// marshalled directly into the struct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct MouseHookStruct
    {
        public POINT Point;
        public int MouseData;
        public int Flags;
        public int Time;
        public int ExtraInfo;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct KeyBoardHookStruct
    {
        public int vkCode;
        public int scanCode;
        public int flags;
        public int time;
        public int dwExtraInfo;
    }
}
