/*
 * Enumerates the keys that the settings repositories take in TryGet, Set and Observe. Each member
 * carries a UserSettingsKey attribute whose string repeats the member name, so the key string and
 * the numeric value are separate identities. Numeric values follow declaration order, from
 * TotalWordCount at 0 to StartupShortcutCheckedMaster at 34.
 */
using System;

namespace GlobalAutoCorrect.Core.UserSettings
{
    public enum UserSettingKeys
    {
        [UserSettingsKey("TotalWordCount")]
        TotalWordCount,
        [UserSettingsKey("UserApplicationExcludeList")]
        UserApplicationExcludeList,
        [UserSettingsKey("UserHotKeys")]
        UserHotKeys,
        [UserSettingsKey("StartOnStartup")]
        StartOnStartup,
        [UserSettingsKey("NotifyOnStartup")]
        NotifyOnStartup,
        [UserSettingsKey("DictionarySelectedCategories")]
        DictionarySelectedCategories,
        [UserSettingsKey("UseWithMsOffice")]
        UseWithMsOffice,
        [UserSettingsKey("ActivationDate")]
        ActivationDate,
        [UserSettingsKey("RenewalDate")]
        RenewalDate,
        [UserSettingsKey("TrialEndDate")]
        TrialEndDate,
        [UserSettingsKey("Guid")]
        Guid,
        [UserSettingsKey("UploadDate")]
        UploadDate,
        [UserSettingsKey("Language")]
        Language,
        [UserSettingsKey("ShareDataPrompt")]
        ShareDataPrompt,
        [UserSettingsKey("Migration")]
        Migration,
        /// <summary>
        /// Obsolete, so any reference produces a compiler warning. It stays declared so that every
        /// later member keeps its numeric value; its own value is 15.
        /// </summary>
        [UserSettingsKey("CorrectionTimeoutCount")]
        [Obsolete]
        CorrectionTimeoutCount,
        [UserSettingsKey("AutomaticUpdate")]
        AutomaticUpdate,
        [UserSettingsKey("LatestVersion")]
        LatestVersion,
        [UserSettingsKey("CurrentVersion")]
        CurrentVersion,
        [UserSettingsKey("LastPromptedVersion")]
        LastPromptedVersion,
        [UserSettingsKey("ShowOnStartup")]
        ShowOnStartup,
        [UserSettingsKey("ActivationRetryElapseTime")]
        ActivationRetryElapseTime,
        [UserSettingsKey("ActivationFailedElapseTime")]
        ActivationFailedElapseTime,
        [UserSettingsKey("TtsRate")]
        TtsRate,
        [UserSettingsKey("TtsVolume")]
        TtsVolume,
        /// <summary>
        /// This key string differs from the obsolete CorrectionTimeoutCount key only by the
        /// trailing s.
        /// </summary>
        [UserSettingsKey("CorrectionTimeoutCounts")]
        CorrectionTimeoutCounts,
        [UserSettingsKey("DbSchemaVersion")]
        DbSchemaVersion,
        /// <summary>
        /// The underscore in the member name is kept unchanged in the key string.
        /// </summary>
        [UserSettingsKey("StartOnStartup_NeverAsk")]
        StartOnStartup_NeverAsk,
        [UserSettingsKey("FullStopEndKey")]
        FullStopEndKey,
        [UserSettingsKey("UserID")]
        UserID,
        [UserSettingsKey("DailyCorrectionDate")]
        DailyCorrectionDate,
        [UserSettingsKey("DailyCorrectionCount")]
        DailyCorrectionCount,
        [UserSettingsKey("UploadCorrections")]
        UploadCorrections,
        [UserSettingsKey("DisableHotkeys")]
        DisableHotkeys,
        /// <summary>
        /// Last member, with value 34; keys appended after it leave the existing numbers unchanged.
        /// </summary>
        [UserSettingsKey("StartupShortcutCheckedMaster")]
        StartupShortcutCheckedMaster,
    }
}
