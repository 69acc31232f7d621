/*
 * Sets named section visibility and shows or hides exam menu items per locale.
 */
namespace Jalnetro.AppBar.Wpf.Settings.Windows
{
    public interface ISettingSectionToggle
    {
        void SetSectionVisibility(string sectionName, bool visibile);
        void HideShowExamMenuItems(bool examMode, RW8.Locale locale);
    }
}
