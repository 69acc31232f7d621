/*
 * Selectable menu item that also carries an icon string.
 */
namespace AutoCorrect.UI.ViewModels.Navigation
{
    public class SelectableMenuItemWithIcon : SelectableMenuItem
    {
        public string Icon { get; set; }
    }
}
