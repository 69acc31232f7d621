using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Interop;

namespace AutoCorrect.Windows
{
    /// <summary>
    /// The Windows clipboard. Changes are reported to the main window's message loop through a
    /// clipboard format listener.
    /// </summary>
    public class WindowsClipboard : IClipboard
    {
        private const int WM_CLIPBOARDUPDATE = 0x031D;
        private readonly object gate = new object();
        private TaskCompletionSource<object> changed = new TaskCompletionSource<object>();

        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool AddClipboardFormatListener(IntPtr hwnd);

        public WindowsClipboard(Window mainWindow)
        {
            var handle = new WindowInteropHelper(mainWindow).EnsureHandle();
            HwndSource.FromHwnd(handle).AddHook(WndProc);
            AddClipboardFormatListener(handle);
        }

        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == WM_CLIPBOARDUPDATE)
            {
                lock (gate)
                {
                    changed.TrySetResult(null);
                    changed = new TaskCompletionSource<object>();
                }
            }

            return IntPtr.Zero;
        }

        public void Clear()
        {
            Clipboard.Clear();
        }

        public Task WaitForChange(TimeSpan timeout)
        {
            Task change;
            lock (gate)
            {
                change = changed.Task;
            }

            return Task.WhenAny(change, Task.Delay(timeout));
        }

        public bool ContainsText => Clipboard.ContainsText();

        public string GetText()
        {
            return Clipboard.GetText();
        }

        public IClipboardMemento GetMemento()
        {
            return new ClipboardMemento(Clipboard.GetDataObject());
        }

        /// <summary>
        /// Copies every format the clipboard holds, so they can be put back after the clipboard was
        /// used to read a selection.
        /// </summary>
        private class ClipboardMemento : IClipboardMemento
        {
            private DataObject saved = new DataObject();

            public ClipboardMemento(IDataObject current)
            {
                if (current == null)
                {
                    return;
                }

                foreach (var format in current.GetFormats(false))
                {
                    try
                    {
                        saved.SetData(format, current.GetData(format, false));
                    }
                    catch (COMException)
                    {
                        // Formats that are rendered on request by a program that is gone cannot be kept.
                    }
                }
            }

            public void Restore()
            {
                if (saved != null)
                {
                    Clipboard.SetDataObject(saved, true);
                }
            }

            public void Dispose()
            {
                saved = null;
            }
        }
    }
}
