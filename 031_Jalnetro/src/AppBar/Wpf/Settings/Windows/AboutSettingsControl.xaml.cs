using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Navigation;

namespace Jalnetro.AppBar.Wpf.Settings.Windows
{
    /// <summary>
    /// Interaction logic for AboutSettingsControl.xaml
    /// </summary>
    public partial class AboutSettingsControl : SettingsSectionControl
    {
        public AboutSettingsControl()
        {
            InitializeComponent();
        }

        public override void CreateSearchTerms()
        {
        }

        /// <summary>
        /// Handles the RequestNavigate event of the Hyperlink control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Navigation.RequestNavigateEventArgs"/> instance containing the event data.</param>
        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // On .NET Framework UseShellExecute defaults to true, so the shell opens the link in
            // the default browser.
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            // Marking the event handled stops the hyperlink from also navigating by itself.
            e.Handled = true;
        }

        /// <summary>
        /// Handles the Click event of the UpdaterLink control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void UpdaterLink_Click(object sender, RoutedEventArgs e)
        {
            var path = System.Windows.Forms.Application.StartupPath;

            // StartupPath has no trailing backslash, hence the leading separator.
            var fullpath = path + "\\Updater\\JalnetroDownloader.exe";

            // If the updater is absent beside the executable, the click silently does nothing.
            if (File.Exists(fullpath))
            {
                Process.Start(fullpath);
            }
        }
    }
}
