using System.Windows;

namespace AutoCorrect.UI.ViewModels
{
    /// <summary>
    /// Debug window: every attempted correction, and the pauses of the input handling.
    /// </summary>
    internal partial class TraceWindow : Window
    {
        public TraceWindow()
        {
            InitializeComponent();
        }

        public void SetLogViewModel(LoggerViewModel logViewModel)
        {
            Log.DataContext = logViewModel;
        }

        public void SetDebugViewModel(DebuggerViewModel debugViewModel)
        {
            Debug.DataContext = debugViewModel;
        }
    }
}
