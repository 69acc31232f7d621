namespace ScanningApplication
{
	/// <summary>
	/// A scanner or camera the engine can scan from, known by its name.
	/// </summary>
	public class ScanningDevice
	{
		public string Name { get; set; }
	}
}
