using System;

namespace CommonControls
{
	/// <summary>
	/// The program's texts in the user's language, looked up by key.
	/// </summary>
	public interface IResources
	{
		/// <summary>
		/// Raised when the language of the texts changes, so that views read them again.
		/// </summary>
		event EventHandler CultureChanged;

		string GetLocalizedValue(string key);
	}
}
