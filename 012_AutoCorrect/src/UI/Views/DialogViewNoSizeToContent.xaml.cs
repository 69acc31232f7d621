using System.Windows;

namespace AutoCorrect.UI.Views
{
    /// <summary>
    /// Dialog window of a fixed, resizable size, for view models whose content scrolls.
    /// </summary>
    public partial class DialogViewNoSizeToContent : Window
    {
        public DialogViewNoSizeToContent()
        {
            InitializeComponent();
        }
    }
}
