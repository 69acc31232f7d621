/*
 * Code-behind for the admin settings section, which hands nearly every user action to the
 * AdminSettingsViewModel found in DataContext. The shared-user dialog runs in two steps: the
 * opening handler resets the password box and starts editing, and the closing handler asks the
 * view model to finish, keeping the dialog open if it refuses. The feature toggles recompute how
 * many features are selected and push that count to the view model. Several info buttons share one
 * popup whose text block is filled or hidden per call. Date pickers and grid cells swallow
 * keyboard input so those values change only through other means.
 */
using Licensing;
using MaterialDesignThemes.Wpf;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Navigation;
using Jalnetro.AppBar.Wpf.Settings.ViewModels;

namespace Jalnetro.AppBar.Wpf.Settings.Windows
{
	/// <summary>
	/// Interaction logic for AdminSettingsControl.xaml
	/// </summary>
	public partial class AdminSettingsControl : SettingsSectionControl
	{
		public AdminSettingsControl()
		{
			InitializeComponent();
		}


		#region Settings Manager Control Functions
		public override void CreateSearchTerms()
		{
			// nothing to see here
		}
		#endregion

		/// <summary>
		/// Clears the password box before editing starts, so text typed the last time the dialog
		/// was open is not carried over.
		/// </summary>
		private void NewSharedUserDialogOpening(object sender,
			DialogOpenedEventArgs eventArgs)
		{
			SharedUserPassword.Clear();
			StartCreateSharedUser(true);
		}

		/// <summary>
		/// The isNew flag is passed straight to the view model's StartEditing; both handlers in
		/// this file pass true.
		/// </summary>
		private void StartCreateSharedUser(bool isNew)
		{
			AdminSettingsViewModel viewModel = (AdminSettingsViewModel)DataContext;
			viewModel.CreateSharedUser.StartEditing(isNew);
		}

		private void NewSharedUserDialogClosing(object sender,
			DialogClosingEventArgs eventArgs)
		{
			FinishCreateSharedUser(eventArgs, true);
		}

		/// <summary>
		/// The dialog's close parameter is unboxed to bool, so whatever closes the dialog must pass
		/// a bool; a null or non-bool parameter throws here. When FinishEditing returns false,
		/// Cancel keeps the dialog open so the user can correct the input.
		/// </summary>
		private void FinishCreateSharedUser(DialogClosingEventArgs eventArgs, bool isNew)
		{
			AdminSettingsViewModel viewModel = (AdminSettingsViewModel)DataContext;
			bool hasDoneOK = (bool)eventArgs.Parameter;

			if (!viewModel.CreateSharedUser.FinishEditing(hasDoneOK, isNew))
			{
				// Cancel closing of dialog until things fixed.
				// Probably missing password or incorrect retype.
				eventArgs.Cancel();
			}
		}

		/// <summary>
		/// PasswordBox.Password cannot be data-bound, so each change is copied into the view model
		/// by hand.
		/// </summary>
		private void SharedUserPassword_PasswordChanged(object sender, RoutedEventArgs e)
		{
			((AdminSettingsViewModel)DataContext).CreateSharedUser.SecurePassword = ((PasswordBox)sender).Password;
		}

		/// <summary>
		/// Hides its own button after switching exam mode off, so the action cannot be repeated
		/// from this view.
		/// </summary>
		private void TurnOffExam_Click(object sender, RoutedEventArgs e)
		{
			((AdminSettingsViewModel)DataContext).ExamMode = false;
			TurnOffExam.Visibility = Visibility.Collapsed;
		}

		private void Button_IsMouseDirectlyOverChanged(object sender, DependencyPropertyChangedEventArgs e)
		{

		}

		private void BtnDeleteUser_Click(object sender, RoutedEventArgs e)
		{

			// The button's Tag carries the username for its row, so a null Tag throws here.
			string username = ((Button)sender).Tag.ToString();

			AdminSettingsViewModel viewModel = (AdminSettingsViewModel)DataContext;
			viewModel.RemoveUser(username);

		}

		private void ImportButton_Click(object sender, RoutedEventArgs e)
		{
			AdminSettingsViewModel viewModel = (AdminSettingsViewModel)DataContext;
			viewModel.ImportUsers();
		}

		private void ExportButton_Click(object sender, RoutedEventArgs e)
		{
			AdminSettingsViewModel viewModel = (AdminSettingsViewModel)DataContext;
			viewModel.ExportUsers();
		}

		private void LicenceButton_Click(object sender, RoutedEventArgs e)
		{
			AdminSettingsViewModel viewModel = (AdminSettingsViewModel)DataContext;
			viewModel.LicenceUsers();
		}

		/// <summary>
		/// The pattern matches any character that is not a digit, and marking the event handled
		/// stops that input. For example "7" passes through and "7a" is blocked.
		/// </summary>
		private void txtHours_PreviewTextInput(object sender, TextCompositionEventArgs e)
		{
			//only numbers are allowed
			if (!string.IsNullOrEmpty(e.Text))
			{
				//non-digit-detecting regex (yay!)
				var regex = new System.Text.RegularExpressions.Regex(@"[^0-9]+");
				e.Handled = regex.IsMatch(e.Text);
			}
		}

        private void SaveLocationButton_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog ofd = new System.Windows.Forms.FolderBrowserDialog();


