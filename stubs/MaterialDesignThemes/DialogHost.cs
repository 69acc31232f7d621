// Stand-in for MaterialDesignThemes' DialogHost (MaterialDesignThemes.Wpf), which is not served for
// this framework: a content control that shows its dialog content over its content while open.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://materialdesigninxaml.net/winfx/xaml/themes", "MaterialDesignThemes.Wpf")]

namespace MaterialDesignThemes.Wpf
{
	public delegate void DialogOpenedEventHandler(object sender, DialogOpenedEventArgs eventArgs);

	public delegate void DialogClosingEventHandler(object sender, DialogClosingEventArgs eventArgs);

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
		public static readonly DependencyProperty DialogContentProperty =
			DependencyProperty.Register("DialogContent", typeof(object), typeof(DialogHost));

		public static readonly DependencyProperty IsOpenProperty =
			DependencyProperty.Register("IsOpen", typeof(bool), typeof(DialogHost));

		public event DialogOpenedEventHandler DialogOpened;

		public event DialogClosingEventHandler DialogClosing;

		public object DialogContent
		{
			get { return GetValue(DialogContentProperty); }
			set { SetValue(DialogContentProperty, value); }
		}

		public bool IsOpen
		{
			get { return (bool)GetValue(IsOpenProperty); }
			set { SetValue(IsOpenProperty, value); }
		}

		public void Open()
		{
			IsOpen = true;
			DialogOpened?.Invoke(this, new DialogOpenedEventArgs());
		}

		/// <summary>Closes the dialog unless a DialogClosing handler cancels.</summary>
		public void Close(object parameter)
		{
			DialogClosingEventArgs args = new DialogClosingEventArgs(parameter);
			DialogClosing?.Invoke(this, args);
			if (!args.IsCancelled)
			{
				IsOpen = false;
			}
		}
	}
}
