/*
 * Binds the prediction window options to the injected prediction settings and adds an
 * IsWordBanksAllowed flag. The flag is computed at construction from the language restriction list
 * for the app bar's current language. The other properties pass straight through to the settings,
 * writing and notifying only on change.
 */
using Prism.Mvvm;
using Jalnetro.ReadAndWrite.RW8;
using System;

using istr = Jalnetro.ReadAndWrite.RW8;

namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
    public class PredictionWindowSettingsViewModel : BindableBase
    {
        private istr.IPredictionSettings predictionSettings;
        private bool _IsWordBanksAllowed;

        public PredictionWindowSettingsViewModel(istr.IPredictionSettings predictionSettings)
        {
            this.predictionSettings = predictionSettings;
            // Called in the constructor so the flag is set before any binding reads it.
            LanguageRestrictedFeatures();
        }

        #region Language Restriced Bools
        public void LanguageRestrictedFeatures()
        {
            try
            {
                // The flag is the negation of the restriction check for the wordbanks setting
                // under ApplicationSettings.Instance.AppBar.Language.
                IsWordBanksAllowed = !CommonControls.LanguageRestriction.GetInstance().IsSettingLanguageRestricted("wordbanks",
                            ApplicationSettings.Instance.AppBar.Language);
            }
            catch (Exception ex)
            {
                // On any exception the error is traced and IsWordBanksAllowed keeps its previous
                // value, which is false for a new instance because the field starts at its
                // default.
                System.Diagnostics.Trace.WriteLine("Error in method: " + ex.ToString());
            }

        }
        #endregion

        /// <summary>
        /// The setter is public and raises a change notification, and LanguageRestrictedFeatures is
        /// public, so calling it again re-evaluates the flag and refreshes bindings.
        /// </summary>
        public bool IsWordBanksAllowed
        {
           get {
                return _IsWordBanksAllowed;
            }

            set {
                if (_IsWordBanksAllowed != value)
                {
                    _IsWordBanksAllowed = value;
                    OnPropertyChanged("IsWordBanksAllowed");
                }
            }
        }

        public bool PredictOneWordAhead
        {
            get { return predictionSettings.PredictOneWordAhead; }
            set
            {
                if (predictionSettings.PredictOneWordAhead != value)
                {
                    predictionSettings.PredictOneWordAhead = value;
                    OnPropertyChanged("PredictOneWordAhead");
                }
            }
        }

        /// <summary>
        /// InsertSpaceAfter maps to InsertSpaceAfterPred, and AutoAdjustHeight below maps to
        /// AutoHeightAdjust.
        /// </summary>
        public bool InsertSpaceAfter
        {
            get { return predictionSettings.InsertSpaceAfterPred; }
            set
            {
                if (predictionSettings.InsertSpaceAfterPred != value)
                {
                    predictionSettings.InsertSpaceAfterPred = value;
                    OnPropertyChanged("InsertSpaceAfter");
                }
            }
        }

        public bool AutoAdjustHeight
        {
            get { return predictionSettings.AutoHeightAdjust; }
            set
            {
                if (predictionSettings.AutoHeightAdjust != value)
                {
                    predictionSettings.AutoHeightAdjust = value;
                    OnPropertyChanged("AutoAdjustHeight");
                }
            }
        }
      

        public bool FollowCursor
        {
            get { return predictionSettings.FollowCursor; }
            set
            {
                if (predictionSettings.FollowCursor != value)
                {
                    predictionSettings.FollowCursor = value;
                    OnPropertyChanged("FollowCursor");
                }
            }
        }

        public bool UseSpellingForPredictions
        {
            get { return predictionSettings.UseSpellingForPredictions; }
            set
            {
                if (predictionSettings.UseSpellingForPredictions != value)
                {
                    predictionSettings.UseSpellingForPredictions = value;
                    OnPropertyChanged("UseSpellingForPredictions");
                }
            }
        }


    }
}
