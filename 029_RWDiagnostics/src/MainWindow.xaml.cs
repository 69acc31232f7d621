using System.IO;
using System.Windows;
using Microsoft.Win32;

namespace RWDiagnostics
{
    /// <summary>
    /// Shows InstallationCheck's reports, one button each, and saves what is shown to a file to
    /// send to support. The multi-user report comes first: it finds the network user folder that
    /// the licence and exam-settings lookups then use.
    /// </summary>
    public partial class MainWindow : Window
    {
        private readonly InstallationCheck _check = new InstallationCheck();

        public MainWindow()
        {
            InitializeComponent();
        }

        private void MustInfo_Click(object sender, RoutedEventArgs e)
        {
            Output.AppendText(_check.GetMustInfo());
        }

        private void InstallInfo_Click(object sender, RoutedEventArgs e)
        {
            Output.AppendText(_check.GetInstallInfo());
        }

        private void LicenseInfo_Click(object sender, RoutedEventArgs e)
        {
            Output.AppendText(_check.GetLocalLicenseInfo());
        }

        private void Save_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog { FileName = "RWDiagnostics.txt", Filter = "Text files (*.txt)|*.txt" };
            if (dialog.ShowDialog(this) == true)
                File.WriteAllText(dialog.FileName, Output.Text);
        }
    }
}
