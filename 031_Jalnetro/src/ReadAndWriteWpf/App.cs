/*
 * Starts the WPF application. Main opens the debug console, shows a splash screen and hands the
 * arguments and a WPF class factory to AppEntryPoint. If startup throws, the console output is
 * saved to a log file in the temp folder. Once the application starts, unhandled dispatcher
 * exceptions are logged and marked handled, and online-voice failures also show a message.
 */
using System;
using System.Linq;
using System.Windows;
using RW8;
using Jalnetro.AppBar.Wpf;

namespace ReadAndWriteWpf
{
  /// <summary>
  /// Interaction logic for App.xaml
  /// </summary>
  public partial class App : Application
  {
    public App()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// WPF UI requires a single-threaded apartment, and this attribute gives one to the entry
    /// thread.
    /// </summary>
    [STAThread]
    static void Main(string[] args)
    {
      try
      {
        DebugConsole.Instance.Start(true);

        System.Diagnostics.Trace.WriteLine("App Entry Point");

        System.Windows.SplashScreen splash = new System.Windows.SplashScreen("RWSplash.gif");
        // With autoClose set to true, the splash closes by itself once the application has
        // finished starting up.
        splash.Show(true);

        IApplicationClassFactory factory = new WpfApplicationClassFactory();
        AppEntryPoint.Main(args, factory);
      }
      catch (Exception exception)
      {
        System.Diagnostics.Trace.WriteLine("Error in method: " + exception.ToString());

        //Write out a log file
        System.String tempFile = System.IO.Path.GetTempPath();
        // The log is written as RW12.log in the current user's temp path.
        tempFile = System.IO.Path.Combine(tempFile, "RW12.log");

        DebugConsole.Instance.SaveToFile(tempFile);
      }
    }

    protected override void OnStartup(StartupEventArgs e)
    {
      base.OnStartup(e);
      // Both handlers are attached only once OnStartup runs.
      DispatcherUnhandledException += App_DispatcherUnhandledException;
      AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
    }

    private void App_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
    {
      System.Diagnostics.Trace.WriteLine("Error in method: App_DispatcherUnhandledException - " + e.Exception.ToString());

      //if the error is something to do with the voices then report it to the user and continue.....saves the toolbar crashing

      if (e.Exception.Message.Contains("speechstream.net") || e.Exception.Message.Contains("tts-elevenlabs"))
      {

        Application.Current.Dispatcher.Invoke(() =>
        {
          System.Diagnostics.Trace.WriteLine("Error in method: " + e.ToString());

          Jalnetro_Presentation_Services.Common_Dialogs.MessageBoxDialog messageBoxDialog = new Jalnetro_Presentation_Services.Common_Dialogs.MessageBoxDialog();
          messageBoxDialog.MessageText = "Sorry, there's been a problem using the online voice. Try using a different voice or move to some other text.";
          messageBoxDialog.WindowTitle = "Read&Write";
          messageBoxDialog.ShowDialog();

          // This clears all highlights after the user dismisses the dialog, because ShowDialog
          // blocks until then.
          RW8.HighlightingEngine.Instance.RemoveAllHighlights();
        });
      }

      // This is set for every dispatcher exception, not only voice errors, so the application
      // keeps running after any of them.
      e.Handled = true;
    }

    private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
      // ExceptionObject may not be an Exception, and then nothing is logged. This handler only
      // records the error and cannot stop the process from terminating.
      Exception exception = e.ExceptionObject as Exception;
      if (exception != null)
      {
        System.Diagnostics.Trace.WriteLine("Error in method: CurrentDomain_UnhandledException - " + exception.Message);
      }
    }
  }
}
