using System.Windows;
using System.Windows.Controls;

namespace Jalnetro_Presentation_Services.Common_Dialogs
{
    /// <summary>
    /// A message window with OK, or Yes and No; Yes and OK give a true DialogResult.
    /// </summary>
    public class WindowsDialog : Window
    {
        public WindowsDialog(string message, string title, bool isYesNo)
        {
            Title = title;
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            var buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            buttons.Children.Add(DialogButton(isYesNo ? "Yes" : "OK", true));
            if (isYesNo)
            {
                buttons.Children.Add(DialogButton("No", false));
            }
            var panel = new StackPanel { Margin = new Thickness(12) };
            panel.Children.Add(new TextBlock { Text = message, TextWrapping = TextWrapping.Wrap, MaxWidth = 400 });
            panel.Children.Add(buttons);
            Content = panel;
        }

        private Button DialogButton(string text, bool result)
        {
            var button = new Button { Content = text, MinWidth = 75, Margin = new Thickness(6, 12, 0, 0), IsDefault = result, IsCancel = !result };
            button.Click += (s, e) => DialogResult = result;
            return button;
        }
    }
}
