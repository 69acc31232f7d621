/*
 * Code-behind for the advanced general settings section, offering a settings reset and a
 * diagnostics launcher. After the user confirms with a yes/no dialog, the reset deletes two
 * per-user files, kills processes with one fixed name, and then kills the current process.
 * Failures are reported through a message box for file deletion and through Trace elsewhere.
 */
using MaterialDesignThemes.Wpf;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Jalnetro.AppBar.Wpf.Settings.ViewModels;

namespace Jalnetro.AppBar.Wpf.Settings.Windows
{
	/// <summary>
	/// Interaction logic for AdvancedGeneral.xaml
	/// </summary>
	public partial class AdvancedGeneral : SettingsSectionControl
	{
		public AdvancedGeneral()
		{
			InitializeComponent();
		}

		public override void CreateSearchTerms()
		{
			// Nothing
		}

        /// <summary>
        /// Only a Yes answer leads to the reset; any other result does nothing.
        /// </summary>
        private void ResetSettingsLink_Click(object sender, RoutedEventArgs e)
        {
            Jalnetro_Presentation_Services.Common_Dialogs.MessageBoxYesNo messageYN = new Jalnetro_Presentation_Services.Common_Dialogs.MessageBoxYesNo();
            messageYN.MessageText = CommonControls.Resources.Instance.GetLocalizedValue("AreYouSureResetSettings");
            messageYN.WindowTitle = CommonControls.Resources.Instance.GetLocalizedValue("ToolbarTitle");            
            if (messageYN.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                ResetUserSettings();
        }

        /// <summary>
        /// Killing the current process ends the application at once, so no code after the reset
        /// runs and normal shutdown is skipped. This happens whether or not the file deletion
        /// succeeded.
        /// </summary>
        public void ResetUserSettings()
        {
             DeleteSettingsFile();
            try
            {
               
                // Every running process with this exact name is killed; a failure on one stops the
                // rest and is traced.
                System.Diagnostics.Process.GetProcessesByName("Jalnetro PDF Reader").ToList().ForEach(p => p.Kill());
                    
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error in method: " + ex.ToString());
            }
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }
        /// <summary>
        /// Each file is deleted only if it exists, so a missing file counts as success. An
        /// exception on the first file skips the second, shows a message box and returns false.
        /// </summary>
        public bool DeleteSettingsFile()
        {
            bool ret = true;
            try
            {
                // Delete the users CurrentSettings             
                if (File.Exists(ApplicationSettings.Instance.CurrentPath.UserPath + "\\RWSettings.xml"))
                {
                    File.Delete(ApplicationSettings.Instance.CurrentPath.UserPath + "\\RWSettings.xml");
                }
                // Delete the users LockedForUser
                if (File.Exists(ApplicationSettings.Instance.CurrentPath.UserPath + "\\LockedForUser.dat"))
                {
                    File.Delete(ApplicationSettings.Instance.CurrentPath.UserPath + "\\LockedForUser.dat");
                }
                ret = true;
            }
            catch (Exception)
            {
                Jalnetro_Presentation_Services.Common_Dialogs.MessageBoxDialog messageOkay = new Jalnetro_Presentation_Services.Common_Dialogs.MessageBoxDialog();
                messageOkay.MessageText = "Users settings have not been deleted.\nPlease check the administration access to the Read&Write user settings folder.";
                messageOkay.WindowTitle = "Read&Write";
                messageOkay.ShowDialog();
                ret = false;
            }
            return ret;
        }

        private void DiagnosticsLink_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The tool path is relative to the application's startup folder. Nothing happens
                // if the file is absent, and launch errors are only traced.
                string path = System.Windows.Forms.Application.StartupPath + "\\Support\\ReadAndWrite Diagnostics.exe";
                if (File.Exists(path))
                {
                    System.Diagnostics.Process.Start(path);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }
    }
}
