using System.Windows;
using CommonControls;
using Jalnetro.ReadAndWrite.Licensing;
using Jalnetro.ReadAndWrite.UI;

namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
	/// <summary>
	/// The toolbar page's options, written straight to the toolbar settings.
	/// </summary>
	public class ToolbarSettingsViewModel : ObservableObject
	{
		private readonly AppBarSettings toolbarSettings;
		private Visibility workplaceToolbarVisibility = Visibility.Collapsed;

		public ToolbarSettingsViewModel(AppBarSettings toolbarSettings, IResources resources)
		{
			this.toolbarSettings = toolbarSettings;
		}

		/// <summary>
		/// The workplace theme; null is read as off.
		/// </summary>
		public bool? UseWorkplaceTheme
		{
			get { return toolbarSettings.UseWorkplaceTheme; }
			set
			{
				if (toolbarSettings.UseWorkplaceTheme != (value ?? false))
				{
					toolbarSettings.UseWorkplaceTheme = value ?? false;
					RaisePropertyChangedEvent("UseWorkplaceTheme");
				}
			}
		}

		public string ToolbarColour
		{
			get { return toolbarSettings.optToolbarBackColour; }
			set
			{
				if (toolbarSettings.optToolbarBackColour != value)
				{
					toolbarSettings.optToolbarBackColour = value;
					RaisePropertyChangedEvent("ToolbarColour");
				}
			}
		}

		public string WorkplaceTheme
		{
			get { return toolbarSettings.WorkplaceTheme; }
			set
			{
				if (toolbarSettings.WorkplaceTheme != value)
				{
					toolbarSettings.WorkplaceTheme = value;
					RaisePropertyChangedEvent("WorkplaceTheme");
				}
			}
		}

		public bool RunOnStartUp
		{
			get { return toolbarSettings.RunOnStartUp; }
			set
			{
				if (toolbarSettings.RunOnStartUp != value)
				{
					toolbarSettings.RunOnStartUp = value;
					RaisePropertyChangedEvent("RunOnStartUp");
				}
			}
		}

		/// <summary>
		/// The workplace toolbar's controls show only under a workplace licence.
		/// </summary>
		public Visibility WorkplaceToolbarVisibility
		{
			get { return workplaceToolbarVisibility; }
			private set
			{
				workplaceToolbarVisibility = value;
				RaisePropertyChangedEvent("WorkplaceToolbarVisibility");
			}
		}

		public void ShowLicenseDependantControls()
		{
			RWLicence licence = new RWLicence();
			licence.Load();
			bool workplace = licence.Market == MarketPlace.Workplace || licence.Single_Licence_Type == SingleLicenceType.workplace;
			WorkplaceToolbarVisibility = workplace ? Visibility.Visible : Visibility.Collapsed;
		}

		/// <summary>
		/// Switches the toolbar into the (Respondus) lockdown mode.
		/// </summary>
		public void LaunchLockDownMode()
		{
			toolbarSettings.LockDownMode = true;
		}
	}
}
