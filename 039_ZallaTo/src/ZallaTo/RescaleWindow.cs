using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ZallaTo
{
	/// <summary>
	/// The native state of one attached form, 84 bytes, read and written by Module by offset:
	/// 0 the scaling factor (width, height) that Rescaler.RescaleForm reads, 8 the memory DC holding
	/// the snapshot of the window taken when a drag of its frame starts, 12 the height-to-width
	/// ratio kept while dragging, 16 the snapshot bitmap, 20 the bitmap it displaced in the memory
	/// DC, 24 the hidden window's class atom, 28 the hidden window that shows the snapshot stretched
	/// while the frame is dragged, 32 the frame's rectangle during the drag, 48 the window's bounds
	/// when the drag started, 64 the snapshot's screen rectangle, 80 the form's own window procedure.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 84), NativeCppClass]
	public struct RescaleWindow
	{
	}
}
