using System;
using System.Runtime.InteropServices;

namespace CommonControls
{
	/// <summary>
	/// A window's rectangle in screen coordinates, as user32 and shell32 fill it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct RECT
	{
		public int left;
		public int top;
		public int right;
		public int bottom;

		public int Left { get { return left; } }
		public int Top { get { return top; } }
		public int Right { get { return right; } }
		public int Bottom { get { return bottom; } }

		public int Width
		{
			get { return right - left; }
		}

		public int Height
		{
			get { return bottom - top; }
		}
	}

	/// <summary>
	/// The shell's APPBARDATA, passed to SHAppBarMessage.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct APPBARDATA
	{
		public uint cbSize;
		public IntPtr hWnd;
		public uint uCallbackMessage;
		public uint uEdge;
		public RECT rc;
		public int lParam;
	}

	/// <summary>
	/// The shell32 and user32 calls the application bar makes.
	/// </summary>
	public static class WinApiWrapper
	{
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern uint RegisterWindowMessage(string lpString);

		[DllImport("shell32.dll")]
		public static extern uint SHAppBarMessage(uint dwMessage, ref APPBARDATA pData);

		[DllImport("user32.dll")]
		public static extern bool GetWindowRect(uint hWnd, ref RECT lpRect);

		[DllImport("user32.dll")]
		public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, int uFlags);

		[DllImport("user32.dll")]
		public static extern bool MoveWindow(uint hWnd, int X, int Y, int nWidth, int nHeight, bool bRepaint);

		[DllImport("kernel32.dll")]
		public static extern void RtlMoveMemory(IntPtr Destination, ref RECT Source, int Length);

		public static int MarshalSizeOf(object structure)
		{
			return Marshal.SizeOf(structure);
		}
	}
}
