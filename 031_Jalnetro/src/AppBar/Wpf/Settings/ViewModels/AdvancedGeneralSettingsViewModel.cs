/*
 * Presents the shared ShowDebugWindow setting as a bindable DebugMode flag. Reads and writes go
 * straight to ApplicationSettings.Instance, and a change notice is raised only when the stored
 * value differs.
 */
using Jalnetro.AppBar.Wpf.Settings.Models;
using Jalnetro.ReadAndWrite.UI;

namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
    public class AdvancedGeneralSettingsViewModel : ObservableObject
    {
        private bool _DebugMode;

        public bool DebugMode
        {
            get
            {
                return ApplicationSettings.Instance.ShowDebugWindow;
            }
            set
            {
                if (ApplicationSettings.Instance.ShowDebugWindow != value)
                {
                    ApplicationSettings.Instance.ShowDebugWindow = value;
                    RaisePropertyChangedEvent("DebugMode");
                }
            }
        }
    }
}
