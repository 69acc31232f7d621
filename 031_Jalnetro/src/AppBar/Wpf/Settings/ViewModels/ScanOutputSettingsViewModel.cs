/*
 * Exposes scan-output options from an IScanningSettings object as bindable properties for a WPF
 * settings view. Each property reads through to that object and writes back only when the value
 * actually changes. After a write it raises a change notification named after the property. The
 * class keeps no state apart from the wrapped settings. The getters for the save folder and the
 * file name fill in a default when the stored value is empty, so merely reading them can write to
 * the settings object.
 */
using Jalnetro.AppBar.Wpf.Settings.Views;
using Jalnetro.ReadAndWrite.UI;
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using Jalnetro.ReadAndWrite.UI.Utilties;
using Jalnetro.ReadAndWrite.UI.Views;
using Jalnetro.AppBar.Wpf.Controls;
using Jalnetro.AppBar.Wpf.Helpers;
using RW8;

namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
	public class ScanOutputSettingsViewModel : ObservableObject
	{
		/// <summary>
		/// Sole backing store: every property below reads and writes this object directly, so
		/// changes made elsewhere show up on the next read.
		/// </summary>
		private IScanningSettings _scanningSettings;

		public ScanOutputSettingsViewModel(IScanningSettings scanningSettings)
		{
			_scanningSettings = scanningSettings;
		}

		public bool CoverFirstPage
		{
			get
			{
				return _scanningSettings.CoverFirstPage;
			}
			set
			{
				// The equality check keeps bindings from receiving a notification when the view
				// writes back a value that has not changed.
				if (_scanningSettings.CoverFirstPage != value)
				{
					_scanningSettings.CoverFirstPage = value;
					RaisePropertyChangedEvent("CoverFirstPage");
				}
			}
		}

		public bool PdfTextOnly
		{
			get
			{
				return _scanningSettings.PdfTextOnly;
			}
			set
			{
				if (_scanningSettings.PdfTextOnly != value)
				{
					_scanningSettings.PdfTextOnly = value;
					RaisePropertyChangedEvent("PdfTextOnly");
				}
			}
		}

		public bool AutoSave
		{
			get
			{
				return _scanningSettings.AutoSave;
			}
			set
			{
				if (_scanningSettings.AutoSave != value)
				{
					// Turning auto-save on with no folder set first stores the Personal folder, so
					// auto-saved scans have a destination. The extra notification makes a bound
					// path field show that folder. Turning auto-save off leaves the path
					// unchanged.
					if (value && String.IsNullOrEmpty(_scanningSettings.DefaultFilePath))
					{
						_scanningSettings.DefaultFilePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

					   RaisePropertyChangedEvent("DefaultFilePath");

					}

					_scanningSettings.AutoSave = value;

					RaisePropertyChangedEvent("AutoSave");
				}
			}
		}

		public bool MSWordRetainFormat
		{
			get
			{
				return _scanningSettings.MSWordRetainFormat;
			}
			set
			{
				if (_scanningSettings.MSWordRetainFormat != value)
				{
					_scanningSettings.MSWordRetainFormat = value;
					RaisePropertyChangedEvent("MSWordRetainFormat");
				}
			}
		}

		public string DefaultFilePath
		{
			get
			{
				// The default is written into the settings on read without raising a notification,
				// because the returned value already carries it to the caller.
				if (String.IsNullOrEmpty(_scanningSettings.DefaultFilePath))
				{
					_scanningSettings.DefaultFilePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
				}

				return _scanningSettings.DefaultFilePath;
			}
			set
			{
				if (_scanningSettings.DefaultFilePath != value)
				{
					_scanningSettings.DefaultFilePath = value;
					RaisePropertyChangedEvent("DefaultFilePath");
				}
			}
		}

		public string DefaultFileName
		{
			get
			{
				// Same read-time default as the folder path: an empty or null name becomes "Scan"
				// in the stored settings.
				if (String.IsNullOrEmpty(_scanningSettings.DefaultFileName))
				{
					_scanningSettings.DefaultFileName = "Scan";
				}

				return _scanningSettings.DefaultFileName;
			}
			set
			{
				if (_scanningSettings.DefaultFileName != value)
				{
					_scanningSettings.DefaultFileName = value;
					RaisePropertyChangedEvent("DefaultFileName");
				}
			}
		}

		public bool EnableEpub
		{
			get
			{
				return _scanningSettings.EnableEpub;
			}
			set
			{
				if (_scanningSettings.EnableEpub != value)
				{
					_scanningSettings.EnableEpub = value;
					RaisePropertyChangedEvent("EnableEpub");
				}
			}
		}

		public bool EnableWeb
		{
			get
			{
				return _scanningSettings.EnableWeb;
			}
			set
			{
				if (_scanningSettings.EnableWeb != value)
				{
					_scanningSettings.EnableWeb = value;
					RaisePropertyChangedEvent("EnableWeb");
				}
			}
		}
	}
}
