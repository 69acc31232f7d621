namespace Jalnetro.AppBar.Wpf
{
	/// <summary>
	/// The side of the window a border element sits on.
	/// </summary>
	public enum BorderPosition
	{
		Left,
		Top,
		Right,
		Bottom
	}

	/// <summary>
	/// The shell's ABM_ messages for SHAppBarMessage.
	/// </summary>
	public enum AppBarMessages : uint
	{
		New = 0,
		Remove = 1,
		QueryPos = 2,
		SetPos = 3,
		GetState = 4,
		Activate = 6,
		WindowPosChanged = 9,
		SetState = 10
	}

	/// <summary>
	/// The shell's ABN_ notifications, in the callback message's wParam.
	/// </summary>
	public enum AppBarNotifications
	{
		WindowActiveChange = 0,
		PosChanged = 1,
		FullScreenApp = 2,
		WindowArrange = 3
	}

	/// <summary>
	/// The taskbar's ABS_ state flags.
	/// </summary>
	public enum AppBarStates
	{
		AlwaysOnTop = 2
	}

	/// <summary>
	/// SetWindowPos's SWP_ flags.
	/// </summary>
	public enum SetWindowPosFlags
	{
		NoActivate = 0x0010
	}
}
