/*
 * Win32 interop types for pixels, alpha blending, image list colours, hotkey modifiers and a
 * string message holder.
 */
using System;
using System.Runtime.InteropServices;

namespace Velraren.OnsiteClient.AppInfrastructure.Win32
{
    /// <summary>
    /// The field order Blue, Green, Red, Alpha matches a 32-bit ARGB pixel stored in little-endian
    /// memory.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ARGB
    {
        public byte Blue;
        public byte Green;
        public byte Red;
        public byte Alpha;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BLENDFUNCTION
    {
        public byte BlendOp;
        public byte BlendFlags;
        public byte SourceConstantAlpha;
        public byte AlphaFormat;
    }

    public enum ImageListColorFlags : uint
    {
        /// <summary>
        /// CLR_DEFAULT and CLR_HILIGHT share one value, so they cannot be told apart.
        /// </summary>
        CLR_NONE = 0xFFFFFFFF,
        CLR_DEFAULT = 0xFF000000,
        CLR_HILIGHT = 0xFF000000,
    }

    /// <summary>
    /// Modifiers combine bitwise; for example, Ctrl | Shift is 6.
    /// </summary>
    [Flags]
    public enum KeyModifiers
    {
        None = 0,
        Alt = 1,
        Ctrl = 2,
        Shift = 4,
        WindowsKey = 8
    }

    public struct MessageBody
    {
        public string Data;
    }
}
