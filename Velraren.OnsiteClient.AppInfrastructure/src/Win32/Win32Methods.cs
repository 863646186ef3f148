/*
 * The user32 calls the forms make. user32 is not there under Mono, so, as SystemHelper.ClearMemory
 * does, each call goes to user32 only on Win32NT and does nothing elsewhere; GetWindowDC then
 * gives IntPtr.Zero, which its caller already treats as "no DC".
 */
using System;
using System.Runtime.InteropServices;

namespace Velraren.OnsiteClient.AppInfrastructure.Win32
{
    public static class Win32Methods
    {
        /// <summary>
        /// ShowWindow command that brings a minimised or maximised window back to its normal size
        /// and position.
        /// </summary>
        private const int SW_RESTORE = 9;

        /// <summary>
        /// Checked on every call rather than cached. When it is false, the &amp;&amp; and ?: in the
        /// wrappers below never reach the extern, so user32 is never loaded.
        /// </summary>
        private static bool IsWin32NT
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
        }

        [DllImport("user32.dll", EntryPoint = "AnimateWindow")]
        private static extern bool NativeAnimateWindow(IntPtr hwnd, int dwTime, int dwFlags);

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        private static extern bool NativeReleaseCapture();

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr NativeSendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        private static extern bool NativeShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool NativeSetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll", EntryPoint = "GetWindowDC")]
        private static extern IntPtr NativeGetWindowDC(IntPtr hWnd);

        [DllImport("user32.dll", EntryPoint = "ReleaseDC")]
        private static extern int NativeReleaseDC(IntPtr hWnd, IntPtr hDC);

        /// <summary>
        /// 窗体动画
        /// </summary>
        public static bool AnimateWindow(IntPtr hwnd, int dwTime, int dwFlags)
        {
            // Returns false off Win32NT, the same value a failed native call gives.
            return IsWin32NT && NativeAnimateWindow(hwnd, dwTime, dwFlags);
        }

        public static bool ReleaseCapture()
        {
            return IsWin32NT && NativeReleaseCapture();
        }

        public static IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam)
        {
            // wParam and lParam are marshalled as 32-bit ints, so values wider than int cannot be
            // passed through this overload.
            return IsWin32NT ? NativeSendMessage(hWnd, msg, wParam, lParam) : IntPtr.Zero;
        }

        /// <summary>
        /// 还原窗口并置于前台
        /// </summary>
        public static void ShowWindowByHandle(IntPtr hWnd)
        {
            // A zero handle is skipped. The window is restored before SetForegroundWindow so a
            // minimised window comes up at its normal size. Both native results are ignored.
            if (IsWin32NT && hWnd != IntPtr.Zero)
            {
                NativeShowWindow(hWnd, SW_RESTORE);
                NativeSetForegroundWindow(hWnd);
            }
        }

        public static IntPtr GetWindowDC(IntPtr hWnd)
        {
            return IsWin32NT ? NativeGetWindowDC(hWnd) : IntPtr.Zero;
        }

        public static int ReleaseDC(IntPtr hWnd, IntPtr hDC)
        {
            // Pairs with GetWindowDC. Off Win32NT it returns 0, the value ReleaseDC also returns
            // when nothing was released.
            return IsWin32NT ? NativeReleaseDC(hWnd, hDC) : 0;
        }
    }
}
