/*
 * Backs the pronunciation list page: it exposes the pronunciation items held by the injected
 * settings, tracks the selected item, and owns one PronunciationViewModel editor created with a
 * reference back to this view model. Deletion removes the selected item from the settings' own
 * collection. The delete-confirmation dialog and the speak command are built anew on each read.
 */
using System.Windows.Input;
using Jalnetro.ReadAndWrite.UI;
using Jalnetro.ReadAndWrite.UI.Commands;
using System.Collections.ObjectModel;
using Jalnetro.ReadAndWrite.RW8;
using CommonControls;

namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
    public class PronunciationsSettingsViewModel : ObservableObject
    {
        private PronunciationItem selectedPronunciation;
        private IPronunciationSettings pronunciationSettings;
        private PronunciationViewModel pronunciationEditor;

        public PronunciationsSettingsViewModel(IPronunciationSettings pronunciationSettings, ISayLikeSettings sayLikeSettings, IResources resources)
        {
            this.pronunciationSettings = pronunciationSettings;
            // Created once with a reference to this view model; PronunciationEditor returns this
            // same instance.
            pronunciationEditor = new PronunciationViewModel(this, pronunciationSettings, sayLikeSettings, resources);
        }

        public ObservableCollection<PronunciationItem> Pronunciations
        {
            get { return pronunciationSettings.PronunciationItems; }
        }

        public PronunciationItem SelectedPronunciation
        {
            get { return selectedPronunciation; }
            set
            {
                if (selectedPronunciation != value)
                {
                    selectedPronunciation = value;
                    RaisePropertyChangedEvent("SelectedPronunciation");
                    // PronunciationItemIsSelected is derived from the selection, so it is notified
                    // along with it.
                    RaisePropertyChangedEvent("PronunciationItemIsSelected");
                }    
            }
        }

        public bool PronunciationItemIsSelected
        {
            get { return (SelectedPronunciation != null); }
        }

        public PronunciationViewModel PronunciationEditor
        {
            get
            {
                return pronunciationEditor;
            }
        }

        public BasicDialogViewModel ConfirmPronunciationDelete
        {
            get
            {
                // Builds a new dialog view model with the localized delete message on every read.
                return new BasicDialogViewModel()
                {
                    Text = CommonControls.Resources.Instance.GetLocalizedValue("SettingsPronunciationDeleteMessage")
                };
            }
        }

        public void DeletePronunciation()
        {
            if (SelectedPronunciation != null)
            {
                // Does nothing when nothing is selected; the removal goes to the settings'
                // collection, the same one bound as Pronunciations.
                Pronunciations.Remove(SelectedPronunciation);
            }
        }

        public ICommand SpeakText
        {
            get
            {
                // Each read returns a new SpeakTextCommand instance.
                return new SpeakTextCommand();
            }
        }
    }
}
