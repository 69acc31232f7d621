/*
 * Menu entry that runs its OnSelect action when selected and can own a submenu. It raises its own
 * change notification whenever any submenu item raises PropertyChanged.
 */
using System;
using System.Linq;
using MVVM;

namespace AutoCorrect.UI.ViewModels.Navigation
{
    public class SelectableMenuItem : ViewModel
    {
        public FormatStringCommand Description { get; set; }
        public Action OnSelect { get; set;  }

        private bool isSelected;
        public bool IsSelected
        {
            get { return this.isSelected; }
            set
            {
                this.isSelected = value;

                // OnSelect runs only when the value is set to true, and before the notification,
                // so it must be assigned before the item is first selected; deselecting runs
                // nothing.
                if (this.isSelected)
                {
                    OnSelect();
                }

                this.OnPropertyChanged();
            }
        }

        private SelectableMenu subMenu;
        public SelectableMenu SubMenu
        {
            get { return this.subMenu; }
            set
            {
                subMenu = value;
                // Only items present when the submenu is assigned are subscribed; items added to
                // it later do not forward their changes.
                foreach (var m in this.subMenu)
                {
                    m.PropertyChanged += (s, e) => this.OnPropertyChanged();
                }
            }
        }

        public bool IsSubMenuVisible
        {
            get
            {
                // Visible while this item is selected, or while it is not but any submenu item is;
                // with no submenu, it is visible only while selected.
                if (!this.isSelected)
                {
                    return this.SubMenu?.Any(s => s.IsSelected) == true;
                }

                return true;
            }
        }
    }
}
