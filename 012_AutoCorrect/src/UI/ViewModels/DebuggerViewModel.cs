using System.Collections.ObjectModel;
using MVVM;

namespace AutoCorrect.UI.ViewModels
{
    /// <summary>
    /// The pauses listed in the debug window.
    /// </summary>
    public class DebuggerViewModel : ViewModel
    {
        public ObservableCollection<SleepInstance> SleepInstances { get; } = new ObservableCollection<SleepInstance>();
    }
}
