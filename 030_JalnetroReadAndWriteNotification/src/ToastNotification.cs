using System;
using System.IO;
using Windows.UI.Notifications;

namespace Jalnetro.ReadAndWrite.Notifications
{
    class ToastNotification
    {
        internal string Message { get; set; }

        internal string ButtonText { get; set; }

        internal string Link { get; set; }

        const string ToastArgAction = "action";
        const string ToastArgActionValueLearnMore = "learnmore";
        const string ToastArgLink = "link";

        internal ToastNotification()
        {
        }

        internal static void CreateActivationHandler()
        {
            // Runs for clicks on toasts from this app, including when Windows starts a new process
            // for a background-activated button.
            Microsoft.Toolkit.Uwp.Notifications.ToastNotificationManagerCompat.OnActivated += toastArgs =>
            {
                // Obtain the arguments from the notification
                Microsoft.Toolkit.Uwp.Notifications.ToastArguments args = Microsoft.Toolkit.Uwp.Notifications.ToastArguments.Parse(toastArgs.Argument);

                if (args.Contains(ToastArgAction))
                {
                    string action = args[ToastArgAction];

                    if (action == ToastArgActionValueLearnMore)
                    {
                        if (args.Contains(ToastArgLink))
                        {
                            string linkValue = args[ToastArgLink];
                            // Only absolute http or https links are opened, so a link argument
                            // with any other scheme, or none, never reaches Process.Start.
                            if (Uri.TryCreate(linkValue, UriKind.Absolute, out Uri linkUri)
                                && (linkUri.Scheme == Uri.UriSchemeHttp || linkUri.Scheme == Uri.UriSchemeHttps))
                            {
                                System.Diagnostics.Process.Start(linkUri.AbsoluteUri);
                            }
                        }
                    }
                }

                // Exits only a process that was started by the click; the process that showed the
                // toast is left running.
                if (Microsoft.Toolkit.Uwp.Notifications.ToastNotificationManagerCompat.WasCurrentProcessToastActivated())
                {
                    Environment.Exit(0);
                }
            };
        }

        internal static bool WasCurrentProcessToastActivated()
        {
            return Microsoft.Toolkit.Uwp.Notifications.ToastNotificationManagerCompat.WasCurrentProcessToastActivated();
        }

        internal void Show()
        {
            // The logo must exist under Assets next to the executable or the toast shows no logo;
            // new Uri below makes a file URI of this absolute path.
            string LAUNCHER_IMAGE_PATH = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Assets", "Texthelper.png");

            // Create the toast content with Microsoft.Toolkit.Uwp.Notifications.
            Microsoft.Toolkit.Uwp.Notifications.ToastContentBuilder toast = new Microsoft.Toolkit.Uwp.Notifications.ToastContentBuilder();

            // Add a custom app logo for the toast that overrides the app logo set in the AppxManifest.xml. This allows us to
            // customise the logo per app instance (required for client specific branding).
            toast.AddAppLogoOverride(new Uri(LAUNCHER_IMAGE_PATH), Microsoft.Toolkit.Uwp.Notifications.ToastGenericAppLogoCrop.Default);

            // Add text for main message.
            toast.AddText(this.Message);

            // Add button for web help.
            toast.AddButton(new Microsoft.Toolkit.Uwp.Notifications.ToastButton()
                .SetContent(this.ButtonText)
                .AddArgument(ToastArgAction, ToastArgActionValueLearnMore)
                .AddArgument(ToastArgLink, this.Link)
                .SetBackgroundActivation());

            // Show this toast.
            toast.Show(toast1 =>
            {
                // A fixed tag and group make each new toast replace the previous one instead of
                // stacking.
                toast1.Tag = "1";

                // This group is used by the Windows stack when grouping notifications. We must set this,
                // otherwise our notifications will not appear in the Windows stack.
                toast1.Group = "Jalnetro Read And Write";
            });
        }
    }
}
