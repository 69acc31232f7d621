/*
 * Backs a dialog that removes every listed incorrect mapping for one output word and can speak
 * that word aloud. The constructor requires a non-null word, a non-empty mapping list and a
 * remover, then wires RemoveCommand and PlayCorrectWordCommand. Removing hands both values to
 * IRemoveCorrections and then closes the dialog. Playing checks the pronunciation provider first
 * and disables its own command until the attempt finishes.
 */
using AutoCorrect.Core.Providers;
using AutoCorrect.Core.Services;
using MVVM;
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace AutoCorrect.UI.ViewModels.RemoveCorrection
{
    public class RemoveCorrectionViewModel : DialogViewModel
    {
        private string outputWord;
        public string OutputWord
        {
            get
            {
                return this.outputWord;
            }
            set
            {
                this.outputWord = value;
                this.OnPropertyChanged("OutputWord");
            }
        }

        private List<string> incorrectMappings;
        public List<string> IncorrectMappings
        {
            get
            {
                return this.incorrectMappings;
            }

            set
            {
                this.incorrectMappings = value;
                this.OnPropertyChanged("IncorrectMappings");
            }
        }

        private readonly IRemoveCorrections removeCorrection;

        private readonly DelegateCommand removeCommand;

        public ICommand RemoveCommand
        {
            get
            {
                return this.removeCommand;
            }
        }


        private readonly DelegateCommand playCommand;
        private readonly IPronunciationProvider pronunciationProvider;
        public ICommand PlayCorrectWordCommand
        {
            get
            {
                return playCommand;
            }
        }

        public RemoveCorrectionViewModel(string outputWord, List<string> incorrectMappings, IRemoveCorrections removeCorrection, IPronunciationProvider pronuncaiationProvider)
        {
            if (outputWord == null) { throw new ArgumentNullException(nameof(outputWord)); }
            if (incorrectMappings == null) { throw new ArgumentNullException(nameof(incorrectMappings)); }
            if (removeCorrection == null) { throw new ArgumentNullException(nameof(removeCorrection)); }
            // An empty list throws ArgumentException, with the parameter name passed as the
            // message and not as ParamName.
            if (incorrectMappings.Count <= 0) { throw new ArgumentException(nameof(incorrectMappings)); }

            this.OutputWord = outputWord;
            this.IncorrectMappings = incorrectMappings;
            this.removeCorrection = removeCorrection;
            this.pronunciationProvider = pronuncaiationProvider;
            this.removeCommand = new DelegateCommand(this.RemoveCorrection);
            this.playCommand = new DelegateCommand(PlayCorrectWord);
        }


        /// <summary>
        /// Runs as async void from the command, so exceptions cannot reach the caller. Disabling
        /// the command first stops a second click from starting overlapping playback while the
        /// first is still awaited.
        /// </summary>
        private async void PlayCorrectWord(object obj)
        {
            playCommand.SetCanExecute(false);
            try
            {
                if (pronunciationProvider.HasPronunciation(outputWord))
                {
                    // The pronunciation is disposed after Play completes, or when loading or
                    // playing throws.
                    using (var pronunciation = await pronunciationProvider.GetPronciation(outputWord))
                    {
                        await pronunciation.Play();
                    }
                }
            }
            catch (Exception)
            {
                // Pronunciation is optional; a failed load or playback is ignored.
            }
            finally
            {
                // Re-enabled whether or not loading or playback succeeded.
                playCommand.SetCanExecute(true);
            }
        }

        private void RemoveCorrection(object obj)
        {
            // Passes the whole mapping list at once, then calls Close only after removal returns,
            // so an exception from the remover skips Close.
            this.removeCorrection.RemoveCorrection(this.outputWord, this.incorrectMappings);
            
            this.Close();
        }
    }
}
