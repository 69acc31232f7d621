// Stand-in for MaterialDesignThemes' DialogHost (MaterialDesignThemes.Wpf), which is not served for
// this framework: the settings window's root content control, and the admin page's dialog host,
// which shows its dialog content over itself between OpenDialogCommand and CloseDialogCommand,
// raising DialogOpened and DialogClosing (whose handler can keep it open).
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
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
		public static readonly RoutedCommand OpenDialogCommand = new RoutedCommand();

		/// <summary>Closes the dialog with the command's parameter.</summary>
		public static readonly RoutedCommand CloseDialogCommand = new RoutedCommand();

		private readonly Popup dialog = new Popup { Placement = PlacementMode.Center, StaysOpen = true };

		public event DialogOpenedEventHandler DialogOpened;

		public event DialogClosingEventHandler DialogClosing;

		public DialogHost()
		{
			// A logical child, so the dialog takes the host's data context and its commands reach the host.
			dialog.PlacementTarget = this;
			AddLogicalChild(dialog);
			CommandBindings.Add(new CommandBinding(OpenDialogCommand, (s, e) =>
			{
				dialog.IsOpen = true;
				DialogOpened?.Invoke(this, new DialogOpenedEventArgs());
			}));
			CommandBindings.Add(new CommandBinding(CloseDialogCommand, (s, e) =>
			{
				DialogClosingEventArgs args = new DialogClosingEventArgs(e.Parameter);
				DialogClosing?.Invoke(this, args);
				dialog.IsOpen = args.IsCancelled;
			}));
		}

		public UIElement DialogContent
		{
			get { return dialog.Child; }
			set { dialog.Child = value; }
		}
	}
}
