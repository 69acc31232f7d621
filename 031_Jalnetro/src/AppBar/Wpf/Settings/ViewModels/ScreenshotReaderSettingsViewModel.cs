/*
 * Drives two screenshot-reader dropdowns from lists of key/display pairs. Each key is an
 * RW8.Screenshot constant stored in ApplicationSettings.ScreenshotReader, and each value is
 * localized text from the resources. The constructor fills both lists and subscribes to
 * CultureChanged. On a culture change the lists are cleared and refilled in place, and CaptureBy
 * and ScreenshotTo are re-announced. The selected-item getters turn the stored key back into a
 * pair from the current list, falling back to the first entry when nothing matches.
 */
using Jalnetro.ReadAndWrite.UI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
	public class ScreenshotReaderSettingsViewModel : ObservableObject
	{
		private ApplicationSettings applicationSettings;
		private CommonControls.IResources resources;
		/// <summary>
		/// Created once and afterwards only cleared and refilled, never replaced, so a view bound
		/// to CaptureByValues stays attached to the same collection across culture changes.
		/// </summary>
		private ObservableCollection<KeyValuePair<String, String>> captureByValues = new ObservableCollection<KeyValuePair<String, String>>();
		private ObservableCollection<KeyValuePair<String, String>> screenshotToValues = new ObservableCollection<KeyValuePair<String, String>>();

		public ScreenshotReaderSettingsViewModel(ApplicationSettings applicationSettings, CommonControls.IResources resources)
		{
			this.applicationSettings = applicationSettings;
			this.resources = resources;

			this.resources.CultureChanged += Resources_CultureChanged;

			PopulateCaptureByOptions();
			PopulateScreenshotToOptions();
		}

		private void Resources_CultureChanged(object sender, EventArgs e)
		{
			PopulateCaptureByOptions();
			PopulateScreenshotToOptions();

			// After a refill the pairs carry new display text, so the old selected pair no longer
			// equals any list entry. Re-raising both names makes the view fetch the matching pair
			// from the new lists.
			RaisePropertyChangedEvent("CaptureBy");
			RaisePropertyChangedEvent("ScreenshotTo");
		}
	
		private void PopulateCaptureByOptions()
		{
			// The order of the adds sets the dropdown order and makes the rectangle option the
			// fallback that the CaptureBy getter returns for an unknown key.
			captureByValues.Clear();
			captureByValues.Add(new KeyValuePair<String, String>(RW8.Screenshot.CaptureByRectangle, resources.GetLocalizedValue("SettingsScreenshotReaderRectangle")));
			captureByValues.Add(new KeyValuePair<String, String>(RW8.Screenshot.CaptureByFreehand, resources.GetLocalizedValue("SettingsScreenshotReaderFreehand")));
			captureByValues.Add(new KeyValuePair<String, String>(RW8.Screenshot.CaptureByHover, resources.GetLocalizedValue("SettingsScreenshotReaderHover")));
		}
		private void PopulateScreenshotToOptions()
		{
			screenshotToValues.Clear();

			screenshotToValues.Add(new KeyValuePair<String, String>(RW8.Screenshot.ScreenshotToWindow, resources.GetLocalizedValue("SettingsScreenshotReaderWindow")));
			screenshotToValues.Add(new KeyValuePair<String, String>(RW8.Screenshot.ScreenshotToMSWord, resources.GetLocalizedValue("SettingsScreenshotReaderMicrosoftWord")));
			screenshotToValues.Add(new KeyValuePair<String, String>(RW8.Screenshot.ScreenshotToTextReader, resources.GetLocalizedValue("SettingsScreenshotReaderTextReader")));
		}

		public ObservableCollection<KeyValuePair<String, String>> CaptureByValues
		{
			get
			{
				return captureByValues;
			}
		}
		public ObservableCollection<KeyValuePair<String, String>> ScreenshotToValues
		{
			get
			{
				return screenshotToValues;
			}
		}

		public KeyValuePair<String, String> CaptureBy
		{
			get
			{
				String screenshotCapturedBy = applicationSettings.ScreenshotReader.CaptureBy;
				// If the stored key is null or matches none of the three options, the first entry
				// is shown but not written back. The setting stays as it was until the user picks
				// an option.
				KeyValuePair<String, String> selectedCaptureBy = CaptureByValues.ElementAt(0);

				foreach (KeyValuePair<String, String> captureBy in CaptureByValues)
				{
					if (captureBy.Key == screenshotCapturedBy)
					{
						selectedCaptureBy = captureBy;
						break;
					}
				}

				return selectedCaptureBy;
			}
			set
			{
				// Only the key is persisted; the display text is rebuilt from resources each time
				// the lists are populated.
				if (applicationSettings.ScreenshotReader.CaptureBy != value.Key)
				{
					applicationSettings.ScreenshotReader.CaptureBy = value.Key;

					RaisePropertyChangedEvent("CaptureBy");
				}
			}
		}
		public KeyValuePair<String, String> ScreenshotTo
		{
			get
			{
				String screenshotTo = applicationSettings.ScreenshotReader.ScreenshotTo;
				// Same fallback as CaptureBy: an unmatched stored value shows the window option
				// without changing the setting.
				KeyValuePair<String, String> selectedScreenshotTo = ScreenshotToValues.ElementAt(0);

				foreach (KeyValuePair<String, String> _screenshotTo in ScreenshotToValues)
				{
					if (_screenshotTo.Key == screenshotTo)
					{
						selectedScreenshotTo = _screenshotTo;
						break;
					}
				}

				return selectedScreenshotTo;
			}
			set
			{
				if (applicationSettings.ScreenshotReader.ScreenshotTo != value.Key)
				{
					applicationSettings.ScreenshotReader.ScreenshotTo = value.Key;

					RaisePropertyChangedEvent("ScreenshotTo");
				}
			}
		}
		public bool AppendToMsWordDoc
		{
			get
			{
				return applicationSettings.ScreenshotReader.AppendToMsWordDoc;
			}
			set
			{
				if (applicationSettings.ScreenshotReader.AppendToMsWordDoc != value)
				{
					applicationSettings.ScreenshotReader.AppendToMsWordDoc = value;

					RaisePropertyChangedEvent("AppendToMsWordDoc");
				}
			}
		}
	}
}
