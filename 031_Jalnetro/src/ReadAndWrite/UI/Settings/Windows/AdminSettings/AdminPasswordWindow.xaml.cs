using System.Windows;
using Jalnetro.AppBar.Wpf.Settings.ViewModels;

namespace Jalnetro.ReadAndWrite.UI.Settings.Windows.AdminSettings
{
	/// <summary>
	/// Asks for the administrator's password. It closes with the password in the view model once
	/// the view model accepts it (or at once where ShowPasswordOnly asks only for the entry), and
	/// with an empty password when cancelled.
	/// </summary>
	public partial class AdminPasswordWindow : Window
	{
		private bool accepted;

		public AdminPasswordWindow()
		{
			InitializeComponent();
		}

		private void OkButton_Click(object sender, RoutedEventArgs e)
		{
			AdminPasswordViewModel viewModel = (AdminPasswordViewModel)DataContext;
			viewModel.Password = PasswordControl.Password;
			if (viewModel.ShowPasswordOnly || viewModel.VerifyPassword())
			{
				accepted = true;
				Close();
			}
			else
			{
				PasswordControl.Clear();
				// The view model raises its own PropertyChanged, which the Message binding does not hear.
				MessageText.Text = viewModel.Message;
			}
		}

		private void CancelButton_Click(object sender, RoutedEventArgs e)
		{
			Close();
		}

		protected override void OnClosed(System.EventArgs e)
		{
			if (!accepted)
			{
				((AdminPasswordViewModel)DataContext).Password = string.Empty;
			}
			base.OnClosed(e);
		}
	}
}
