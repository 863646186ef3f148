/*
 * Two 32-bit ints in sequential layout, so the struct marshals to and from a native POINT.
 */
using System.Runtime.InteropServices;

namespace Velraren.OnsiteClient.AppInfrastructure.Win32
{
    /// <summary>
    /// Win32 POINT，鼠标钩子结构中的坐标
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct POINT
    {
        public int X;
        public int Y;
    }
}
