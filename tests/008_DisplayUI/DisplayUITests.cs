using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests.DisplayUI
{
    // Runs alone, so no other test's window is open while the dialogs are looked for.
    [CollectionDefinition("DisplayUI", DisableParallelization = true)]
    public class DisplayUICollection
    {
    }

    [Collection("DisplayUI")]
    public class DisplayUITests
    {
        // Starts DisplayUI with the word and returns the text of each dialog it opens, closing
        // each one as a user would.
        static List<string> Start(string word)
        {
            var main = Assembly.Load("DisplayUI").GetType("WindowsApplication1.Program")
                .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            var shown = new List<string>();
            var worker = new Thread(() => main.Invoke(null, new object[] { new[] { word } }));
            worker.SetApartmentState(ApartmentState.STA);
            worker.Start();
            while (worker.IsAlive)
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog != null)
                {
                    dialog.Invoke(new Action(() =>
                    {
                        shown.Add(string.Join(" ", dialog.Controls.OfType<Label>().Select(l => l.Text)));
                        dialog.Close();
                    }));
                }
                Thread.Sleep(100);
            }
            return shown;
        }

        [Theory]
        [InlineData("UserTrain", "UserTraining")]
        [InlineData("MicTrain", "MicTraining")]
        [InlineData("SpeechDict", "AddRemoveWord")]
        public void EachStartWordOpensTheDialogItNames(string word, string dialog)
        {
            Assert.Equal(new[] { dialog }, Start(word));
        }

        [Fact]
        public void AnUnknownWordOpensNoDialog()
        {
            Assert.Empty(Start("Dictionary"));
        }
    }
}
