/*
 * Abstraction with a single method for showing the main window.
 */
namespace MVVM
{
    public interface IShowMainWindow
    {
        void ShowMainWindow();
    }
}
