/*
 * An empty bindable view model with no state, properties or behaviour of its own.
 */
using Prism.Mvvm;

using istr = Jalnetro.ReadAndWrite.RW8;

namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
    public class PredictionSettingsViewModel : BindableBase
    {
        public PredictionSettingsViewModel()
        {

        }
    }
}
