/*
 * Collects trace output in memory for a debug window. A single instance attaches itself as a
 * listener to Debug or Trace, and each WriteLine becomes a timestamped, numbered entry. Entries
 * containing "error" in any casing go to ExceptionMessages and all others go to DebugMessages.
 * Each collection has its own lock, registered with WPF so bindings and writers on other threads
 * share it. ShowWindow opens at most one window bound to the instance, and closing that window
 * detaches the listener until Start is called again. SaveToFile writes both lists to a text file.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Data;

#endregion

namespace Jalnetro.AppBar.Wpf
{
    public sealed class DebugConsole : TraceListener
    {
        /// <summary>
        /// Created once with a private constructor; every caller shares these two message lists.
        /// </summary>
        public static readonly DebugConsole Instance = new DebugConsole();

        public ObservableCollection<DebugMessageInfo> DebugMessages { get; set; }
        public ObservableCollection<DebugMessageInfo> ExceptionMessages { get; set; }

        readonly object debugListLock = new object();
        readonly object exceptionListLock = new object();

        private Window debugWindow;

        private DebugConsole()
        {
            DebugMessages = new ObservableCollection<DebugMessageInfo>();
            ExceptionMessages = new ObservableCollection<DebugMessageInfo>();
            // Lets WPF bindings read the collections under the same locks AddMessage uses, so
            // entries can be added from threads other than the UI thread.
            BindingOperations.EnableCollectionSynchronization(DebugMessages, debugListLock);
            BindingOperations.EnableCollectionSynchronization(ExceptionMessages, exceptionListLock);
        }

        public void Start(bool UseDebugOutput)
        {
            // History is cleared only when no window is showing, so re-attaching while the window
            // is open keeps earlier entries.
            if (debugWindow == null || !debugWindow.IsVisible)
            {
                DebugMessages.Clear();
                ExceptionMessages.Clear();
            }
            if (UseDebugOutput)
            {
                if (!Debug.Listeners.Contains(this))
                {
                    Debug.Listeners.Add(this);
                }
            }
            else
            {
                if (!Trace.Listeners.Contains(this))
                {
                    Trace.Listeners.Add(this);
                }
            }
        }

        public void ShowWindow()
        {
            // A hidden or closed window counts as absent, so a new window is created and bound to
            // this instance.
            if (debugWindow == null || !debugWindow.IsVisible) // only allow single instance of debug window
            {
                debugWindow = new DebugWindow()
                {
                    DataContext = this,
                    Topmost = false
                };
                // Closing the window detaches the listener through Stop.
                debugWindow.Closed += DebugWindow_Closed;
                debugWindow.Show();
            }
        }

        public void Stop()
        {
            if (Debug.Listeners.Contains(this))
            {
                Debug.Listeners.Remove(this);
            }
            if (Trace.Listeners.Contains(this))
            {
                Trace.Listeners.Remove(this);
            }
        }

        public void SaveToFile(string file)
        {
            var fi = new FileInfo(file);
            // CreateText overwrites an existing file. Each entry becomes one line such as
            // "3<tab>10:15:02 AM<tab>message".
            using (var sw = fi.CreateText())
            {
                sw.WriteLine("Trace Messages");
                // Each list is copied under its own lock so entries being added during the write
                // cannot change the list mid-enumeration.
                lock (debugListLock)
                {
                    WriteMessagesFromList(DebugMessages, sw);
                }
                sw.WriteLine("Error Messages");
                lock (exceptionListLock)
                {
                    WriteMessagesFromList(ExceptionMessages, sw);
                }
            }
        }

        private void WriteMessagesFromList(IEnumerable<DebugMessageInfo> messageList, StreamWriter sw)
        {
            foreach (var m in messageList)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(m.LineNumber);
                sb.Append("\t");
                sb.Append(m.Time);
                sb.Append("\t");
                sb.Append(m.Message);
                sw.WriteLine(sb.ToString());
            }
        }

        private void DebugWindow_Closed(object sender, EventArgs e)
        {
            Stop();
        }

        public override void Write(string message)
        {
        }

        public override void WriteLine(string message)
        {
            // Case-insensitive substring match, so "Network Error" is routed to the exception
            // list.
            var isException = message.ToLower().IndexOf("error") >= 0;
            AddMessage(message, isException);
        }

        private void AddMessage(string message, bool isException)
        {
            DebugMessageInfo newMessage = new DebugMessageInfo
            {
                Time =  DateTime.Now.ToLongTimeString(),
                Message = message
            };
            lock (isException ? exceptionListLock : debugListLock)
            {
                if (isException)
                {
                    // Numbers are 1-based per list and are taken under the lock, so concurrent
                    // writers cannot get the same number. After Start clears a list, numbering
                    // starts again at 1.
                    newMessage.LineNumber = ExceptionMessages.Count + 1;
                    ExceptionMessages.Add(newMessage);
                }
                else
                {
                    newMessage.LineNumber = DebugMessages.Count + 1;
                    DebugMessages.Add(newMessage);
                }
            }
        }
    }
}
