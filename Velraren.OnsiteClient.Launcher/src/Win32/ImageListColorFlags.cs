/*
 * Image list color values; CLR_HILIGHT has the same value as CLR_DEFAULT.
 */
using System;

namespace Velraren.OnsiteClient.Launcher.Win32 {
	using COLORREF = System.UInt32;

	public enum ImageListColorFlags : uint
	{
		CLR_NONE = 0xFFFFFFFFU,
		CLR_DEFAULT = 0xFF000000U,
		CLR_HILIGHT = CLR_DEFAULT,
	}
}
