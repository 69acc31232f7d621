using System.Windows;

namespace AutoCorrect.UI.Views
{
    /// <summary>
    /// A dimmed, borderless window laid over the program the user was in while a dialog for it is
    /// open, so clicks cannot reach that program.
    /// </summary>
    public partial class FullScreenGuard : Window
    {
        public FullScreenGuard()
        {
            InitializeComponent();
        }
    }
}
