namespace ScreenSize
{
	/// <summary>
	/// The screen-size server (THScreenSizeServer.exe, reached over .NET remoting IPC) gives the
	/// screen's size free of DPI scaling. The server is not in the repository, so the toolbar uses
	/// the virtual screen size it falls back to.
	/// </summary>
	public interface IScreenSizeDPI
	{
		int GetScreenHeighthDPI();

		int GetScreenWidthDPI();

		void CloseExe();
	}
}
