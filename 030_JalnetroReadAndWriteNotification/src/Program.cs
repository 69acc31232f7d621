using System;
using System.Threading.Tasks;

namespace Jalnetro.ReadAndWrite.Notifications
{
    class Program
    {
        static void Main(string[] args)
        {
            MainAsync(args).Wait();
        }

        static async Task MainAsync(string[] args)
        {
            // The handler is registered before the activation check so that a process started by a
            // button click can handle it and exit.
            ToastNotification.CreateActivationHandler();

            // If the current process was not launched by the toast notification then create notification.
            if (!ToastNotification.WasCurrentProcessToastActivated())
            {
                CommandLineArguments commandLineArguments = new CommandLineArguments();
                commandLineArguments.Parse(args);
                ToastNotification toast = new ToastNotification();
                toast.Message = commandLineArguments.Message;
                toast.ButtonText = commandLineArguments.ButtonText;
                toast.Link = commandLineArguments.Link;
                toast.Show();
                // Pumps pending Windows messages so the toast is delivered before the wait below.
                System.Windows.Forms.Application.DoEvents();
            }

            // Delay to allow click events to be processed
            await Task.Delay(2000);
        }
    }
}
