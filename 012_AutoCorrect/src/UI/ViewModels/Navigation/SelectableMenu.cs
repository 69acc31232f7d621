/*
 * Ordered list of menu items that exposes only Add and enumeration. Having both lets callers fill
 * it with C# collection-initializer syntax, and items enumerate in the order they were added.
 */
using System.Collections.Generic;

namespace AutoCorrect.UI.ViewModels.Navigation
{
    public class SelectableMenu : IEnumerable<SelectableMenuItem>
    {
        private readonly List<SelectableMenuItem> menuItems = new List<SelectableMenuItem>();

        public SelectableMenu()
        {
        }

        public void Add(SelectableMenuItem menuItem)
        {
            this.menuItems.Add(menuItem);
        }

        public IEnumerator<SelectableMenuItem> GetEnumerator()
        {
            return this.menuItems.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
