using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests.DeleteLocked
{
    public class FileCleanerTests
    {
        static void RunMain(params string[] args)
        {
            var main = Assembly.Load("DeleteLocked").GetType("DeleteLocked.FileCleaner")
                .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            main.Invoke(null, new object[] { args });
        }

        [Fact]
        public void DeletesEachFileAndStopsAtTheFirstItCannotDelete()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            var first = Path.Combine(dir, "first.tmp");
            var blocked = Directory.CreateDirectory(Path.Combine(dir, "a-directory")).FullName;
            var last = Path.Combine(dir, "last.tmp");
            File.WriteAllText(first, "x");
            File.WriteAllText(last, "x");

            bool boxShown = false;
            var worker = new Thread(() => RunMain(first, blocked, last));
            worker.SetApartmentState(ApartmentState.STA);
            worker.Start();
            // The failure shows a message box; close it once it is up, as a user would.
            while (worker.IsAlive)
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault();
                if (box != null)
                {
                    boxShown = true;
                    box.Invoke(new Action(box.Close));
                }
                Thread.Sleep(200);
            }

            Assert.False(File.Exists(first));
            Assert.True(Directory.Exists(blocked));
            Assert.True(File.Exists(last));
            Assert.True(boxShown);
            Directory.Delete(dir, true);
        }
    }
}
