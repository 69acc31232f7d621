using System.ComponentModel;
using System.Windows;
using MVVM;

namespace AutoCorrect.UI.Views
{
    /// <summary>
    /// The main window: the section chosen in the menu is shown beside it. Closing the window only
    /// hides it; the program goes on in the notification area.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The page shown so far may hold the change back, e.g. to ask about unsaved changes.
        /// </summary>
        public void ShowPage(ViewModel page)
        {
            if (Page.Content is ViewModel current)
            {
                current.OnLeaving(() => Page.Content = page);
            }
            else
            {
                Page.Content = page;
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            e.Cancel = true;
            Hide();
        }
    }
}
