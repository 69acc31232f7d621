using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;

namespace AutoCorrect.Windows.Hooks
{
    /// <summary>
    /// Follows the foreground window through a WinEvent hook. For a store app the process is the
    /// app inside ApplicationFrameHost's window. Windows of this program do not count as the last
    /// active process.
    /// </summary>
    public class ActiveWindowMonitor : IActiveWindowMonitor, IDisposable
    {
        private const uint EVENT_SYSTEM_FOREGROUND = 0x0003;
        private const uint WINEVENT_OUTOFCONTEXT = 0x0000;
        private const string ApplicationFrameHost = "ApplicationFrameHost";

        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        private delegate void WinEventDelegate(IntPtr hWinEventHook, uint eventType, IntPtr hwnd, int idObject, int idChild, uint dwEventThread, uint dwmsEventTime);

        private delegate bool EnumWindowsProc(IntPtr hwnd, IntPtr lParam);

        [DllImport("user32.dll")]
        private static extern IntPtr SetWinEventHook(uint eventMin, uint eventMax, IntPtr hmodWinEventProc, WinEventDelegate lpfnWinEventProc, uint idProcess, uint idThread, uint dwFlags);

        [DllImport("user32.dll")]
        private static extern bool UnhookWinEvent(IntPtr hWinEventHook);

        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint processId);

        [DllImport("user32.dll")]
        private static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

        [DllImport("user32.dll")]
        private static extern bool EnumChildWindows(IntPtr hWndParent, EnumWindowsProc lpEnumFunc, IntPtr lParam);

        private readonly WinEventDelegate onForegroundChanged;
        private readonly IntPtr hook;
        private readonly int ownProcessId = Process.GetCurrentProcess().Id;
        private readonly LastActiveProcessDetails lastProcessDetails = new LastActiveProcessDetails();

        public ActiveWindowMonitor()
        {
            onForegroundChanged = (hook, eventType, hwnd, idObject, idChild, thread, time) => WindowChanged(hwnd);
            hook = SetWinEventHook(EVENT_SYSTEM_FOREGROUND, EVENT_SYSTEM_FOREGROUND, IntPtr.Zero, onForegroundChanged, 0, 0, WINEVENT_OUTOFCONTEXT);
        }

        public event EventHandler<ActiveWindowChangedEventArgs> ActiveWindowHasChanged = delegate { };

        public void ForceActiveWindowChangedEvent()
        {
            WindowChanged(GetForegroundWindow());
        }

        public LastActiveProcessDetails GetLastProcessDetails()
        {
            return lastProcessDetails;
        }

        private void WindowChanged(IntPtr hwnd)
        {
            var processId = ProcessIdOf(hwnd);
            var processName = ProcessName(processId);
            var isApplicationFrameHost = processName == ApplicationFrameHost;
            if (isApplicationFrameHost)
            {
                // The hosted app is the child window that belongs to another process.
                EnumChildWindows(hwnd, (child, _) =>
                {
                    var childProcess = ProcessIdOf(child);
                    if (childProcess == processId)
                    {
                        return true;
                    }

                    processId = childProcess;
                    processName = ProcessName(childProcess);
                    return false;
                }, IntPtr.Zero);
            }

            if (processId != ownProcessId && GetWindowRect(hwnd, out var rect))
            {
                lastProcessDetails.WindowRectangle = Rectangle.FromLTRB(rect.Left, rect.Top, rect.Right, rect.Bottom);
            }

            ActiveWindowHasChanged(this, new ActiveWindowChangedEventArgs(processName, hwnd, isApplicationFrameHost));
        }

        private static uint ProcessIdOf(IntPtr hwnd)
        {
            GetWindowThreadProcessId(hwnd, out var processId);
            return processId;
        }

        private static string ProcessName(uint processId)
        {
            try
            {
                return Process.GetProcessById((int)processId).ProcessName;
            }
            catch (ArgumentException)
            {
                return string.Empty;
            }
        }

        public void Dispose()
        {
            UnhookWinEvent(hook);
        }
    }
}
