using System.Windows;
using System.Windows.Controls;

namespace Jalnetro.AppBar.Wpf.Settings.Windows
{
	/// <summary>
	/// A colour setting: the button shows the chosen colour and opens a picker of named colours.
	/// </summary>
	public partial class ColourPalette : UserControl
	{
		/// <summary>
		/// The chosen colour's name, as the settings hold it ("Blue").
		/// </summary>
		public static readonly DependencyProperty SelectedColourProperty =
			DependencyProperty.Register("SelectedColour", typeof(string), typeof(ColourPalette),
				new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		public string SelectedColour
		{
			get { return (string)GetValue(SelectedColourProperty); }
			set { SetValue(SelectedColourProperty, value); }
		}

		public ColourPalette()
		{
			InitializeComponent();
		}

		public void CloseColourPickerPopup()
		{
			ColourPickerPopup.IsOpen = false;
		}

		private void ColourButton_Click(object sender, RoutedEventArgs e)
		{
			ColourPickerPopup.IsOpen = true;
		}

		private void Colour_Click(object sender, RoutedEventArgs e)
		{
			SelectedColour = ((Button)sender).Tag.ToString();
			CloseColourPickerPopup();
		}
	}
}
