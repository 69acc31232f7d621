/*
 * Colour palette control that exposes the selected homophone colour as a bindable dependency
 * property and sets it from the Tag of whichever button is clicked.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace Jalnetro.AppBar.Wpf.Settings.Windows
{
	/// <summary>
	/// Interaction logic for HomophoneColourPalette.xaml
	/// </summary>
	public partial class HomophoneColourPalette : UserControl
	{
		/// <summary>
		/// Registered as a string with no default metadata, so it starts as null until a binding or
		/// a click sets it.
		/// </summary>
		public static readonly DependencyProperty SelectedHomoColorProperty =
			DependencyProperty.Register("SelectedHomoColor", typeof(string), typeof(HomophoneColourPalette));

		public string SelectedHomoColor
		{
			get { return (string)GetValue(SelectedHomoColorProperty); }
			set { SetValue(SelectedHomoColorProperty, value); }
		}

		public HomophoneColourPalette()
		{
			InitializeComponent();
		}

		private void Button_Click(object sender, RoutedEventArgs e)
		{
			string chosenColor = ((Button)sender).Tag.ToString();
			// Each button's Tag holds its colour string; the property is written only when the
			// colour differs from the current one.
			if (chosenColor != SelectedHomoColor)
			{
				SelectedHomoColor = chosenColor;
			}
		}
	}
}
