/*
 * Builds a command that opens the bundled HTML tutorial and logs a tutorial-launched event. The
 * tutorial URI and the browser path are resolved once, in the constructor, and every run of
 * LaunchHelp reuses them. When the App Paths registry lookup finds no browser, the command lets
 * the shell open the URI instead.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Input;
using AutoCorrect.Core.Logging;
using AutoCorrect.Core.Services;
using AutoCorrect.Utils;
using MVVM;
using Microsoft.Win32;

namespace AutoCorrect.UI.ViewModels.HelpModule
{
    public class HelpViewModel : ViewModel
    {
        public HelpViewModel(IRemoveCorrections removeCorrections)
        {
            var indexLocation = Path.Combine(this.GetType().Assembly.Location, @"..\Tutorial\acindex.html");
            var location = new Uri(indexLocation, UriKind.Absolute);
            var iePath = GetBrowserPath();

            LaunchHelp = new DelegateCommand(
                _ =>
                    {
                        if (iePath != null)
                        {
                            Process.Start(iePath, "-k " + location);
                        }
                        else
                        {
                            Process.Start(location.ToString());
                        }

                        LogProvider.LogGa4Event(
                            EventName.TutorialLaunched,
                            EventCategory.Help,
                            "",
                            null);
                    });
        }

        private static string GetBrowserPath()
        {
            // The value with an empty name is the key's default value; a missing key or value
            // gives null, which makes LaunchHelp use the shell fallback.
            using (var key = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\App Paths\IEXPLORE.EXE"))
            {
                return key?.GetValue("")?.ToString();
            }
        }

        public ICommand LaunchHelp { get; set; }
    }
}
