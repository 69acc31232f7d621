// Stand-in for Microsoft.Toolkit.Uwp.Notifications.ToastNotificationManagerCompat: raises OnActivated
// when a button of a toast shown by ToastContentBuilder.Show is clicked. The stand-in notification
// window lives in the process that showed it, so no process is ever started by a click.
using System;

namespace Microsoft.Toolkit.Uwp.Notifications
{
    public static class ToastNotificationManagerCompat
    {
        public static event Action<ToastNotificationActivatedEventArgsCompat> OnActivated;

        public static bool WasCurrentProcessToastActivated() => false;

        internal static void Activate(string argument) =>
            OnActivated?.Invoke(new ToastNotificationActivatedEventArgsCompat { Argument = argument });
    }

    public class ToastNotificationActivatedEventArgsCompat
    {
        public string Argument { get; internal set; }
    }
}
