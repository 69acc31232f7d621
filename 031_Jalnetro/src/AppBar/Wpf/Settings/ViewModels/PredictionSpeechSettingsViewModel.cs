/*
 * Binds three prediction speech and click options to the injected prediction settings, reading and
 * writing them directly and raising a change notification only when a value differs. The
 * view-model property names differ from the settings names, so each setter raises its own name
 * rather than the settings member's.
 */
using Prism.Mvvm;

using istr = Jalnetro.ReadAndWrite.RW8;

namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
    public class PredictionSpeechSettingsViewModel : BindableBase
    {
        private istr.IPredictionSettings predictionSettings;

        public PredictionSpeechSettingsViewModel(istr.IPredictionSettings predictionSettings)
        {
            this.predictionSettings = predictionSettings;
        }

        public bool SpeakOnHover
        {
            // SpeakOnHover maps to SpeakPredictionOnMouseHover.
            get { return predictionSettings.SpeakPredictionOnMouseHover; }
            set
            {
                if (predictionSettings.SpeakPredictionOnMouseHover != value)
                {
                    predictionSettings.SpeakPredictionOnMouseHover = value;
                    OnPropertyChanged("SpeakOnHover");
                }
            }
        }       

        public bool SpeakWordWhenClicked
        {
            // Speaking and inserting on click are separate flags, so both can be on at once.
            get { return predictionSettings.SpeakOnWordClick; }
            set
            {
                if (predictionSettings.SpeakOnWordClick != value)
                {
                    predictionSettings.SpeakOnWordClick = value;
                    OnPropertyChanged("SpeakWordWhenClicked");
                }
            }
        }

        public bool InsertWordWhenClicked
        {
            get { return predictionSettings.InsertOnWordClick; }
            set
            {
                if (predictionSettings.InsertOnWordClick != value)
                {
                    predictionSettings.InsertOnWordClick = value;
                    OnPropertyChanged("InsertWordWhenClicked");
                }
            }
        }
    }
}
