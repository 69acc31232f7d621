/*
 * Drives a progress dialog that builds dictionary files from the chosen topics. When topics are
 * given, the constructor disables the dialog and starts the build without awaiting it. The build
 * moves Progress through 1, 50 and Maximum, then sets Text to a completion message or the
 * exception's message and re-enables the dialog. With no topics the bar starts full and enabled,
 * and each property setter raises a change notification.
 */
using AutoCorrect.Core.Dictionary;
using AutoCorrect.Core.Logging;
using AutoCorrect.Resources;
using AutoCorrect.Utils;
using MVVM;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Input;

namespace AutoCorrect.UI.ViewModels.Settings
{
    internal class SettingsDictionaryProgressBarViewModel
        : DialogViewModel
    {
        private readonly ISettingsDictionaryBuilder
            settingsDictionaryBuilder;

        private readonly SynchronizationContext context;

        private int progress;
        private bool isEnabled;
        private string text;

        public SettingsDictionaryProgressBarViewModel(
            ISettingsDictionaryBuilder settingsDictionaryBuilder,
            List<string> topics,
            string outputLocation,
            bool useWithMsWord)
        {
            if (settingsDictionaryBuilder is null)
            {
                throw new System.ArgumentNullException(
                    nameof(settingsDictionaryBuilder));
            }

            this.settingsDictionaryBuilder = settingsDictionaryBuilder;
            this.context = SynchronizationContext.Current;

            // topics must not be null; an empty list skips building entirely.
            if (!topics.Count.Equals(0))
            {
                this.IsEnabled = false;
                // The task is not awaited, so the constructor returns while the build runs, and
                // its outcome is reported only through Text and IsEnabled.
                CreateDictionary(
                    topics,
                    outputLocation,
                    useWithMsWord).IgnoreOutCome();
            }
            else
            {
                this.Progress = this.Maximum;
                this.IsEnabled = true;
            }

            this.CloseCommand =
                new DelegateCommand(CloseProgressBarWindow);
            this.Text = ResourceFormatStringCommands
                .SettingsGeneralDictionaryDictionaryProgressPleaseWait()
                .ToString();
        }

        private void CloseProgressBarWindow(object o)
        {
            base.Close();
        }

        private async System.Threading.Tasks.Task CreateDictionary(
            List<string> topics,
            string outputLocation,
            bool useWithMsWord)
        {
            // Any exception from either builder call becomes the dialog text instead of
            // propagating out of the unawaited task.
            try
            {
                await BuildDictionaries(
                    topics,
                    outputLocation,
                    useWithMsWord);
                this.Text = ResourceFormatStringCommands
                    .SettingsGeneralDictionaryDictionaryProgressCompleted()
                    .ToString();
            }
            catch (System.Exception ex)
            {
                this.Text = ex.Message;
            }

            // Runs on success and on failure, so the dialog is re-enabled either way.
            this.IsEnabled = true;
        }

        private async System.Threading.Tasks.Task BuildDictionaries(
            List<string> topics,
            string dictionaryOutputFileLocation,
            bool useWithMsWord)
        {
            this.Progress = 1;
            // Word's .dic file gets the chosen topics plus "general", while the text file below is
            // built from the chosen topics alone. For example, ["medical"] with useWithMsWord
            // gives a .dic from ["medical", "general"] and a text file from ["medical"].
            var basictopics = new List<string>(topics)
            {
                "general",
            };
            if (useWithMsWord)
            {
                await this.settingsDictionaryBuilder
                    .BuildDictionaryDicFile(
                        basictopics,
                        dictionaryOutputFileLocation);
            }

            // Progress is coarse: 1 at the start, 50 between the two files even when the .dic step
            // is skipped, and Maximum (100) at the end.
            this.Progress = 50;
            await this.settingsDictionaryBuilder
                .BuildDictionaryTextFile(
                    topics,
                    dictionaryOutputFileLocation);
            this.Progress = this.Maximum;
        }

        public int Progress
        {
            get => this.progress;

            set
            {
                this.progress = value;
                this.OnPropertyChanged(nameof(this.Progress));
            }
        }

        public int Maximum => 100;

        public bool IsEnabled
        {
            get => this.isEnabled;

            set
            {
                this.isEnabled = value;
                this.OnPropertyChanged(nameof(this.IsEnabled));
            }
        }

        public ICommand CloseCommand { get; set; }

        public string Text
        {
            get => this.text;

            set
            {
                this.text = value;
                this.OnPropertyChanged(nameof(this.Text));
            }
        }
    }
}
