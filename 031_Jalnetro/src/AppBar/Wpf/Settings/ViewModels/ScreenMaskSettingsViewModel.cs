using System.Windows;
using Jalnetro.ReadAndWrite.UI;

namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
	/// <summary>
	/// The screen masks' colours, written straight to the screen masking settings. In lockdown
	/// mode the page colour, typing line tint and typing line underline are not offered.
	/// </summary>
	public class ScreenMaskSettingsViewModel : ObservableObject
	{
		private readonly ScreenMaskingSettings screenMaskingSettings;
		private bool showChangePageColor = true;
		private bool showTintTypingLine = true;
		private bool showUnderlineTypingLine = true;

		public ScreenMaskSettingsViewModel(ScreenMaskingSettings screenMaskingSettings)
		{
			this.screenMaskingSettings = screenMaskingSettings;
		}

		public string ChangePageColour
		{
			get { return screenMaskingSettings.ChangePageColour; }
			set { screenMaskingSettings.ChangePageColour = value; RaisePropertyChangedEvent("ChangePageColour"); }
		}

		public string TintScreenColour
		{
			get { return screenMaskingSettings.TintScreenColour; }
			set { screenMaskingSettings.TintScreenColour = value; RaisePropertyChangedEvent("TintScreenColour"); }
		}

		public string TintTypingLineColour
		{
			get { return screenMaskingSettings.TintTypingLineColour; }
			set { screenMaskingSettings.TintTypingLineColour = value; RaisePropertyChangedEvent("TintTypingLineColour"); }
		}

		public string UnderlineCursorColour
		{
			get { return screenMaskingSettings.UnderlineCursorColour; }
			set { screenMaskingSettings.UnderlineCursorColour = value; RaisePropertyChangedEvent("UnderlineCursorColour"); }
		}

		public string UnderlineTypingLineColour
		{
			get { return screenMaskingSettings.UnderlineTypingLineColour; }
			set { screenMaskingSettings.UnderlineTypingLineColour = value; RaisePropertyChangedEvent("UnderlineTypingLineColour"); }
		}

		public bool ShowChangePageColor
		{
			get { return showChangePageColor; }
			set { showChangePageColor = value; RaisePropertyChangedEvent("ChangePageColorVisibility"); }
		}

		public bool ShowTintTypingLine
		{
			get { return showTintTypingLine; }
			set { showTintTypingLine = value; RaisePropertyChangedEvent("TintTypingLineVisibility"); }
		}

		public bool ShowUnderlineTypingLine
		{
			get { return showUnderlineTypingLine; }
			set { showUnderlineTypingLine = value; RaisePropertyChangedEvent("UnderlineTypingLineVisibility"); }
		}

		public Visibility ChangePageColorVisibility => showChangePageColor ? Visibility.Visible : Visibility.Collapsed;

		public Visibility TintTypingLineVisibility => showTintTypingLine ? Visibility.Visible : Visibility.Collapsed;

		public Visibility UnderlineTypingLineVisibility => showUnderlineTypingLine ? Visibility.Visible : Visibility.Collapsed;

		/// <summary>
		/// A mask that is not offered gives way to the screen tint.
		/// </summary>
		public void SetLockDownMaskType()
		{
			string mask = screenMaskingSettings.MaskType;
			if ((mask == "ChangePageColour" && !showChangePageColor) || (mask == "TintTypingLine" && !showTintTypingLine) || (mask == "UnderlineTypingLine" && !showUnderlineTypingLine))
			{
				screenMaskingSettings.MaskType = "TintScreen";
			}
		}
	}
}
