using System;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module {
	[DllImport("user32.dll"), SuppressUnmanagedCodeSecurity]
	public static extern unsafe Int32 CallWindowProcA(Int32 p0, HWND__* p1, 
		UInt32 p2, UInt32 p3, Int32 p4);
	
	private unsafe delegate Int32 WindowProcedure(HWND__* window, UInt32 message, 
		UInt32 wParam, Int32 lParam);
	
	// The delegates stay referenced here for the life of the process, so their native entry
	// points stay valid while a window still uses them.
	private static unsafe readonly WindowProcedure subClassWindowProc=new WindowProcedure(SubClassWindowProc);
	
	private static unsafe readonly WindowProcedure hiddenWindowProc=new WindowProcedure(HiddenWindowProc);
	
	// The procedure AttachWindow puts on the attached form.
	public static readonly IntPtr p=Marshal.GetFunctionPointerForDelegate(subClassWindowProc);
	
	// "ZallaToRescaleWindow", the hidden window's class name.
	private static readonly Byte[] className={90, 97, 108, 108, 97, 84, 111, 82, 101, 115, 99, 97, 
		108, 101, 87, 105, 110, 100, 111, 119, 0};
	
	public static unsafe ZallaTo.RescaleWindow* ac(ZallaTo.RescaleWindow* self)
	{
		Int32 index;
		
		for (index=0; index < 84; index++)
		{
			*((Byte*)self + index)=0;
		}
		*((Single*)self)=1;
		*((Single*)((Byte*)self + 4))=1;
		return self;
		
	}
	
	public static unsafe void an(ZallaTo.RescaleWindow* self, HWND__* window)
	{
		
		// Puts the form's own procedure back before anything it relies on is freed.
		SetWindowLongA(window, -4, *((Int32*)((Byte*)self + 80)));
		SetWindowLongA(window, -21, 0);
		if (*((HWND__**)((Byte*)self + 28)) != null)
		{
			DestroyWindow(*((HWND__**)((Byte*)self + 28)));
			*((HWND__**)((Byte*)self + 28))=null;
		}
		ReleaseSnapshot(self);
		fixed (Byte* name=className)
		{
			UnregisterClassA((SByte*)name, GetModuleHandleA(null));
		}
		
	}
	
	public static unsafe void ai(ZallaTo.RescaleWindow* self, HWND__* window)
	{
		tagWNDCLASSEXA windowClass;
		Byte* fields;
		Int32 index;
		
		fields=(Byte*)&windowClass;
		for (index=0; index < 48; index++)
		{
			fields[index]=0;
		}
		*((UInt32*)fields)=48;
		// CS_VREDRAW | CS_HREDRAW, so every resize repaints the whole snapshot.
		*((UInt32*)(fields + 4))=3;
		*((Int32*)(fields + 8))=(Int32)Marshal.GetFunctionPointerForDelegate(hiddenWindowProc);
		*((HINSTANCE__**)(fields + 20))=GetModuleHandleA(null);
		fixed (Byte* name=className)
		{
			*((SByte**)(fields + 40))=(SByte*)name;
			// The atom is 0 when the class is already registered by an earlier attach, which
			// CreateWindowExA still finds by name.
			*((UInt16*)((Byte*)self + 24))=RegisterClassExA(&windowClass);
		}
		
	}
	
	public static unsafe HWND__* ah(ZallaTo.RescaleWindow* self, HWND__* window)
	{
		HWND__* hiddenWindow;
		
		fixed (Byte* name=className)
		{
			// WS_EX_TOOLWINDOW (128) keeps it off the taskbar; WS_POPUP (0x80000000) owned by the
			// form keeps it above the form. It stays hidden until the frame is first dragged.
			hiddenWindow=CreateWindowExA(128, (SByte*)name, null, 0x80000000, 0, 0, 0, 0, 
				window, null, GetModuleHandleA(null), null);
		}
		if (hiddenWindow != null)
		{
			// HiddenWindowProc finds this object through GWL_USERDATA.
			SetWindowLongA(hiddenWindow, -21, (Int32)self);
		}
		return hiddenWindow;
		
	}
	
	public static unsafe void ag(ZallaTo.RescaleWindow* self, HWND__* window)
	{
		Byte* bounds;
		HDC__* screen;
		HDC__* memory;
		HBITMAP__* bitmap;
		Int32 width;
		Int32 height;
		
		ReleaseSnapshot(self);
		bounds=(Byte*)self + 64;
		GetWindowRect(window, (tagRECT*)bounds);
		width=*((Int32*)(bounds + 8))-*((Int32*)bounds);
		height=*((Int32*)(bounds + 12))-*((Int32*)(bounds + 4));
		// Copies the window, frame included, from the screen.
		screen=GetDC(null);
		memory=CreateCompatibleDC(screen);
		bitmap=CreateCompatibleBitmap(screen, width, height);
		*((void**)((Byte*)self + 20))=SelectObject(memory, bitmap);
		// 13369376 is SRCCOPY.
		BitBlt(memory, 0, 0, width, height, screen, *((Int32*)bounds), 
			*((Int32*)(bounds + 4)), 13369376);
		ReleaseDC(null, screen);
		*((HDC__**)((Byte*)self + 8))=memory;
		*((HBITMAP__**)((Byte*)self + 16))=bitmap;
		
	}
	
	public static unsafe void ReleaseSnapshot(ZallaTo.RescaleWindow* self)
	{
		HDC__* memory;
		
		memory=*((HDC__**)((Byte*)self + 8));
		if (memory != null)
		{
			SelectObject(memory, *((void**)((Byte*)self + 20)));
			DeleteObject(*((void**)((Byte*)self + 16)));
			DeleteDC(memory);
			*((HDC__**)((Byte*)self + 8))=null;
			*((void**)((Byte*)self + 16))=null;
			*((void**)((Byte*)self + 20))=null;
		}
		
	}
	
	public static unsafe void af(ZallaTo.RescaleWindow* self, HWND__* window, 
		UInt32 wParam, Int32 lParam)
	{
		Int32* newSize;
		Int32* originalBounds;
		
		newSize=(Int32*)lParam;
		ConstrainSizingRect(self, wParam, (tagRECT*)newSize);
		// The frame itself keeps the bounds it had when the drag started; the hidden window shows
		// the snapshot stretched to the constrained rectangle instead, and the form is rescaled
		// once, when the drag ends. Insert-after 0 is HWND_TOP and flags 80 are SWP_SHOWWINDOW |
		// SWP_NOACTIVATE.
		originalBounds=(Int32*)((Byte*)self + 48);
		newSize[0]=originalBounds[0];
		newSize[1]=originalBounds[1];
		newSize[2]=originalBounds[2];
		newSize[3]=originalBounds[3];
		SetWindowBounds(self, *((HWND__**)((Byte*)self + 28)), null, 
			(tagRECT*)((Byte*)self + 32), 80);
		
	}
	
	public static unsafe void ae(ZallaTo.RescaleWindow* self, HWND__* window)
	{
		
		// SW_HIDE.
		ShowWindow(*((HWND__**)((Byte*)self + 28)), 0);
		ReleaseSnapshot(self);
		// A move without sizing gives a factor of 1, which Rescaler.Scale ignores.
		PostRescale(self, window, GetScalingFactor(self));
		
	}
	
	public static unsafe void al(ZallaTo.RescaleWindow* self, HWND__* window)
	{
		tagRECT client;
		Byte* bounds;
		HDC__* target;
		
		// Default handling validates the update region, so WM_PAINT is not sent again.
		DefWindowProcA(window, 15, 0, 0);
		if (*((HDC__**)((Byte*)self + 8)) != null)
		{
			GetClientRect(window, &client);
			bounds=(Byte*)self + 64;
			target=GetDC(window);
			StretchBlt(target, 0, 0, *((Int32*)((Byte*)&client + 8)), 
				*((Int32*)((Byte*)&client + 12)), *((HDC__**)((Byte*)self + 8)), 0, 0, 
				*((Int32*)(bounds + 8))-*((Int32*)bounds), 
				*((Int32*)(bounds + 12))-*((Int32*)(bounds + 4)), 13369376);
			ReleaseDC(window, target);
		}
		
	}
}
