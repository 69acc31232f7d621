/*
 * Declares one operation that refreshes the selected exam-user count.
 */
namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
    public interface IExamUsers
    {
        void UpdateSelectedExamUserCount();
    }
}
