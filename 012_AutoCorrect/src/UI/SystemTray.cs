using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AutoCorrect.UI.ViewModels.Navigation;

namespace AutoCorrect.UI
{
    /// <summary>
    /// The icon in the notification area, with a menu of the given items; double-clicking it opens
    /// the main window.
    /// </summary>
    internal class SystemTray : IDisposable
    {
        private readonly NotifyIcon notifyIcon;

        public SystemTray(IEnumerable<ContextMenuItem> menuItems, Action open)
        {
            var menu = new ContextMenuStrip();
            foreach (var item in menuItems)
            {
                var menuItem = new ToolStripMenuItem(item.Description.ToString()) { ShortcutKeyDisplayString = item.HotKeyShortcut, Enabled = item.IsEnabled };
                menuItem.Click += (sender, args) => item.MenuAction.Execute(null);
                item.PropertyChanged += (sender, args) =>
                {
                    menuItem.Text = item.Description.ToString();
                    menuItem.ShortcutKeyDisplayString = item.HotKeyShortcut;
                    menuItem.Enabled = item.IsEnabled;
                };
                menu.Items.Add(menuItem);
            }

            notifyIcon = new NotifyIcon { Icon = SystemIcons.Application, ContextMenuStrip = menu, Visible = true };
            notifyIcon.DoubleClick += (sender, args) => open();
        }

        public string ToolTip
        {
            // The notification area shows at most 63 characters.
            set => notifyIcon.Text = value.Length > 63 ? value.Substring(0, 63) : value;
        }

        public void ShowBalloon(string title, string text)
        {
            notifyIcon.ShowBalloonTip(3000, title, text, ToolTipIcon.Info);
        }

        public void Dispose()
        {
            notifyIcon.Visible = false;
            notifyIcon.Dispose();
        }
    }
}
