using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests.JalnetroReadAndWriteNotification
{
    // Its window must not meet other tests' forms, which some close.
    [CollectionDefinition("Notification window", DisableParallelization = true)]
    public class NotificationTestsCollection { }

    [Collection("Notification window")]
    public class NotificationTests
    {
        // Runs the program as its command line would, and returns the notification window it shows.
        static Form ShowNotification(params string[] args)
        {
            var main = Assembly.Load("Jalnetro.ReadAndWrite.Notifications").GetType("Jalnetro.ReadAndWrite.Notifications.Program")
                .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            main.Invoke(null, new object[] { args });
            return Application.OpenForms.Cast<Form>().Last(f => f.Text == "Jalnetro Read And Write");
        }

        static void Click(Form window)
        {
            try
            {
                window.Invoke(new Action(() => window.Controls.OfType<Button>().Single().PerformClick()));
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        [Fact]
        public void ShowsTheParsedMessageAndButtonAndItsClickOpensTheLink()
        {
            var window = ShowNotification("--x", "skipped", "--b", "Learn more", "--m", "Your trial ends soon", "--l", "https://localhost/help");

            Assert.Equal("Your trial ends soon", window.Controls.OfType<Label>().Single().Text);
            Assert.Equal("Learn more", window.Controls.OfType<Button>().Single().Text);
            // Mono finds xdg-open but cannot hand it a URL, so reaching Process.Start with the link
            // shows here as its "cannot find" error.
            var error = Assert.Throws<Win32Exception>(() => Click(window));
            Assert.Contains("Process.Start", error.StackTrace);
            window.Invoke(new Action(window.Close));
        }

        [Fact]
        public void AnEmptyValueIsKeptAndALinkThatIsNotHttpIsNotOpened()
        {
            var window = ShowNotification("--m", "--b", "Go", "--l", "file:///etc/passwd");

            Assert.Equal("", window.Controls.OfType<Label>().Single().Text);
            Click(window);
            for (int i = 0; i < 50 && Application.OpenForms.Cast<Form>().Contains(window); i++) Thread.Sleep(100);
            Assert.DoesNotContain(window, Application.OpenForms.Cast<Form>());
        }
    }
}
