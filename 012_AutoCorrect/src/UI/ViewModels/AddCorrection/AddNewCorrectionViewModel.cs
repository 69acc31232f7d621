/*
 * Backs a dialog that maps a misspelled word to a correction, optionally seeded from text selected
 * in another window. Setting IncorrectWord lowercases it, starts LoadPossibleCorrections to fetch
 * suggestions and any saved correction, and runs Validate. Setting CorrectWord, whether directly,
 * through SelectedCorrection or from the loader, clears the dictionary senses and then refills
 * them in the background through InitialiseSenses and InitialiseSenseData. The async loaders
 * capture the word they started with and compare it again after their awaits before publishing
 * what they fetched. Add saves the pair, closes, and writes the correction back into the source
 * text; Cancel brings the source window forward when its handle is known.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using AutoCorrect.Core;
using AutoCorrect.Core.Definitions;
using AutoCorrect.Core.Extensions;
using AutoCorrect.Core.Filters;
using AutoCorrect.Core.Formatting;
using AutoCorrect.Core.IntelligentWordCorrection;
using AutoCorrect.Core.Logging;
using AutoCorrect.Core.Providers;
using AutoCorrect.Core.Services;
using AutoCorrect.Core.WordSenses;
using AutoCorrect.Resources;
using AutoCorrect.Utils;
using AutoCorrect.Windows.Interop;
using Castle.Core.Internal;
using MVVM;


namespace AutoCorrect.UI.ViewModels.AddCorrection
{
    public class AddNewCorrectionViewModel : DialogViewModel
    {
        private readonly IDefineCorrection defineCorrection;
        private readonly IProvideWordDefinitions definitions;
        private readonly ICorrectableWordFilter correctableWordFilter;
        private readonly IPronunciationProvider pronunciationProvider;
        /// <summary>
        /// Source of the text the dialog was opened for; it stays null when built through the
        /// constructor that takes no selection, which is why the later uses check for null.
        /// </summary>
        private readonly ISelectedText selectedText;
        private readonly IDictionaryProvider dictionaryProvider;
        
        private string incorrectWord;
        /// <summary>
        /// Shown suggestions; starts as the shared NoSuggestions list, and this class always
        /// assigns a new list rather than adding to it, so the shared instance stays empty.
        /// </summary>
        private List<PossibleCorrection> possibleCorrections;
        /// <summary>
        /// The same instance strips the selected text in the constructor and restores the
        /// correction in AddOrReplaceCorrection, so whatever RemoveAndRemember records is still
        /// available when Restore runs.
        /// </summary>
        private readonly IRemoveAndRestoreFormatting capitalisationFormatter;
        
        private readonly DelegateCommand addCommand;
        private readonly DelegateCommand cancelReturnCommand;
        private readonly DelegateCommand playCorrectWord;
        private readonly DelegateCommand playDefinitionWord;
        private readonly DelegateCommand playExampleWord;
        private readonly DelegateCommand showDictionaryCommand;
        private readonly DelegateCommand nextSenseCommand;
        private readonly DelegateCommand previousSenseCommand;

        private bool isPlaceholderTextActive;
        private List<WordSense> wordSenses;
        private string dictionaryWord;
        private Visibility dictionaryPaneVisibility;
        private string correctWord;
        private bool isInCorrectWordValid;
        private bool isIncorrectWordSpeltCorrectly;
        private PossibleCorrection selectedCorrection;
        private FormatStringCommand incorrectWordError;
        private string bestDefinition;
        private WordSense currentWordSense;
        private Visibility dictionaryVisibility;
        /// <summary>
        /// Index into WordSenses of the sense on display; NextSense and PreviousSense only move it
        /// within 0..Count-1, and SelectedCorrection resets it to 0.
        /// </summary>
        private int currentSenseNo;

        private CancellationTokenSource spellCheckCancellationTokenSource = new CancellationTokenSource();
        /// <summary>
        /// LoadPossibleCorrections passes this a delegate taking a CancellationToken and treats an
        /// OperationCanceledException from it as a silent stop.
        /// </summary>
        private Latest<ISuggestedCorrections> latestCorrections = new Latest<ISuggestedCorrections>();
        private Latest<string> latestCorrectWordDefinition = new Latest<string>();

        private static readonly List<PossibleCorrection> NoSuggestions = new List<PossibleCorrection>();
        
        public bool IsPlaceholderTextActive
        {
            get { return isPlaceholderTextActive; }
            set { 
                isPlaceholderTextActive = value;
                this.OnPropertyChanged(nameof(IsPlaceholderTextActive));
            }
        }

        /// <summary>
        /// Supplies a default CorrectableWordFilter and delegates to the main constructor.
        /// </summary>
        public AddNewCorrectionViewModel(IDefineCorrection defineCorrection, IProvideWordDefinitions definitions,
            ISelectedText selectedText, IPronunciationProvider pronunciationProvider,
            IDictionaryProvider dictionaryProvider)
            : this(defineCorrection, definitions, new CorrectableWordFilter(), pronunciationProvider, selectedText,
                dictionaryProvider)
        {
        }
        
        public AddNewCorrectionViewModel(IDefineCorrection defineCorrection, IProvideWordDefinitions definitions,
            ICorrectableWordFilter correctableWordFilter, IPronunciationProvider pronunciationProvider, ISelectedText selectedText,
            IDictionaryProvider dictionaryProvider)
        {
            if (defineCorrection == null)
            {
                throw new ArgumentNullException(nameof(defineCorrection));
            }
            if (definitions == null)
            {
                throw new ArgumentNullException(nameof(definitions));
            }
            if (selectedText == null)
            {
                throw new ArgumentNullException(nameof(selectedText));
            }
            if (dictionaryProvider == null)
            {
                throw new ArgumentNullException(nameof(dictionaryProvider));
            }
            this.defineCorrection = defineCorrection;
            this.definitions = definitions;
            this.correctableWordFilter = correctableWordFilter;
            this.pronunciationProvider = pronunciationProvider;
            this.correctWord = string.Empty;
            IsPlaceholderTextActive = false;
            
            this.possibleCorrections = NoSuggestions;
            
            // The commands are created before IncorrectWord is assigned below, because that setter
            // runs Validate, which calls addCommand.SetCanExecute.
            this.addCommand = new DelegateCommand(AddOrReplaceCorrection);
            this.cancelReturnCommand = new DelegateCommand(CancelAndReturn);
            this.playCorrectWord = new DelegateCommand(PlayCorrectWord);
            this.playDefinitionWord = new DelegateCommand(PlayDefinition);
            this.playExampleWord = new DelegateCommand(PlayExample);
            this.showDictionaryCommand = new DelegateCommand(ShowDictionary);
            this.nextSenseCommand = new DelegateCommand(NextSense);
            this.previousSenseCommand = new DelegateCommand(PreviousSense);
            
            
            
            this.selectedText = selectedText;
            // dictionaryProvider is also assigned before IncorrectWord, because the loader that
            // setter starts may set CorrectWord, whose setter starts InitialiseSenses against this
            // provider.
            this.dictionaryProvider = dictionaryProvider;
            
            // The placeholder is shown only when there is neither non-blank selected text nor a
            // source window handle; blank text with a nonzero handle leaves it off.
            if (string.IsNullOrWhiteSpace(this.selectedText.OriginalText) &&
                selectedText.GetTextOrigin() == IntPtr.Zero)
            {
                IsPlaceholderTextActive = true;
            }
            
            // Two whitespace and full-stop layers are stacked around the capitalisation formatter,
            // each constructed around the next.
            capitalisationFormatter = new WhiteSpaceFormatter(
                new FullStopFormatter(
                    new WhiteSpaceFormatter(
                        new FullStopFormatter(
                            new CapitalisationFormatter()))));
            
            //This is the incorrect word variable
            this.IncorrectWord = capitalisationFormatter.RemoveAndRemember(selectedText.OriginalText);
            // The dictionary button and pane start hidden; the button appears only once a lookup
            // finds at least one sense, and the pane is then toggled by ShowDictionary.
            this.DictionaryVisibility = Visibility.Collapsed;
            this.DictionaryPaneVisibility = Visibility.Collapsed;
            this.WordSenses = new List<WordSense>();
        }
        
        /// <summary>
        /// Variant with no selection source: selectedText stays null and IncorrectWord is not
        /// assigned here, so suggestion loading and validation first run when the bound
        /// IncorrectWord is set, and the placeholder starts active.
        /// </summary>
        public AddNewCorrectionViewModel(IDefineCorrection defineCorrection, IProvideWordDefinitions definitions,
            ICorrectableWordFilter correctableWordFilter, IPronunciationProvider pronunciationProvider, 
            IDictionaryProvider dictionaryProvider)
        {
            if (defineCorrection == null)
            {
                throw new ArgumentNullException(nameof(defineCorrection));
            }
            if (definitions == null)
            {
                throw new ArgumentNullException(nameof(definitions));
            }
            if (dictionaryProvider == null)
            {
                throw new ArgumentNullException(nameof(dictionaryProvider));
            }
            this.defineCorrection = defineCorrection;
            this.definitions = definitions;
            this.correctableWordFilter = correctableWordFilter;
            this.pronunciationProvider = pronunciationProvider;
            this.correctWord = string.Empty;
            IsPlaceholderTextActive = false;
            
            this.possibleCorrections = NoSuggestions;
            this.addCommand = new DelegateCommand(AddOrReplaceCorrection);
            this.cancelReturnCommand = new DelegateCommand(CancelAndReturn);
            this.playCorrectWord = new DelegateCommand(PlayCorrectWord);
            this.playDefinitionWord = new DelegateCommand(PlayDefinition);
            this.playExampleWord = new DelegateCommand(PlayExample);
            this.showDictionaryCommand = new DelegateCommand(ShowDictionary);
            this.nextSenseCommand = new DelegateCommand(NextSense);
            this.previousSenseCommand = new DelegateCommand(PreviousSense);
            
            
            this.dictionaryProvider = dictionaryProvider;
            IsPlaceholderTextActive = true;
            capitalisationFormatter = new WhiteSpaceFormatter(
                new FullStopFormatter(
                    new WhiteSpaceFormatter(
                        new FullStopFormatter(
                            new CapitalisationFormatter()))));
            
            this.DictionaryVisibility = Visibility.Collapsed;
            this.DictionaryPaneVisibility = Visibility.Collapsed;
            this.WordSenses = new List<WordSense>();
        }


        /// <summary>
        /// Advances one sense unless already at the last; with 3 senses, index 0 becomes 1 while
        /// index 2 stays put. It writes the backing fields and raises CurrentWordSense itself,
        /// since CurrentSenseNo has no setter.
        /// </summary>
        private void NextSense(object obj)
        {
            if(CurrentSenseNo >= WordSenses.Count - 1) 
                return;

            if (CurrentSenseNo < 0)
                currentSenseNo = 0;

            currentSenseNo++;
            currentWordSense = WordSenses.ElementAt(CurrentSenseNo);
            this.OnPropertyChanged(nameof(CurrentWordSense));
        }

        /// <summary>
        /// Steps back one sense unless at the first. An index past the end is first pulled to Count
        /// so the decrement lands on the last sense; with Count 3 and index 5 it becomes 3, then 2.
        /// </summary>
        private void PreviousSense(object obj)
        {
            if (CurrentSenseNo <= 0)
                return;
            if (CurrentSenseNo > wordSenses.Count - 1)
                currentSenseNo = wordSenses.Count;
            
            currentSenseNo--;
            currentWordSense = WordSenses.ElementAt(CurrentSenseNo);
            this.OnPropertyChanged(nameof(CurrentWordSense));

        }

        private void ShowDictionary(object obj)
        {
            // Any value other than Collapsed, including Hidden, becomes Collapsed.
            DictionaryPaneVisibility = Visibility.Collapsed == DictionaryPaneVisibility ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Enriches the senses InitialiseSenses loaded: examples first, then similar words from the
        /// sense table, then from the similar table, each call receiving the list the previous call
        /// returned. It does nothing when no senses are loaded. CorrectWord is captured first so
        /// the final comparison can tell whether the user moved on during the awaits.
        /// </summary>
        private async Task InitialiseSenseData()
        {
            if (!WordSenses.Any())
                return;
            var word = CorrectWord;
            var senses = await dictionaryProvider.GetExamplesForWordSenses(WordSenses, word);
            senses = await dictionaryProvider.GetSimilarWordsForWordSensesFromWordSenseTable(senses, word);
            // Empty senses are removed from the result of the similar-table call. The list is
            // stored only if the correct word has not changed meanwhile.
            senses = StripEmptyWordSenses(await dictionaryProvider.GetSimilarWordsForWordSensesFromSimilarTable(senses, word));
            if (word == CorrectWord)
                WordSenses = senses;

        }

        /// <summary>
        /// Builds a filtered copy instead of removing while iterating, since removing from a list
        /// that foreach is enumerating throws InvalidOperationException. A sense is dropped only
        /// when definition and example are both blank and it has no similar words; a sense with
        /// just one similar word is kept. An empty input is returned as the same instance.
        /// </summary>
        private List<WordSense> StripEmptyWordSenses(List<WordSense> wordSenses)
        {
            if (wordSenses.Count <= 0)
                return wordSenses;
            
            var copyOfWordSenses = new List<WordSense>(wordSenses);
            foreach (var wordSense in wordSenses)
            {
                if (string.IsNullOrWhiteSpace(wordSense.Definition) && string.IsNullOrWhiteSpace(wordSense.ExampleUsage)
                    && wordSense.SimilarWords.Count <= 0)
                    copyOfWordSenses.Remove(wordSense);
            }

            return copyOfWordSenses;
        }

        public int CurrentSenseNo => currentSenseNo;

        public List<WordSense> WordSenses
        {
            get => wordSenses;
            set
            {
                wordSenses = value;
                this.OnPropertyChanged(nameof(WordSenses));
            }
        }
        public WordSense CurrentWordSense
        {
            get { return currentWordSense; }
            set { 
                this.OnPropertyChanged(nameof(CurrentWordSense));
                currentWordSense = value;
            }
        }
        public string DictionaryWord
        {
            get { return dictionaryWord; }
            set { 
                dictionaryWord = value;
                this.OnPropertyChanged(nameof(DictionaryWord));
            }
        }

        /// <summary>
        /// Disables its own command while running so repeated presses cannot overlap playback, and
        /// re-enables it after the try/catch so the command returns whether playback succeeded, was
        /// skipped or threw. Because the method is async void, no caller could catch an escaping
        /// exception, so the catch keeps failures inside.
        /// </summary>
        private async void PlayCorrectWord(object obj)
        {
            playCorrectWord.SetCanExecute(false);
            LogProvider.LogGa4Event(EventName.CorrectWordPlayed, EventCategory.Feature, EventFeature.Speech, null);
            try
            {
                // The availability check reads the backing field and the fetch reads the property;
                // both return the same value.
                if (pronunciationProvider.HasPronunciation(correctWord))
                {
                    // The pronunciation is disposed as soon as Play completes.
                    using (var pronunciation =
                           await this.pronunciationProvider.GetPronciation(CorrectWord))
                    {
                        await pronunciation.Play();
                    }
                }
            }
            catch (Exception)
            {
                //ignore any error, as this stuff is optional.
            }
            playCorrectWord.SetCanExecute(true);
        }

        /// <summary>
        /// Disables both the definition and the example commands so only one of the two can speak
        /// at a time, and returns before disabling anything when the current sense has no
        /// definition. The analytics event is logged only when a pronunciation exists, unlike
        /// PlayCorrectWord, which logs every press.
        /// </summary>
        private async void PlayDefinition(object obj)
        {
            if (string.IsNullOrWhiteSpace(CurrentWordSense.Definition))
                return;
            
            playDefinitionWord.SetCanExecute(false);
            playExampleWord.SetCanExecute(false);
            try
            {
                if (pronunciationProvider.HasPronunciation(CurrentWordSense.Definition))
                {
                    LogProvider.LogGa4Event(EventName.WordDefinitionPlayed, EventCategory.Feature, EventFeature.Speech, null);
          
                    using (var pronunciation =
                           await this.pronunciationProvider.GetPronciation(CurrentWordSense.Definition))
                    {
                        await pronunciation.Play();
                    }
                }
            }
            catch (Exception)
            {
                //ignore any error, as this stuff is optional.
            }
            playDefinitionWord.SetCanExecute(true);
            playExampleWord.SetCanExecute(true);
        }
        
        /// <summary>
        /// Mirrors PlayDefinition for the example sentence, with the same paired disabling, but
        /// writes a verbose log entry containing the example text instead of an analytics event.
        /// </summary>
        private async void PlayExample(object obj)
        {

            if (string.IsNullOrWhiteSpace(CurrentWordSense.ExampleUsage))
                return;
            
            
            playExampleWord.SetCanExecute(false);
            playDefinitionWord.SetCanExecute(false);
            try
            {
                if (pronunciationProvider.HasPronunciation(currentWordSense.ExampleUsage))
                {
                    LogProvider.Log(LogLevel.Verbose,"Playing Word Example - " + currentWordSense.ExampleUsage,"Dictionary","Pronunciation","PlayExample");
                    using (var pronunciation =
                           await this.pronunciationProvider.GetPronciation(currentWordSense.ExampleUsage))
                    {
                        await pronunciation.Play();
                    }
                }
            }
            catch (Exception)
            {
                //ignore any error, as this stuff is optional.
            }
            playExampleWord.SetCanExecute(true);
            playDefinitionWord.SetCanExecute(true);
        }

        //Used for the buttons that dynamically populate based on the intelligent word corrections
        public PossibleCorrection SelectedCorrection
        {
            get { return this.selectedCorrection; }
            // Pushes the selection's Correction into CorrectWord (null when the selection is
            // cleared) and then calls OnSelected, so any change OnSelected makes comes after the
            // CorrectWord update. The dictionary button is then hidden, but the background work
            // started by the CorrectWord setter can show it again once senses for the new word
            // arrive.
            set
            {
                this.selectedCorrection = value;
                this.CorrectWord = this.selectedCorrection?.Correction;
                this.selectedCorrection?.OnSelected();
                currentSenseNo = 0;
                DictionaryVisibility = Visibility.Collapsed;
            }
        }
        
        /// <summary>
        /// Saves the pair before closing, then replaces the source text with CorrectWord after
        /// Restore has reapplied whatever RemoveAndRemember recorded from the original selection.
        /// When there is no selectedText, the replacement is skipped.
        /// </summary>
        private void AddOrReplaceCorrection(object obj)
        {
            this.defineCorrection.AddOrReplaceCorrection(this.IncorrectWord, this.CorrectWord);
            
            AutoCorrect.Core.Logging.LogProvider.Log(LogLevel.Verbose, "[Add New Correction] - Closing Add New Correction Window","","" ,"AddOrReplaceCorrection");
            this.Close();
            AutoCorrect.Core.Logging.LogProvider.Log(LogLevel.Verbose, "[Add New Correction] - Selected Text - Replace","","" ,"AddOrReplaceCorrection");
            this.selectedText?.Replace(this.capitalisationFormatter.Restore(this.CorrectWord));
        }

        /// <summary>
        /// When the dialog came from another window, GetTextOrigin returns that window's handle and
        /// the Win32 SetForegroundWindow call tries to bring it forward before the dialog closes;
        /// with a zero handle or no selectedText, it just closes.
        /// </summary>
        private void CancelAndReturn(object obj)
        {
            AutoCorrect.Core.Logging.LogProvider.Log(LogLevel.Verbose, "AddNewCorrectionViewModel - Cancel And Return","","", "CancelAndReturn");
            if (selectedText != null)
            {
                var isb = selectedText.GetTextOrigin();
                if (isb != IntPtr.Zero)
                {
                    AutoCorrect.Core.Logging.LogProvider.Log(LogLevel.Verbose, $"AddNewCorrectionViewModel TextOrigin stored! - textOrigin: {isb}","","", "CancelAndReturn");
                    var result = User32.SetForegroundWindow(isb);
                    AutoCorrect.Core.Logging.LogProvider.Log(LogLevel.Verbose, $"SetForegroundWindow value set - {result}","","", "CancelAndReturn");
                }
            }

            this.Close();
        }

        public ICommand PlayCorrectWordCommand => playCorrectWord;
        public ICommand PlayDefinitionCommand => playDefinitionWord;
        public ICommand PlayExampleCommand => playExampleWord;
        public ICommand AddCommand => addCommand;
        public ICommand CancelReturnCommand => cancelReturnCommand;
        public ICommand ShowDictionaryCommand => showDictionaryCommand;
        public ICommand NextSenseCommand => nextSenseCommand;
        public ICommand PreviousSenseCommand => previousSenseCommand;
        /// <summary>
        /// Holds the task from the latest IncorrectWord assignment, so callers can await the
        /// suggestion load for the current word.
        /// </summary>
        public Task LoadingPossibleCorrections { get; private set; }

        public Visibility DictionaryVisibility
        {
            get { return dictionaryVisibility;}
            private set
            {
                dictionaryVisibility = value;
                OnPropertyChanged(nameof(DictionaryVisibility));
            }
        }
        
        public Visibility DictionaryPaneVisibility
        {
            get { return dictionaryPaneVisibility; }
            set { 
                dictionaryPaneVisibility = value; 
                OnPropertyChanged(nameof(DictionaryPaneVisibility));
            }
        }
        
        public string IncorrectWord
        {
            get { return this.incorrectWord; }
            // Stores the lowercase form, so "Teh" becomes "teh" and every later comparison and
            // lookup uses lowercase. A non-blank value turns the placeholder off, but a blank one
            // does not turn it back on. The loader starts before Validate, so Validate may still
            // see the earlier suggestions; the loader's own PossibleCorrections assignment
            // validates again.
            set
            {
                if (!string.IsNullOrWhiteSpace(value))
                {
                    IsPlaceholderTextActive = false;
                }
                this.incorrectWord = value.ToLower();
                this.LoadingPossibleCorrections = this.LoadPossibleCorrections(this.incorrectWord);
                this.Validate();
                this.OnPropertyChanged(nameof(this.IncorrectWord));
            }
        }
        public string CorrectWord
        {
            get { return this.correctWord; }
            // The order matters: validation sees the new value, old senses and the best definition
            // are cleared before any lookup, and a blank value collapses the dictionary and stops.
            // Otherwise the continuation after InitialiseSenses goes on to InitialiseSenseData and
            // shows the button only while CorrectWord still equals the captured word.
            set
            {
                this.correctWord = value;
                OnPropertyChanged(nameof(this.CorrectWord));
                this.Validate();
                EmptyWordProperties();
                if (string.IsNullOrWhiteSpace(value))
                {
                    SetDictionaryButtonAndPaneToCollapsed();
                    return;
                }
                
                
                var word = value;
                this.InitialiseSenses().ContinueWith(async _ => {
                    if (word != this.CorrectWord)
                        return;
                        
                    // Awaiting the empty continuation completes even when InitialiseSenseData
                    // faults, so a failed enrichment does not skip the check below and its
                    // exception is not rethrown here.
                    await this.InitialiseSenseData().ContinueWith(task => {});
                    if (word == this.CorrectWord)
                        this.SetDictionaryButtonToVisible();
                });
                
                this.OnPropertyChanged(nameof(this.WordSenses));
            }
        }

        private void EmptyWordProperties()
        {
            this.BestDefinition = string.Empty;
            this.WordSenses = new List<WordSense>();
        }
        
        private bool CheckCorrectWord(string definition)
        {
            if (!string.IsNullOrEmpty(definition) || correctableWordFilter.IsCorrectable(this.correctWord))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// An empty word gets no error, and the length checks come before the correctable check:
        /// "ab" is too short, a 51-character word is too long, and "teh" falls through to the
        /// filter. Add is enabled only for a non-empty correction with no error and words that
        /// differ, so "teh"→"the" enables it and "the"→"the" does not.
        /// </summary>
        private void Validate()
        {
            IsInCorrectWordValid = this.correctableWordFilter.IsCorrectable(this.incorrectWord);
            this.IncorrectWordError = null;
            if (!this.incorrectWord.IsNullOrEmpty())
            {
                if (this.incorrectWord.Length < 3)
                {
                    IncorrectWordError = ResourceFormatStringCommands.ErrorIncorrectWordTooShort();
                }
                else if (this.incorrectWord.Length > 50)
                {
                    IncorrectWordError = ResourceFormatStringCommands.ErrorIncorrectWordTooLong();
                }
                else if (!this.isInCorrectWordValid)
                {
                    this.IncorrectWordError = ResourceFormatStringCommands.ErrorInvalidIncorrectWord();
                }
            }
            this.addCommand.SetCanExecute(!this.correctWord.IsNullOrEmpty() && this.IncorrectWordError == null && this.incorrectWord != this.correctWord);

            // The incorrect word counts as spelt correctly when it appears among the suggestions,
            // compared in lowercase; suggestions "The" and "Then" with "the" give true. With no
            // suggestion list at all, the result defaults to true.
            this.IsIncorrectWordSpeltCorrectly = this.PossibleCorrections?.Select(w => w.Correction.ToLower()).Contains(this.incorrectWord?.ToLower()) ?? true;
        }
        
        public List<PossibleCorrection> PossibleCorrections
        {
            get { return this.possibleCorrections; }
            set
            {
                // Every new suggestion list triggers revalidation, so the spelt-correctly flag
                // follows the list shown.
                this.possibleCorrections = value;
                this.OnPropertyChanged(nameof(this.PossibleCorrections));
                this.Validate();
            }
        }
        public bool IsInCorrectWordValid
        {
            get { return this.isInCorrectWordValid; }
            internal set
            {
                this.isInCorrectWordValid = value;
                this.OnPropertyChanged(nameof(this.IsInCorrectWordValid));
            }
        }
        public FormatStringCommand IncorrectWordError
        {
            get { return this.incorrectWordError; }
            set
            {
                this.incorrectWordError = value;
                OnPropertyChanged(nameof(IncorrectWordError));
            }
        }
        public bool IsIncorrectWordSpeltCorrectly
        {
            get { return this.isIncorrectWordSpeltCorrectly; }
            private set
            {
                this.isIncorrectWordSpeltCorrectly = value;
                this.OnPropertyChanged(nameof(this.IsIncorrectWordSpeltCorrectly));
            }
        }
        public string BestDefinition
        {
            get { return this.bestDefinition; }
            private set
            {
                this.bestDefinition = value;
                this.OnPropertyChanged(nameof(this.BestDefinition));
            }
        }

        /// <summary>
        /// A word the filter rejects clears the correction, the suggestions and the best definition
        /// with no lookup at all. Otherwise suggestions come through latestCorrections, and a
        /// cancelled fetch ends the method silently through the catch below.
        /// </summary>
        private async Task LoadPossibleCorrections(string correctionsFor)
        {
            if (!this.correctableWordFilter.IsCorrectable(correctionsFor))
            {
                this.CorrectWord = string.Empty;
                this.PossibleCorrections = NoSuggestions;
                this.BestDefinition = string.Empty;
                return;
            }
            try
            {
                ISuggestedCorrections suggestedCorrections = await this.latestCorrections.Update((CancellationToken ct) => this.defineCorrection.GetPossibleCorrections(correctionsFor, ct));

                // Each suggested word becomes one entry. When the result also has More words, a
                // trailing ManyCorrections entry is added whose action swaps in the full list, the
                // first words followed by More, and makes its first word the correction; 3 words
                // plus 5 more give 8 entries.
                var initialSuggestions = suggestedCorrections.Select(cw => new PossibleCorrection(cw.Word)).ToList();
                if (!suggestedCorrections.More.IsNullOrEmpty())
                {
                    initialSuggestions.Add(new ManyCorrections(() =>
                    {
                        this.PossibleCorrections = suggestedCorrections
                            .Concat(suggestedCorrections.More)
                            .Select(cw => new PossibleCorrection(cw.Word)).ToList();
                        this.CorrectWord = this.PossibleCorrections[0].Correction;
                    }));
                }
                
                if (correctionsFor == this.IncorrectWord) // check the original sent correction is the same as the text now, if it is not, abort mission!
                {
                    // The comparison is repeated after this await because IncorrectWord can change
                    // while the saved correction is fetched.
                    var currentCorrection = await this.defineCorrection.GetCurrentCorrection(correctionsFor);
                    if (correctionsFor != this.IncorrectWord)
                        return;

                    this.PossibleCorrections = initialSuggestions;
                    // A saved correction takes precedence; without one, the first suggestion
                    // becomes the correct word.
                    if (currentCorrection.IsNullOrEmpty())
                    {
                        // With no suggestions and no saved correction, the correct word is
                        // cleared.
                        this.CorrectWord = this.PossibleCorrections.FirstOrDefault()?.Correction ?? string.Empty;
                    }
                    else
                    {
                        this.CorrectWord = currentCorrection;
                    }
                }
                else
                {
                    // IncorrectWord changed during the suggestion fetch, so the fetched
                    // suggestions are not shown and both the correction and the list are cleared.
                    this.CorrectWord = string.Empty;
                    this.PossibleCorrections = new List<PossibleCorrection>();
                }
            }
            catch (OperationCanceledException)
            {}
        }

        /// <summary>
        /// Loads sense identifiers for the current CorrectWord, then their definitions, and stops
        /// after either await if CorrectWord has changed. When senses are found, the first one
        /// becomes current and supplies BestDefinition, and the button is shown; when none are
        /// found, button and pane collapse. Any exception is written to the console and not
        /// rethrown.
        /// </summary>
        private async Task InitialiseSenses()
        {
            try
            {
                // DictionaryWord is set before the lookup, so it shows the requested word even if
                // the lookup is abandoned later.
                DictionaryWord = CorrectWord;
                var word = CorrectWord;
                
                List<WordSense> senseIdDetails = await dictionaryProvider.GetWordTypeSenseNumberAndIdForWord(word);
                if (word != CorrectWord)
                    return;
                if (senseIdDetails.Count > 0)
                {
                    List<WordSense> sensesWithWordDetails =
                        await dictionaryProvider.GetDefinitionsForWordSenses(senseIdDetails, word);
                    if (word != CorrectWord)
                        return;
                    WordSenses = sensesWithWordDetails;
                    CurrentWordSense = WordSenses.FirstOrDefault();
                    BestDefinition = CurrentWordSense?.Definition;
                    SetDictionaryButtonToVisible();
                }
                else
                {
                    SetDictionaryButtonAndPaneToCollapsed();
                }

                this.OnPropertyChanged(nameof(CurrentWordSense));
            }
            catch (Exception e)
            {
                Console.WriteLine("ERROR" + e.Message);
            }
        }

        /// <summary>
        /// Refuses to show the button for an empty sense list and collapses button and pane
        /// instead; this matters after StripEmptyWordSenses, which can leave no senses.
        /// </summary>
        private void SetDictionaryButtonToVisible()
        {
            if (WordSenses.Count < 1)
            {
                SetDictionaryButtonAndPaneToCollapsed();
                return;
            }
            
            DictionaryVisibility = Visibility.Visible;
        }

        /// <summary>
        /// The pane is collapsed along with the button, so an open pane is not left showing without
        /// its button.
        /// </summary>
        private void SetDictionaryButtonAndPaneToCollapsed()
        {
            DictionaryPaneVisibility = Visibility.Collapsed;
            DictionaryVisibility = Visibility.Collapsed;
        }
    }
}
