/*
 * Exposes two prediction-learning switches, learning words as they are typed and spell-checking
 * before learning, as bindable properties that read and write the injected prediction settings
 * directly. Each setter writes and raises OnPropertyChanged only when the value differs.
 */
using Prism.Mvvm;

using istr = Jalnetro.ReadAndWrite.RW8;

namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
    public class PredictionLearningSettingsViewModel : BindableBase
    {
        private istr.IPredictionSettings predictionSettings;

        public PredictionLearningSettingsViewModel(istr.IPredictionSettings predictionSettings)
        {
            this.predictionSettings = predictionSettings;
        }

        public bool AutoLearnAsType
        {
            get { return predictionSettings.AutoLearnAsType; }
            set
            {
                // The comparison with the stored value keeps repeated bindings from raising
                // redundant change events.
                if (predictionSettings.AutoLearnAsType != value)
                {
                    predictionSettings.AutoLearnAsType = value;
                    OnPropertyChanged("AutoLearnAsType");
                }
            }
        } 

        public bool SpellCheckBeforeLearn
        {
            get { return predictionSettings.SpellCheckBeforeLearn; }
            set
            {
                if (predictionSettings.SpellCheckBeforeLearn != value)
                {
                    predictionSettings.SpellCheckBeforeLearn = value;
                    OnPropertyChanged("SpellCheckBeforeLearn");
                }
            }
        }
    }
}
