using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// The native Win32 and GDI+ types that Module's imports and helpers name. Handles and structs are
// opaque, laid out at their 32-bit native sizes; their fields are read and written by byte offset.

[StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
internal struct HWND__
{
}

[StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
internal struct HDC__
{
}

[StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
internal struct HBITMAP__
{
}

[StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
internal struct HMENU__
{
}

[StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
internal struct HINSTANCE__
{
}

/// <summary>
/// RECT: left, top, right and bottom at offsets 0, 4, 8 and 12.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass]
internal struct tagRECT
{
}

/// <summary>
/// WNDCLASSEXA: cbSize 0, style 4, lpfnWndProc 8, cbClsExtra 12, cbWndExtra 16, hInstance 20,
/// hIcon 24, hCursor 28, hbrBackground 32, lpszMenuName 36, lpszClassName 40, hIconSm 44.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 48), NativeCppClass]
internal struct tagWNDCLASSEXA
{
}

namespace Gdiplus
{
	[StructLayout(LayoutKind.Sequential, Size = 1), NativeCppClass]
	internal struct GpStringFormat
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1), NativeCppClass]
	internal struct GpPath
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
	internal struct SizeF
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
	internal struct Size
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
	internal struct PointF
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
	internal struct Point
	{
	}

	/// <summary>
	/// The native format handle at 0 and the last status at 4.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
	internal struct StringFormat
	{
	}

	/// <summary>
	/// The native path handle at 0 and the last status at 4.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
	internal struct GraphicsPath
	{
	}
}
