namespace CommonControls
{
	/// <summary>
	/// The program's texts in the user's language, looked up by key.
	/// </summary>
	public interface IResources
	{
		string GetLocalizedValue(string key);
	}
}
