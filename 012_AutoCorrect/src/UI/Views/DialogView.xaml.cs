using System.Windows;

namespace AutoCorrect.UI.Views
{
    /// <summary>
    /// Dialog window that sizes itself to the view model it shows.
    /// </summary>
    public partial class DialogView : Window
    {
        public DialogView()
        {
            InitializeComponent();
        }
    }
}
