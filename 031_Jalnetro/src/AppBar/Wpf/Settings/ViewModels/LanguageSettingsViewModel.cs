using System.Collections.Generic;
using CommonControls;
using Jalnetro.ReadAndWrite.UI;

namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
	/// <summary>
	/// The toolbar's language, written straight to the toolbar settings.
	/// </summary>
	public class LanguageSettingsViewModel : ObservableObject
	{
		private readonly AppBarSettings toolbarSettings;

		public LanguageSettingsViewModel(AppBarSettings toolbarSettings, IResources resources)
		{
			this.toolbarSettings = toolbarSettings;
		}

		/// <summary>
		/// The language codes the settings window tells apart.
		/// </summary>
		public List<string> Languages { get; } = new List<string> { "en-UK", "en-US", "fr", "es", "ar" };

		public string Language
		{
			get { return toolbarSettings.Language; }
			set
			{
				if (toolbarSettings.Language != value)
				{
					toolbarSettings.Language = value;
					RaisePropertyChangedEvent("Language");
				}
			}
		}
	}
}
