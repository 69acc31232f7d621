using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace AutoCorrect.UI.Views
{
    /// <summary>
    /// The views of the view models. Printing the list of corrections is done by its view.
    /// </summary>
    public partial class DataTemplates : ResourceDictionary
    {
        public DataTemplates()
        {
            InitializeComponent();
        }

        private void PrintList(object sender, RoutedEventArgs e)
        {
            var printDialog = new PrintDialog();
            var button = (FrameworkElement)sender;
            var view = (Panel)VisualTreeHelper.GetParent(VisualTreeHelper.GetParent(button));
            if (printDialog.ShowDialog() == true)
            {
                printDialog.PrintVisual((Visual)view.Children[1], (string)button.FindResource("Print"));
            }
        }
    }
}