            // Only OK stores the chosen folder; cancelling leaves the existing export path
            // unchanged.
            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                AdminSettingsViewModel viewModel = (AdminSettingsViewModel)DataContext;
                  viewModel.ExportExamSettingsFileDirectoryPath = ofd.SelectedPath;
            }
        }
        /// <summary>
        /// An empty or null text collapses the text block but still opens the popup, so
        /// InfoExamMode gets a popup that shows only its other content.
        /// </summary>
        private void ShowPopUpWindow(string text)
        {
            tbInformationText.Text = text;
            if (string.IsNullOrEmpty(text))
                tbInformationText.Visibility = Visibility.Collapsed;
            else
                tbInformationText.Visibility = Visibility.Visible;
            InformationPopup.IsOpen = true;
        }
        private void InformationPopup_Opened(object sender, EventArgs e)
        {
            // The child is made focusable first, because Focus does nothing on an element that
            // cannot take focus.
            this.InformationPopup.Child.Focusable = true;
            this.InformationPopup.Child.Focus();
        }

        private void Hyperlink_RequestNavigate_2(object sender, RequestNavigateEventArgs e)
        {
            InformationPopup.IsOpen = false;
        }
        private void closeButton_Click(object sender, RoutedEventArgs e)
        {
            InformationPopup.IsOpen = false;

        }
        private void Hyperlink_RequestNavigate_1(object sender, RequestNavigateEventArgs e)
        {
            // Hands the help address to the shell, which opens it with the system's default
            // handler.
            System.Diagnostics.Process.Start("https://support.vendor.example/help/using-exam-mode-in-readwrite-for-windows");
        }
         

        private void infoExportSettings_Click(object sender, RoutedEventArgs e)
        {
            ShowPopUpWindow(CommonControls.Resources.Instance.GetLocalizedValue("AdminSettingsExportInfo"));
        }
        private void infoDateRange_Click(object sender, RoutedEventArgs e)
        {
            // Builds a blank line, the first localized text, another blank line, then the second
            // text, in that order.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine();
            sb.AppendLine(CommonControls.Resources.Instance.GetLocalizedValue("AdminSettingsDateRangeInfo"));            
            sb.AppendLine();
            sb.AppendLine(CommonControls.Resources.Instance.GetLocalizedValue("AdminSettingsDateRangeInfo1"));

            ShowPopUpWindow(sb.ToString());

        }

        private void CheckBox_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void CheckBox_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// A preview mouse event runs before the toggle flips, so IsChecked still holds the old
        /// state. The code counts features whose FeatureStatus is true, then adjusts for the coming
        /// flip: with 3 checked, clicking a checked toggle gives 2, and clicking an unchecked one
        /// gives 4. A null IsChecked leaves the count as it is. Any error, such as an item that is
        /// not a FeatureInfo, is traced and the view model is not updated.
        /// </summary>
        private void ContentControl_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            bool? currentToggleStatus = ((ToggleButton)sender).IsChecked;
            int selectedFeatureCount = 0;
            try
            {
                foreach (var item in lstFeatures.Items)
                {
                    if (((FeatureInfo)item).FeatureStatus)
                        selectedFeatureCount += 1;
                }
                if (currentToggleStatus.HasValue)
                {
                    if (currentToggleStatus != false)
                    {
                        if (selectedFeatureCount > 0)
                            selectedFeatureCount--;
                    }
                    else
                        selectedFeatureCount += 1;
                }
                (DataContext as AdminSettingsViewModel).SelectedFeatureCount = selectedFeatureCount;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error in method: " + ex.ToString());
            }
        }

        /// <summary>
        /// Space toggles a focused ToggleButton, so this repeats the mouse handler's counting for
        /// that key. Any other key returns before counting.
        /// </summary>
        private void ContentControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Space)
                return;
            bool? currentToggleStatus = ((ToggleButton)sender).IsChecked;
            int selectedFeatureCount = 0;
            // find sum result in SelectedFeatureCount in ViewModel
             try
            {
                foreach (var item in lstFeatures.Items)
                {
                    if (((FeatureInfo)item).FeatureStatus)
                        // add to counter
                        selectedFeatureCount += 1;
                }
                if (currentToggleStatus.HasValue)
                {
                    // If toggle is about to become false, reduce count by one; if it is about to become true, increase count by one
                    if (currentToggleStatus != false)
                    {
                        if (selectedFeatureCount > 0)
                            selectedFeatureCount--;
                    }
                    else
                        selectedFeatureCount += 1;
                }
                // Update count to ViewModel
                (DataContext as AdminSettingsViewModel).SelectedFeatureCount = selectedFeatureCount;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error in method: " + ex.ToString());
            }
        }

        /// <summary>
        /// Marking every previewed key as handled stops typing from reaching the date picker.
        /// </summary>
        private void DatePicker_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Cancelling keyboard focus keeps the date text box from taking the caret.
        /// </summary>
        private void DatePicker_PreviewGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Swallows typed text so grid cells cannot be edited from the keyboard.
        /// </summary>
        private void DataGridCell_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
           e.Handled = true;
        }

        private void InfoExamMode_Click(object sender, RoutedEventArgs e)
        {
            ShowPopUpWindow("");
        }

        /// <summary>
        /// Pushes the search text to the view model on every change, including when the box is
        /// cleared.
        /// </summary>
        private void SearchBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            (DataContext as AdminSettingsViewModel).SearchUserChanged = SearchBox.Text;
        }
    }
}
