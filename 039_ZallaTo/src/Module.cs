/*
 * Declares the Win32, GDI, GDI+ and C runtime entry points the rescaler uses, and implements its
 * native side. That side is a RescaleWindow block, reached in this file only through byte offsets.
 * It holds the window's original bounds, a working rectangle, an aspect ratio, a second window
 * handle and the window's saved procedure. AttachWindow fills that block, stores its pointer in
 * the window's user data and installs a replacement procedure; SubClassWindowProc and
 * HiddenWindowProc read the pointer back on every message. The Construct helpers copy or zero
 * two-field GDI+ value types in place.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module {
	[DllImport("gdiplus.dll"), SuppressUnmanagedCodeSecurity]
	public static extern unsafe Int32 GdipCloneStringFormat(
		Gdiplus.GpStringFormat* p0, 
		Gdiplus.GpStringFormat** p1);
	[DllImport("msvcrt.dll", EntryPoint = "malloc", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* @new(UInt32 p0);
	[DllImport("msvcrt.dll", EntryPoint = "free", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
	public static extern unsafe void delete(void* p0);
	[DllImport("gdiplus.dll"), SuppressUnmanagedCodeSecurity]
	public static extern unsafe Int32 GdipClonePath(
		Gdiplus.GpPath* p0, Gdiplus.GpPath** p1);
	[DllImport("user32.dll"), SuppressUnmanagedCodeSecurity]
	public static extern unsafe Int32 PostMessageA(HWND__* p0, UInt32 p1, 
		UInt32 p2, Int32 p3);
	[DllImport("user32.dll"), SuppressUnmanagedCodeSecurity]
	public static extern unsafe Int32 SetWindowPos(HWND__* p0, HWND__* p1, 
		Int32 p2, Int32 p3, Int32 p4, Int32 p5, UInt32 p6);
	[DllImport("user32.dll"), SuppressUnmanagedCodeSecurity]
	public static extern unsafe Int32 ReleaseDC(HWND__* p0, HDC__* p1);
	[DllImport("gdi32.dll"), SuppressUnmanagedCodeSecurity]
	public static extern unsafe Int32 BitBlt(HDC__* p0, Int32 p1, Int32 p2, 
		Int32 p3, Int32 p4, HDC__* p5, Int32 p6, Int32 p7, UInt32 p8);
	[DllImport("gdi32.dll"), SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* SelectObject(HDC__* p0, void* p1);
	[DllImport("gdi32.dll"), SuppressUnmanagedCodeSecurity]
	public static extern unsafe HBITMAP__* CreateCompatibleBitmap(HDC__* p0, 
		Int32 p1, Int32 p2);
	[DllImport("gdi32.dll"), SuppressUnmanagedCodeSecurity]
	public static extern unsafe HDC__* CreateCompatibleDC(HDC__* p0);
	[DllImport("user32.dll"), SuppressUnmanagedCodeSecurity]
	public static extern unsafe Int32 GetClientRect(HWND__* p0, tagRECT* p1);
	[DllImport("user32.dll"), SuppressUnmanagedCodeSecurity]
	public static extern unsafe HDC__* GetDC(HWND__* p0);
	[DllImport("user32.dll"), SuppressUnmanagedCodeSecurity]
	public static extern unsafe Int32 ShowWindow(HWND__* p0, Int32 p1);
	[DllImport("user32.dll"), SuppressUnmanagedCodeSecurity]
	public static extern unsafe Int32 SetWindowLongA(HWND__* p0, 
		Int32 p1, Int32 p2);
	[DllImport("user32.dll"), SuppressUnmanagedCodeSecurity]
	public static extern unsafe HWND__* CreateWindowExA(UInt32 p0, 
		SByte* p1, SByte* p2, UInt32 p3, Int32 p4, Int32 p5, Int32 p6, 
		Int32 p7, HWND__* p8, HMENU__* p9, HINSTANCE__* p10, void* p11);
	[DllImport("kernel32.dll"), SuppressUnmanagedCodeSecurity]
	public static extern unsafe HINSTANCE__* GetModuleHandleA(SByte* p0);
	[DllImport("user32.dll"), SuppressUnmanagedCodeSecurity]
	public static extern unsafe Int32 GetWindowLongA(HWND__* p0, Int32 p1);
	[DllImport("user32.dll"), SuppressUnmanagedCodeSecurity]
	public static extern unsafe Int32 GetWindowTextA(HWND__* p0, 
		SByte* p1, Int32 p2);
	[DllImport("gdi32.dll"), SuppressUnmanagedCodeSecurity]
	public static extern unsafe Int32 DeleteDC(HDC__* p0);
	[DllImport("gdi32.dll"), SuppressUnmanagedCodeSecurity]
	public static extern unsafe Int32 DeleteObject(void* p0);
	[DllImport("gdi32.dll"), SuppressUnmanagedCodeSecurity]
	public static extern unsafe Int32 StretchBlt(HDC__* p0, Int32 p1, 
		Int32 p2, Int32 p3, Int32 p4, HDC__* p5, Int32 p6, Int32 p7, 
		Int32 p8, Int32 p9, UInt32 p10);
	[DllImport("user32.dll"), SuppressUnmanagedCodeSecurity]
	public static extern unsafe Int32 UnregisterClassA(SByte* p0, 
		HINSTANCE__* p1);
	[DllImport("user32.dll"), SuppressUnmanagedCodeSecurity]
	public static extern unsafe Int32 DestroyWindow(HWND__* p0);
	[DllImport("user32.dll"), SuppressUnmanagedCodeSecurity]
	public static extern unsafe Int32 DefWindowProcA(HWND__* p0, 
		UInt32 p1, UInt32 p2, Int32 p3);
	[DllImport("user32.dll"), SuppressUnmanagedCodeSecurity]
	public static extern unsafe Int32 GetWindowRect(HWND__* p0, tagRECT* p1);
	[DllImport("user32.dll"), SuppressUnmanagedCodeSecurity]
	public static extern unsafe UInt16 RegisterClassExA(tagWNDCLASSEXA* p0);
	[DllImport("user32.dll"), SuppressUnmanagedCodeSecurity]
	public static extern unsafe Int32 SendMessageA(HWND__* p0, UInt32 p1, 
		UInt32 p2, Int32 p3);
	
	/// <summary>
	/// Copies the two 4-byte floats, width at offset 0 and height at offset 4, from size into self,
	/// and returns self so the call can be used as an expression.
	/// </summary>
	public static unsafe Gdiplus.SizeF* ConstructSizeF(Gdiplus.SizeF* self, 
		Gdiplus.SizeF* size)
	{
		
		*((Single*)self)=*((Single*)size);
		*((Single*)((Byte*)self + 4))=*((Single*)((Byte*)size + 4));
		return self;
		
	}
	
	/// <summary>
	/// Integer counterpart of the SizeF copy: both 32-bit fields are copied one at a time.
	/// </summary>
	public static unsafe Gdiplus.Size* ConstructSize(Gdiplus.Size* self, Gdiplus.Size* size)
	{
		
		*((Int32*)self)=*((Int32*)size);
		*((Int32*)((Byte*)self + 4))=*((Int32*)((Byte*)size + 4));
		return self;
		
	}
	
	public static unsafe Gdiplus.PointF* ConstructPointF(Gdiplus.PointF* self, 
		Gdiplus.PointF* point)
	{
		
		*((Single*)self)=*((Single*)point);
		*((Single*)((Byte*)self + 4))=*((Single*)((Byte*)point + 4));
		return self;
		
	}
	
	public static unsafe Gdiplus.Point* ConstructPoint(Gdiplus.Point* self, Gdiplus.Point* point)
	{
		
		*((Int32*)self)=*((Int32*)point);
		*((Int32*)((Byte*)self + 4))=*((Int32*)((Byte*)point + 4));
		return self;
		
	}
	
	/// <summary>
	/// The handle field is zeroed first, then GdipCloneStringFormat writes the cloned handle
	/// straight into that first field through self. Its status code is kept in the second field, so
	/// callers look at offset 4 to detect failure.
	/// </summary>
	public static unsafe Gdiplus.StringFormat* ConstructStringFormat(Gdiplus.StringFormat* self, 
		Gdiplus.StringFormat* source)
	{
		
		*((Int32*)self)=0;
		*((Int32*)((Byte*)self + 4))=GdipCloneStringFormat(*((Gdiplus.GpStringFormat**)source), 
			(Gdiplus.GpStringFormat**)self);
		return self;
		
	}
	
	public static unsafe void SetNativePath(Gdiplus.GraphicsPath* self, 
		Gdiplus.GpPath* nativePath)
	{
		
		*((void**)self)=nativePath;
		
	}
	
	/// <summary>
	/// Only non-zero status codes are recorded at offset 4, so a later success never clears an
	/// earlier error; the status is returned unchanged either way.
	/// </summary>
	public static unsafe Int32 SetStatus(Gdiplus.GraphicsPath* self, Int32 status)
	{
		
		if (status != 0)
		{
			*((Int32*)((Byte*)self + 4))=status;
			return status;
		}
		return 0;
		
	}
	
	public static unsafe Gdiplus.SizeF* ConstructSizeF(Gdiplus.SizeF* self)
	{
		
		*((Single*)((Byte*)self + 4))=0;
		*((Single*)self)=0;
		return self;
		
	}
	
	/// <summary>
	/// Height over width of the original rectangle at offset 48 (left 48, top 52, right 56, bottom
	/// 60): an 800 by 600 window gives 0.75. The arithmetic is in floats, so a zero width yields
	/// infinity or NaN rather than an exception.
	/// </summary>
	public static unsafe Single GetOriginalAspectRatio(ZallaTo.RescaleWindow* self)
	{
		
		return ((Single)(*((Int32*)((Byte*)self + 60)))-(Single)(*((Int32*)((Byte*)self + 52))))/
			((Single)(*((Int32*)((Byte*)self + 56)))-(Single)(*((Int32*)((Byte*)self + 48))));
		
	}
	
	/// <summary>
	/// Width of the working rectangle at offset 32 divided by the original width: dragging an
	/// 800-wide window out to 1000 gives 1.25. Only widths are compared, since ConstrainSizingRect
	/// keeps the height tied to the width.
	/// </summary>
	public static unsafe Single GetScalingFactor(ZallaTo.RescaleWindow* self)
	{
		
		return ((Single)(*((Int32*)((Byte*)self + 40)))-(Single)(*((Int32*)((Byte*)self + 32))))/
			((Single)(*((Int32*)((Byte*)self + 56)))-(Single)(*((Int32*)((Byte*)self + 48))));
		
	}
	
	/// <summary>
	/// Stores the factor in both floats at the start of the block and posts message 32769 with the
	/// block pointer as lParam. The post is asynchronous, so the block has to stay allocated until
	/// that message is handled.
	/// </summary>
	public static unsafe void PostRescale(ZallaTo.RescaleWindow* self, 
		HWND__* window, Single scalingFactor)
	{
		
		*((Single*)self)=scalingFactor;
		*((Single*)((Byte*)self + 4))=scalingFactor;
		PostMessageA(window, 32769, 0, (Int32)self);
		
	}
	
	/// <summary>
	/// Converts a left, top, right, bottom rectangle into the position and size SetWindowPos
	/// expects: (10, 20, 110, 220) becomes x 10, y 20, width 100, height 200.
	/// </summary>
	public static unsafe void SetWindowBounds(ZallaTo.RescaleWindow* self, 
		HWND__* window, HWND__* insertAfter, tagRECT* bounds, UInt32 flags)
	{
		Int32 left;
		Int32 top;
		
		top=*((Int32*)((Byte*)bounds + 4));
		left=*((Int32*)bounds);
		SetWindowPos(window, insertAfter, left, top, 
			*((Int32*)((Byte*)bounds + 8))-left, *((Int32*)((Byte*)bounds + 12))-top, 
			flags);
		
	}
	
	public static unsafe void OnEnterSizeMove(ZallaTo.RescaleWindow* self, 
		HWND__* window)
	{
		Byte* originalBounds;
		Int32 left;
		Int32 top;
		
		ag(self, window);
		// Snapshot of the bounds at the start of the drag; GetScalingFactor later divides by this
		// width.
		originalBounds=(Byte*)self + 48;
		GetWindowRect(window, (tagRECT*)originalBounds);
		top=*((Int32*)(originalBounds + 4));
		left=*((Int32*)originalBounds);
		// Places the window stored at offset 28 over the same rectangle at the bottom of the
		// z-order (handle 1, HWND_BOTTOM), with flag 128 (SWP_HIDEWINDOW).
		SetWindowPos(*((HWND__**)((Byte*)self + 28)), (HWND__*)1, left, top, 
			*((Int32*)(originalBounds + 8))-left, *((Int32*)(originalBounds + 12))-top, 
			128);
		// Seeds the working rectangle with the starting bounds, so it holds valid values before
		// the first sizing message overwrites it.
		GetWindowRect(window, (tagRECT*)((Byte*)self + 32));
		
	}
	
	/// <summary>
	/// Turns the rectangle proposed during a drag into one with the stored aspect ratio at offset
	/// 12. The result goes to the working rectangle at offset 32, and newSize itself is left
	/// unchanged. Left and top are always copied from newSize.
	/// </summary>
	public static unsafe void ConstrainSizingRect(ZallaTo.RescaleWindow* self, 
		UInt32 border, tagRECT* newSize)
	{
		Int32 top;
		Int32 bottom;
		Int32 height;
		
		bottom=*((Int32*)((Byte*)newSize + 12));
		top=*((Int32*)((Byte*)newSize + 4));
		height=bottom-top;
		// Border 3 or 6 is a top or bottom edge: the height is kept and the width derived; any
		// other edge or corner keeps the width and derives the height. With ratio 0.75, dragging
		// the bottom to height 900 gives right = left + 1200, and dragging the right edge to width
		// 1000 gives bottom = top + 750. Each cast truncates before the edge is added.
		if ((border == 3) || (border == 6))
		{
			*((Int32*)((Byte*)self + 44))=bottom;
			*((Int32*)((Byte*)self + 40))=(Int32)(height/
				*((Single*)((Byte*)self + 12)))+*((Int32*)newSize);
		}
		else
		{
			*((Int32*)((Byte*)self + 44))=(Int32)((Double)((*((Int32*)((Byte*)newSize + 8))-
				*((Int32*)newSize))**((Single*)((Byte*)self + 12)))+
				top);
			*((Int32*)((Byte*)self + 40))=*((Int32*)((Byte*)newSize + 8));
		}
		*((Int32*)((Byte*)self + 36))=*((Int32*)((Byte*)newSize + 4));
		*((Int32*)((Byte*)self + 32))=*((Int32*)newSize);
		
	}
	
	public static unsafe Int32 AttachWindow(ZallaTo.RescaleWindow* self, 
		HWND__* window)
	{
		Int32 result;
		Byte* originalBounds;
		HWND__* hiddenWindow;
		
		// Negative failure value, returned unchanged when no second window was obtained; Attach
		// treats any negative result as failure.
		result=(-2147418113);
		ai(self, window);
		hiddenWindow=ah(self, window);
		*((HWND__**)((Byte*)self + 28))=hiddenWindow;
		// Without the second window nothing below runs and the window is not subclassed.
		// Otherwise, the procedure returned by GWL_WNDPROC (-4) is saved at offset 80 before
		// anything else changes.
		if (hiddenWindow != null)
		{
			*((Int32*)((Byte*)self + 80))=GetWindowLongA(window, -4);
			// The ratio stored at offset 12 is computed just like GetOriginalAspectRatio: height
			// over width of these bounds.
			originalBounds=(Byte*)self + 48;
			GetWindowRect(window, (tagRECT*)originalBounds);
			*((Single*)((Byte*)self + 12))=((Single)(*((Int32*)((Byte*)self + 60)))-(Single)(*((Int32*)((Byte*)self + 52))))/((Single)(*((Int32*)((Byte*)self + 56)))-(Single)(*((Int32*)originalBounds)));
			// The block pointer goes into GWL_USERDATA (-21) before the procedure is swapped.
			// SubClassWindowProc answers 0 with no processing at all while that slot is empty.
			SetWindowLongA(window, -21, (Int32)self);
			// Replaces the window procedure with the value p. The procedure saved at offset 80 is
			// what WindowProc forwards to.
			SetWindowLongA(window, -4, (Int32)p);
			result=0;
		}
		return result;
		
	}
	
	public static unsafe Int32 WindowProc(ZallaTo.RescaleWindow* self, 
		HWND__* window, UInt32 message, UInt32 wParam, Int32 lParam)
	{
		
		// WM_SIZING (532), WM_ENTERSIZEMOVE (561) and WM_EXITSIZEMOVE (562) are answered here with
		// 0, so the saved procedure never receives them.
		switch(message)
		{
			case 532:
			af(self, window, wParam, lParam);
			return 0;
			case 561:
			OnEnterSizeMove(self, window);
			return 0;
			case 562:
			ae(self, window);
			return 0;
		}
		// Every other message reaches the procedure that was installed before AttachWindow ran.
		return CallWindowProcA(*((Int32*)((Byte*)self + 80)), window, message, wParam, 
			lParam);
		
	}
	
	/// <summary>
	/// Procedure for the second window. While its user data holds a block pointer, message 15
	/// (WM_PAINT) is passed to al. Everything else goes to DefWindowProcA, including paint messages
	/// that arrive before the pointer is set.
	/// </summary>
	public static unsafe Int32 HiddenWindowProc(HWND__* window, UInt32 message, 
		UInt32 wParam, Int32 lParam)
	{
		ZallaTo.RescaleWindow* rescaleWindow;
		
		rescaleWindow=(ZallaTo.RescaleWindow*)GetWindowLongA(window, 
			-21);
		if ((rescaleWindow != null) && (message == 15))
		{
			al(rescaleWindow, window);
			return 0;
		}
		return DefWindowProcA(window, message, wParam, lParam);
		
	}
	
	/// <summary>
	/// Looks up the block in the window's user data and delegates to WindowProc. If the pointer is
	/// absent, the message gets 0 and reaches no other procedure.
	/// </summary>
	public static unsafe Int32 SubClassWindowProc(HWND__* window, 
		UInt32 message, UInt32 wParam, Int32 lParam)
	{
		Int32 result;
		ZallaTo.RescaleWindow* rescaleWindow;
		
		result=0;
		rescaleWindow=(ZallaTo.RescaleWindow*)GetWindowLongA(window, 
			-21);
		if (rescaleWindow != null)
		{
			result=WindowProc(rescaleWindow, window, message, wParam, lParam);
		}
		return result;
		
	}
}
