// Stand-in for WinRT's Windows.System.Launcher (Windows SDK contracts): the URI goes to xdg-open,
// and the result says whether it was opened.
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using Windows.Foundation;

namespace Windows.System
{
    public static class Launcher
    {
        public static IAsyncOperation<bool> LaunchUriAsync(Uri uri)
        {
            return Task.Run(() =>
            {
                try
                {
                    using (Process open = Process.Start(new ProcessStartInfo("xdg-open", "\"" + uri + "\"") { UseShellExecute = false }))
                    {
                        open.WaitForExit();
                        return open.ExitCode == 0;
                    }
                }
                catch (Exception)
                {
                    return false;
                }
            }).AsAsyncOperation();
        }
    }
}
