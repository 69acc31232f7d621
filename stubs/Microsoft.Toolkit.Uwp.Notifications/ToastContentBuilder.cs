// Stand-in for Microsoft.Toolkit.Uwp.Notifications.ToastContentBuilder and the Windows notification
// centre: Show opens a plain WinForms window with the logo, the text and the buttons, on a thread of
// its own that keeps the process alive until the window is closed. A button click raises
// ToastNotificationManagerCompat.OnActivated with that button's arguments, then closes the window.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Windows.UI.Notifications;

namespace Microsoft.Toolkit.Uwp.Notifications
{
    public enum ToastGenericAppLogoCrop
    {
        Default
    }

    public class ToastContentBuilder
    {
        private Uri _logo;
        private readonly List<string> _texts = new List<string>();
        private readonly List<ToastButton> _buttons = new List<ToastButton>();

        public ToastContentBuilder AddAppLogoOverride(Uri uri, ToastGenericAppLogoCrop? hintCrop = null)
        {
            _logo = uri;
            return this;
        }

        public ToastContentBuilder AddText(string text)
        {
            _texts.Add(text);
            return this;
        }

        public ToastContentBuilder AddButton(ToastButton button)
        {
            _buttons.Add(button);
            return this;
        }

        public void Show(Action<ToastNotification> customize)
        {
            var notification = new ToastNotification();
            customize?.Invoke(notification);
            var thread = new Thread(() => Application.Run(CreateWindow(notification)));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        private Form CreateWindow(ToastNotification notification)
        {
            var form = new Form
            {
                Text = notification.Group,
                ClientSize = new Size(360, 120),
                FormBorderStyle = FormBorderStyle.FixedToolWindow,
                StartPosition = FormStartPosition.Manual,
                TopMost = true,
            };
            var screen = Screen.PrimaryScreen.WorkingArea;
            form.Location = new Point(screen.Right - form.Width - 10, screen.Bottom - form.Height - 10);
            if (_logo != null && _logo.IsFile && File.Exists(_logo.LocalPath))
            {
                form.Controls.Add(new PictureBox { Image = Image.FromFile(_logo.LocalPath), Bounds = new Rectangle(10, 10, 48, 48), SizeMode = PictureBoxSizeMode.Zoom });
            }
            form.Controls.Add(new Label { Text = string.Join(Environment.NewLine, _texts), Bounds = new Rectangle(68, 10, 282, 60) });
            int left = 68;
            foreach (ToastButton toastButton in _buttons)
            {
                var button = new Button { Text = toastButton.Content, Bounds = new Rectangle(left, 80, 120, 28) };
                button.Click += (s, e) =>
                {
                    ToastNotificationManagerCompat.Activate(toastButton.Arguments.ToString());
                    form.Close();
                };
                form.Controls.Add(button);
                left += 130;
            }
            return form;
        }
    }
}
