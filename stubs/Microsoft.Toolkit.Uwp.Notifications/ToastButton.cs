// Stand-in for Microsoft.Toolkit.Uwp.Notifications.ToastButton: a toast's button, its caption and
// the arguments a click hands to ToastNotificationManagerCompat.OnActivated.
namespace Microsoft.Toolkit.Uwp.Notifications
{
    public sealed class ToastButton
    {
        internal string Content { get; private set; }

        internal ToastArguments Arguments { get; } = new ToastArguments();

        public ToastButton SetContent(string content)
        {
            Content = content;
            return this;
        }

        public ToastButton AddArgument(string key, string value)
        {
            Arguments.Add(key, value);
            return this;
        }

        // A click is always handled in the process that showed the toast, which is never brought forward.
        public ToastButton SetBackgroundActivation() => this;
    }
}
