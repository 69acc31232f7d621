namespace CommonControls
{
	/// <summary>
	/// Marks the program that hosts the spelling window.
	/// </summary>
	public interface ISpellingListener
	{
	}

	/// <summary>
	/// Marks the program that edits the resource styles of its windows.
	/// </summary>
	public interface IResourceStyleEditor
	{
	}
}
