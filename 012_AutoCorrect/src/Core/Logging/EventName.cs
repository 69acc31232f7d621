namespace AutoCorrect.Core.Logging
{
    /// <summary>
    /// Analytics event names, in the snake_case form analytics events take.
    /// </summary>
    public static class EventName
    {
        public const string AutomaticUpdatesDisabled = "automatic_updates_disabled";
        public const string CorrectWordPlayed = "correct_word_played";
        public const string CorrectionAdded = "correction_added";
        public const string CorrectionRemoved = "correction_removed";
        public const string CustomDictionaryAdded = "custom_dictionary_added";
        public const string LaunchOnComputerStartupChanged = "launch_on_computer_startup_changed";
        public const string ProgrammeExcluded = "programme_excluded";
        public const string ShareDataChanged = "share_data_changed";
        public const string ShowWindowOnStartupChanged = "show_window_on_startup_changed";
        public const string TutorialLaunched = "tutorial_launched";
        public const string WordDefinitionPlayed = "word_definition_played";
    }

    public static class EventCategory
    {
        public const string Control = "control";
        public const string Feature = "feature";
        public const string Help = "help";
        public const string Settings = "settings";
    }

    public static class EventFeature
    {
        public const string Correction = "correction";
        public const string Speech = "speech";
    }
}
