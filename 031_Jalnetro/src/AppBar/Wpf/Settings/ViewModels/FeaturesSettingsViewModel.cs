/*
 * Builds the list of toolbar buttons shown on the features settings page from
 * ApplicationSettings.Instance.AppBar.thButtons. Entries are dropped by market, by the CheckIt
 * spelling option, by licence and by language restriction. Each kept button becomes a ButtonInfo,
 * with its icon looked up in the WPF application resources and its label localized. The list is
 * rebuilt as a new collection when the culture changes, and after a short pause when the AppBar's
 * UseWorkplaceTheme setting changes. A property notice then points bindings at the new collection.
 * The market is read from three sources: the injected IToolbarSettings, the AppBar settings and
 * the loaded licence.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

using System.Diagnostics;
using System.Windows;



using CommonControls;

using RW8;
using RW8.Common;
using Jalnetro.ReadAndWrite.UI;

namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
    public class FeaturesSettingsViewModel : ObservableObject
    {

        /// <summary>
        /// Replaced rather than cleared on every rebuild, so views pick up the new list only
        /// through the thButtons notice raised in RepopulateFeatures.
        /// </summary>
        public ObservableCollection<ButtonInfo> thButtons { get; set; }
        private readonly RW8.IToolbarSettings _IToolbarSettings;



        public FeaturesSettingsViewModel(ApplicationSettings settings, RW8.IToolbarSettings IToolbarSettings)
        {
            _IToolbarSettings = IToolbarSettings;
            PopulateFeatures();
            Resources.Instance.CultureChanged += Instance_CultureChanged;
            settings.AppBar.PropertyChanged += AppBar_PropertyChanged;
        }

        /// <summary>
        /// The 500 ms sleep runs on a pool thread and the rebuild follows it, so icons are looked
        /// up again with TryFindResource only once the pause has passed. Other AppBar property
        /// changes are ignored.
        /// </summary>
        private async void AppBar_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "UseWorkplaceTheme")
            {
                await System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    System.Threading.Thread.Sleep(500);
                });

                RepopulateFeatures();
            }
        }

        void Instance_CultureChanged(object sender, EventArgs e)
        {
            RepopulateFeatures();
        }

        /// <summary>
        /// PopulateFeatures alone builds the new collection without any notice; this method adds
        /// the notice that bound views need.
        /// </summary>
        private void RepopulateFeatures()
        {
            PopulateFeatures();
            RaisePropertyChangedEvent("thButtons");
        }




        private void PopulateFeatures()
        {
            // Reset to true at the end of each pass. The two continue statements run before any
            // assignment to it, so every button starts its checks with it true.
            bool addThis = true;
            Resources res = Resources.Instance;

            thButtons = new ObservableCollection<ButtonInfo>();

            foreach (UserControls.thButton button in global::ApplicationSettings.Instance.AppBar.thButtons)
            {
                // TryFindResource yields null when the icon key is missing, which leaves the
                // button without an icon rather than failing.
                object icon = Application.Current.TryFindResource(button.sIconName);
                string resKeyFeatureUIName = res.GetLocalizedValue(button.sUIName);

                //hide Talk&Type in US because talk&type doesn't support dictation desktop and writing from source.
                if (button.sIconName == "TalkAndType" && _IToolbarSettings.Market == AppBarSettings.Marketplace.US)
                    continue;
                // This is an exact-case match. The dictation variant is shown only in the US
                // market, the mirror of the rule just above.
                if (button.sIconName == "TalkAndTypeDictation" && _IToolbarSettings.Market != AppBarSettings.Marketplace.US)
                    continue;

                // ShowCheckIt decides which of the two spelling buttons appears: true keeps spell
                // and hides checkit, and false does the reverse.
                if (button.sIconName.ToLower() == "spell" && !ApplicationSettings.Instance.Spelling.ShowCheckIt)
                {
                    addThis = false;
                }
                if (button.sIconName.ToLower() == "checkit" && ApplicationSettings.Instance.Spelling.ShowCheckIt)
                {
                    addThis = false;
                }

                // Runs for every button, including ones already rejected, so a licence may be
                // loaded even for an entry that will be hidden.
                if (!IsFeatureAllowed(button.sIconName.ToLower()))
                {
                    addThis = false;
                }


                if (addThis)
                {
                    // ButtonStatus is set last so that ButtonInfo's status setter, which writes
                    // the button back to the settings, sees the name and icon name already filled
                    // in.
                    ButtonInfo featureInfo = new ButtonInfo()
                    {
                        ButtonIcon = icon,
                        ButtonUIName = resKeyFeatureUIName,
                        ButtonName = button.sName,
                        ButtonIconName = button.sIconName,
                        ButtonStatus = button.sStatus
                    };

                    thButtons.Add(featureInfo);
                }
                addThis = true;
            }

        }

        /// <summary>
        /// Decides from the licence, market and language whether a feature, given in lower case,
        /// may be listed. For example, with a UK licence that is not BornIndependent,
        /// researchfolder is refused, while homophones is allowed and then still goes through the
        /// language check.
        /// </summary>
        private bool IsFeatureAllowed(string _feature)
        {
            bool allowed = true;
            try
            {
                if (_feature.ToLower() == "researchfolder" || _feature.ToLower() == "homophones" ||
                    _feature.ToLower() == "showhidehomophones")
                {
                    // A new RWLicence is created and loaded on each call for these three features.
                    ReadAndWrite.Licensing.RWLicence rwLicence = new ReadAndWrite.Licensing.RWLicence();
                    rwLicence.Load();

                    if (rwLicence.Single_Licence_Type == ReadAndWrite.Licensing.SingleLicenceType.BornIndependent ||
                        (rwLicence.Market == ReadAndWrite.Licensing.MarketPlace.US && (rwLicence.CultureIndicator == ReadAndWrite.Licensing.Culture.English_US ||
                        rwLicence.CultureIndicator == ReadAndWrite.Licensing.Culture.Spanish_US)))
                    {
                        allowed = true;
                    }
                    else if (rwLicence.Market == ReadAndWrite.Licensing.MarketPlace.UK
                         && (_feature.ToLower() == "homophones" || _feature.ToLower() == "showhidehomophones"))
                    {
                        allowed = true;
                    }
                    else
                    {
                        allowed = false;
                    }
                }
                else if (_feature.ToLower() == "imagedictionary")
                {
                    // Returns directly, so imagedictionary is never checked against the language
                    // restriction. It is hidden only when the AppBar settings market is US.
                    if (ApplicationSettings.Instance.AppBar.Market == AppBarSettings.Marketplace.US)
                        return false;

                    return true;
                }


                if(CommonControls.LanguageRestriction.GetInstance().IsFeatureLanguageRestricted(_feature, ApplicationSettings.Instance.AppBar.Language))
                {
                    allowed = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and the current value is returned. That value is still
                // true if the exception happened before allowed was changed, for example while
                // loading the licence.
                Trace.WriteLine("Error in method: " + ex.Message);
            }

            return allowed;
        }
    }
}
