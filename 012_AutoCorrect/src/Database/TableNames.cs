/*
 * Shared name strings. UserSettingsTable names the settings table, while Version is stored as a
 * key inside that table to hold the schema version.
 */
namespace AutoCorrect.Database
{
    public static class TableNames
    {
        public static readonly string UserSettingsTable = "UserData";
        public static readonly string CorrectionHistoryTable = "CorrectionHistory";
        public static readonly string CorrectionCountTable = "CorrectionCount";
        public static readonly string IAC_Banned = "IAC_Banned";
        public static readonly string AutoCorrections = "AutoCorrections";
        public static readonly string Version = "DbSchemaVersion";
    }
}
