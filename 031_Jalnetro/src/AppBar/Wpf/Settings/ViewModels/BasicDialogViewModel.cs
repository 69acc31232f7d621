/*
 * Holds one Text string for a simple dialog. Setting it raises no change notice.
 */
namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
    public class BasicDialogViewModel
    {
        public string Text { get; set; }

        public BasicDialogViewModel()
        {
        }
    }
}
