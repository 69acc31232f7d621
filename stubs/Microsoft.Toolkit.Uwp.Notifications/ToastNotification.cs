// Stand-in for WinRT Windows.UI.Notifications.ToastNotification (the Windows SDK contracts can't be
// had here): the shown toast's tag and group.
namespace Windows.UI.Notifications
{
    public sealed class ToastNotification
    {
        public string Tag { get; set; }

        public string Group { get; set; }
    }
}
