/*
 * Keeps running counts of corrections, driven by a historic provider's events, and saves each
 * change to user settings. A NewEntry event adds one to both the daily and the total count. An
 * AddCount event adds its amount to the total only. Every change goes through a private setter
 * that stores the new value. The total setter also raises TotalCorrectionsChanged with that value.
 */
using System;
using AutoCorrect.Core.Providers;
using AutoCorrect.Core.RecordCorrections;
using GlobalAutoCorrect.Core.UserSettings;

namespace AutoCorrect.Core
{
    public class TotalCorrectionsCounter : ITotalCorrectionsCounter
    {
        public event Action<int> TotalCorrectionsChanged = delegate { };

        private readonly IUserSettingsRepository settings;

        private int totalCorrections;
        private int dailyCorrections;

        public TotalCorrectionsCounter(IHistoricProvider historicProvider, IUserSettingsRepository settings)
        {
            this.settings = settings;
            historicProvider.NewEntry += (s, e) => 
            {
                DailyCorrections++;
                TotalCorrections++;
            };
            // For example, a total of 10 with an AddCount amount of 3 becomes 13, which is saved
            // and raised.
            historicProvider.AddCount += (s, e) => TotalCorrections += e.AmmountToAdd;

            // Stored counts load straight into the fields and skip the setters, so construction
            // neither writes back nor raises the event.
            settings.TryGet(UserSettingKeys.TotalWordCount, out totalCorrections);
            settings.TryGet(UserSettingKeys.DailyCorrectionCount, out dailyCorrections);
        }

        

        public int TotalCorrections
        {
            get { return totalCorrections; }
            private set
            {
                totalCorrections = value;
                settings.Set(UserSettingKeys.TotalWordCount, TotalCorrections);
                TotalCorrectionsChanged(TotalCorrections);
            }
        }

        public int DailyCorrections
        {
            get { return dailyCorrections; }
            private set
            {
                dailyCorrections = value;
                settings.Set(UserSettingKeys.DailyCorrectionCount, DailyCorrections);
            }
        }
    }
}
