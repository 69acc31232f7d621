// Stand-in for MaterialDesignThemes' DialogHost (MaterialDesignThemes.Wpf), which is not served for
// this framework: the settings window's root content control, and the dialog event arguments the
// admin page's handlers take.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://materialdesigninxaml.net/winfx/xaml/themes", "MaterialDesignThemes.Wpf")]

namespace MaterialDesignThemes.Wpf
{
	public class DialogOpenedEventArgs : RoutedEventArgs
	{
	}

	public class DialogClosingEventArgs : RoutedEventArgs
	{
		public DialogClosingEventArgs(object parameter)
		{
			Parameter = parameter;
		}

		/// <summary>The value the dialog was closed with.</summary>
		public object Parameter { get; private set; }

		public bool IsCancelled { get; private set; }

		/// <summary>Keeps the dialog open.</summary>
		public void Cancel()
		{
			IsCancelled = true;
		}
	}

	public class DialogHost : ContentControl
	{
	}
}
