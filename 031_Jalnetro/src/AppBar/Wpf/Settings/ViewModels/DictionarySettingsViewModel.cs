using System.Collections.Generic;
using Jalnetro.ReadAndWrite.UI;
using RW8;

namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
	/// <summary>
	/// The dictionary's options, written straight to its settings, and the fact finder's
	/// headings that the administrator set up.
	/// </summary>
	public class DictionarySettingsViewModel : ObservableObject
	{
		private readonly DictionarySettings dictionarySettings;
		private readonly AdminFactFinderSettings adminFactFinderSettings;

		public DictionarySettingsViewModel(DictionarySettings dictionarySettings, AdminFactFinderSettings adminFactFinderSettings)
		{
			this.dictionarySettings = dictionarySettings;
			this.adminFactFinderSettings = adminFactFinderSettings;
		}

		/// <summary>
		/// 0 basic, 1 advanced, 2 both.
		/// </summary>
		public int DictionaryType
		{
			get { return dictionarySettings.DictionaryType; }
			set { dictionarySettings.DictionaryType = value; RaisePropertyChangedEvent("DictionaryType"); }
		}

		public bool PopupDictionary
		{
			get { return dictionarySettings.PopupDictionary; }
			set { dictionarySettings.PopupDictionary = value; RaisePropertyChangedEvent("PopupDictionary"); }
		}

		public IEnumerable<AdminFactFinderHeading> FactFinderHeadings
		{
			get { return adminFactFinderSettings.AdminFactFinderHeadings; }
		}
	}
}
