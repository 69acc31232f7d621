/*
 * Finds, migrates and creates the per-user SQLite database that holds settings and correction
 * history. Folder paths come from an optional registry value that names a custom data folder;
 * without it they fall back to the roaming application data folder. Creating the database first
 * copies legacy files when the database file is missing, then ensures the folders and creates the
 * file. It then builds the V1 tables over a separate connection, fills in default settings and
 * returns the connection closed. Each default is written with insert or ignore, so running it
 * again only adds missing keys.
 */
using AutoCorrect.Core;
using AutoCorrect.Core.SystemInformation;
using GlobalAutoCorrect.Core.UserSettings;
using Microsoft.Win32;
using System;
using System.Data.SQLite;
using System.IO;

namespace AutoCorrect.Database
{   
    public static class UserDatabase
    {
        /// <summary>
        /// Public and writable, like the folder names below, so assigning one changes every path
        /// built afterwards.
        /// </summary>
        public static string UsersDatabase = "Users.db";
       
        /// <summary>
        /// Used under both the current root and the legacy root; these are the target and source of
        /// the file migration.
        /// </summary>
        public static string GacSubFolder = "Global AutoCorrect v4";
        /// <summary>
        /// Fallback name for the legacy root when the registry names no custom folder.
        /// </summary>
        public static string Legacy_SolnolioFolder = "SolnoLio";
        /// <summary>
        /// The subfolder that Users.db lives in, through UserDbPath.
        /// </summary>
        public static string AcSubFolder = "AutoCorrect";
        public static string RwAcSubFolder = "ReadAndWrite AutoCorrect";
        /// <summary>
        /// Fallback name for the current root under the application data folder.
        /// </summary>
        public static string JalnetroFolder = "Jalnetro";

        /// <summary>
        /// Mutable: the no-path CreateDatabase overload sets it again; it starts on the same key, so
        /// lookups made before that call (the restore at start) read the same root as the database.
        /// </summary>
        private static string RegistryKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\Jalnetro\AutoCorrect";

        /// <summary>
        /// Text stored for boolean settings in the default rows.
        /// </summary>
        public static string TrueValue = "True";
        public static string FalseValue = "False";

        /// <summary>
        /// _userDbConnection
        /// </summary>
        /// <param name="newGuid"> Func of GUIDService  for creating a new Guid </param>
        /// <param name="uploadDataTimeSpan"> timespan between 2 uploads </param>
        /// <param name="initiallanguage"> The initial language of the database </param>
        /// <param name="schemaVersion"> The schema version </param>
        /// <returns> The sqlLiteConnection to created database </returns>
        public static SQLiteConnection CreateDatabase(Func<Guid> newGuid, TimeSpan uploadDataTimeSpan, string initiallanguage, string schemaVersion)
        {
            // The path is computed after RegistryKey changes, so it comes from the same key that
            // the folder creation and later lookups read.
            RegistryKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\Jalnetro\AutoCorrect";
            var userSettingPath = UserDbPath();
            return CreateDatabase(userSettingPath, newGuid, uploadDataTimeSpan, initiallanguage, schemaVersion);
        }

        /// <summary>
        /// Reads the registry on each call, so the result follows the current custom folder value.
        /// Without one, the path is the application data folder, then the root folder name, the
        /// AutoCorrect subfolder and Users.db.
        /// </summary>
        public static string UserDbPath()
        {
            return Path.Combine(AcSubDirectory(), UsersDatabase);
        }

        /// <summary>
        /// _userDbConnection
        /// </summary>
        /// <param name="userDbPath"> The path to the users databse </param>
        /// <param name="CreateGuid">  Func of GUIDService for creating a new GUID </param>
        /// <param name="uploadDataTimeSpan">timespan between uploads </param>
        /// <param name="initialLanguage"> The initial language of the database </param>
        /// <param name="schemaVersion"> The schema version </param>
        /// <returns> The sqlLiteConnection to created database </returns>
        public static SQLiteConnection CreateDatabase(string userDbPath, Func<Guid> CreateGuid, TimeSpan uploadDataTimeSpan, string initialLanguage, string schemaVersion)
        {
            // Migrates legacy files if needed, ensures the folders and creates an empty file if
            // none exists. The connection is not opened here.
            SQLiteConnection userDbConnection = CreateDatabaseWithNoSchema(userDbPath);

            V1SchemaBuilder v1SchemaBuilder = new V1SchemaBuilder();
            // The schema builder opens its own connection from the connection string, so the
            // UserData table exists before the defaults below are inserted.
            v1SchemaBuilder.CreateSchema(userDbConnection.ConnectionString);

            // Opened only for the inserts and closed again, so callers get a closed connection and
            // must open it themselves.
            userDbConnection.Open();
            PopulateSettingsData(userDbConnection, CreateGuid, uploadDataTimeSpan, initialLanguage, schemaVersion);
            userDbConnection.Close();

            return userDbConnection;
        }

        /// <summary>
        /// Every insert uses insert or ignore against the Key primary key. Existing user values
        /// survive, and only missing keys get a default.
        /// </summary>
        private static void PopulateSettingsData(SQLiteConnection userDbConnection, Func<Guid> CreateGuid, TimeSpan uploadDataTimeSpan, string initialLanguage, string schemaVersion)
        {
            var assemblyInformation = new AssemblyInformation();

            // Most values are formatted straight into the SQL text. Only the language and the
            // schema version go through the @value parameter.
            var sql = "insert or ignore into " + TableNames.UserSettingsTable + " (Key, Value)" + string.Format(" values ('{0}', '{1}') ", UserSettingKeys.ShowOnStartup, TrueValue);
            ExecuteCommand(userDbConnection, sql);

            sql = "insert or ignore into " + TableNames.UserSettingsTable + " (Key, Value)" + string.Format(" values ('{0}', '{1}') ", UserSettingKeys.NotifyOnStartup, FalseValue);
            ExecuteCommand(userDbConnection, sql);

            sql = "insert or ignore into " + TableNames.UserSettingsTable + " (Key, Value)" + string.Format(" values ('{0}', '{1}') ", UserSettingKeys.FullStopEndKey, FalseValue);
            ExecuteCommand(userDbConnection, sql);

            // These defaults are empty strings, not NULL.
            sql = "insert or ignore into " + TableNames.UserSettingsTable + " (Key, Value)" + string.Format(" values ('{0}', '') ", UserSettingKeys.DictionarySelectedCategories);
            ExecuteCommand(userDbConnection, sql);

            sql = "insert or ignore into " + TableNames.UserSettingsTable + " (Key, Value)" + string.Format(" values ('{0}', '') ", UserSettingKeys.CorrectionTimeoutCount);
            ExecuteCommand(userDbConnection, sql);

            sql = "insert or ignore into " + TableNames.UserSettingsTable + " (Key, Value)" + string.Format(" values ('{0}', '{1}') ", UserSettingKeys.UseWithMsOffice, TrueValue);
            ExecuteCommand(userDbConnection, sql);

            // A new GUID is created on every call, even when a Guid row already exists and the
            // insert is ignored.
            var guid = CreateGuid();
            sql = "insert or ignore into " + TableNames.UserSettingsTable + " (Key, Value)" + string.Format(" values ('{0}', '{1}') ", UserSettingKeys.Guid, guid);
            ExecuteCommand(userDbConnection, sql);
            
            // Stored as DateTime text formatted with the current culture. For example, a seven-day
            // span stores the current local time plus seven days.
            sql = "insert or ignore into " + TableNames.UserSettingsTable + " (Key, Value)" + string.Format(" values ('{0}', '{1}') ", UserSettingKeys.UploadDate, DateTime.Now.Add(uploadDataTimeSpan));
            ExecuteCommand(userDbConnection, sql);

            // Bound as a parameter, and a null language is stored as an empty string by the
            // three-argument ExecuteCommand.
            sql = "insert or ignore into " + TableNames.UserSettingsTable + " (Key, Value)" + string.Format(" values ('{0}', @value) ", UserSettingKeys.Language);
            ExecuteCommand(userDbConnection, sql, initialLanguage);

            // Stores the text form of ShareMyData.Null.
            sql = "insert or ignore into " + TableNames.UserSettingsTable + " (Key, Value)" + string.Format(" values ('{0}', '{1}') ", UserSettingKeys.ShareDataPrompt, AutoCorrect.Core.ShareMyDataPrompt.ShareMyData.Null);
            ExecuteCommand(userDbConnection, sql);

            // The version of the running assembly, as reported by AssemblyInformation.
            sql = "insert or ignore into " + TableNames.UserSettingsTable + " (Key, Value)" + string.Format(" values ('{0}', '{1}') ", UserSettingKeys.LatestVersion, assemblyInformation.VersionNumber());
            ExecuteCommand(userDbConnection, sql);
            
            sql = "insert or ignore into " + TableNames.UserSettingsTable + " (Key, Value)" + string.Format(" values ('{0}', '{1}') ", UserSettingKeys.AutomaticUpdate, TrueValue);
            ExecuteCommand(userDbConnection, sql);

            sql = "insert or ignore into " + TableNames.UserSettingsTable + " (Key, Value)" + string.Format(" values ('{0}', '0.0.0.0') ", UserSettingKeys.LastPromptedVersion);
            ExecuteCommand(userDbConnection, sql);

            sql = "insert or ignore into " + TableNames.UserSettingsTable + " (Key, Value)" + string.Format(" values ('{0}', '01:02:00:00') ", UserSettingKeys.ActivationRetryElapseTime);
            ExecuteCommand(userDbConnection, sql);
            
            sql = "insert or ignore into " + TableNames.UserSettingsTable + " (Key, Value)" + string.Format(" values ('{0}', '01:00:00') ", UserSettingKeys.ActivationFailedElapseTime);
            ExecuteCommand(userDbConnection, sql);

            sql = "insert or ignore into " + TableNames.UserSettingsTable + " (Key, Value)" + string.Format(" values ('{0}', '0') ", UserSettingKeys.TtsRate);
            ExecuteCommand(userDbConnection, sql);
            
            sql = "insert or ignore into " + TableNames.UserSettingsTable + " (Key, Value)" + string.Format(" values ('{0}', '50') ", UserSettingKeys.TtsVolume);
            ExecuteCommand(userDbConnection, sql);

            // TableNames.Version is used here as a key in UserData, not as a table name.
            sql = $"insert or ignore into {TableNames.UserSettingsTable} (Key, Value) values ('{TableNames.Version}', @value) ";
            ExecuteCommand(userDbConnection, sql, schemaVersion);
        }

        /// <summary>
        ///  _userDbConnection
        /// </summary>
        /// <param name="path"> The base path to be used to create a database </param>
        /// <param name="dbName"> The name of the database </param>
        /// <returns></returns>
        public static SQLiteConnection CreateDatabaseWithNoSchema(string path, string dbName)
        {
            // Null or empty input raises a plain Exception, not an ArgumentException.
            if (string.IsNullOrEmpty(path))
                throw new Exception("Path is null exception.");

            if (string.IsNullOrEmpty(dbName))
                throw new Exception("DB is null exception.");

            var dbPath = Path.Combine(path, dbName);

            return CreateDatabaseWithNoSchema(dbPath);
        }

        /// <summary>
        /// Takes a folder path despite its parameter name. CreateDirectory also creates any missing
        /// parent folders.
        /// </summary>
        public static void ExistsOrCreate(string dbPath)
        {
            if (!Directory.Exists(dbPath))
                Directory.CreateDirectory(dbPath);
        }

        /// <summary>
        /// Migration runs first because it only acts while the file at dbPath is missing.
        /// </summary>
        static SQLiteConnection CreateDatabaseWithNoSchema(string dbPath)
        {
            DoesNewGacJalnetroDirectoryExist(dbPath);

            // Ensures the root folder and the subfolder that UserDbPath points into.
            ExistsOrCreate(JalnetroDirectory());
            ExistsOrCreate(AcSubDirectory());

            // The check leaves an existing database file untouched instead of creating a new empty
            // one.
            if (!File.Exists(dbPath))
                SQLiteConnection.CreateFile(dbPath);

            // Pooling is turned off in the connection string, and the connection is returned
            // unopened.
            return new SQLiteConnection("Data Source=" + dbPath + ";Pooling=false;SetDefaults=false;", true);
        }

        /// <summary>
        /// Does nothing when the database file already exists or the legacy root is absent.
        /// Otherwise it copies each file from the legacy root's GacSubFolder into the current one.
        /// </summary>
        private static void DoesNewGacJalnetroDirectoryExist(string dbPath)
        {
            if (!File.Exists(dbPath))
            {
                // When a custom registry folder is set, the legacy root and the current root
                // resolve to the same folder.
                var legacyDbFolder = Legacy_SolnoLioDirectory();
                if (Directory.Exists(legacyDbFolder))
                {
                    //copy all the files to the new location
                    var newDbFolder = GacSubDirectory();
                    ExistsOrCreate(newDbFolder);
                    var locationToCopy = Path.Combine(legacyDbFolder, GacSubFolder);
                    // Nothing is copied if the legacy root exists but this subfolder does not.
                    if (Directory.Exists(locationToCopy))
                    foreach (var file in Directory.GetFiles(locationToCopy))
                    {
                        var fileName = Path.GetFileName(file);
                        var copyLocation = Path.Combine(newDbFolder, fileName);
                        // Overwrite is on, so a later migration replaces files copied earlier that
                        // have the same name.
                        File.Copy(file, copyLocation, true);
                    }
                }

            }
        }

        /// <summary>
        /// Prefers the registry custom folder, otherwise uses the application data folder plus the
        /// legacy folder name.
        /// </summary>
        public static string Legacy_SolnoLioDirectory()
        {
            string directory = string.Empty;

            if (!TryGetRegistryCustomAppDataFolder(out directory))
            {
                directory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Legacy_SolnolioFolder);
            }

            return directory;
        }

        /// <summary>
        /// Same lookup with the current folder name as fallback. Every sub-directory getter calls
        /// it, so each call reads the registry again.
        /// </summary>
        public static string JalnetroDirectory()
        {
            string directory = string.Empty;

            if (!TryGetRegistryCustomAppDataFolder(out directory))
            {
                directory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), JalnetroFolder);
            }

            return directory;
        }

        /// <summary>
        /// Returns true with the folder only when the registry value is non-blank and the folder
        /// exists or can be created. On false, the out value is empty. A successful lookup may also
        /// create the folder.
        /// </summary>
        public static bool TryGetRegistryCustomAppDataFolder(out string customAppDataPath)
        {
            customAppDataPath = string.Empty;

            // Registry.GetValue gives null when the key or value is absent, since null is the
            // default passed. Only the folder creation below is guarded, so registry access errors
            // propagate to the caller.
            var customAppDataFolder = Registry.GetValue(RegistryKey, "Appdata_Folder", null)?.ToString();

            if (string.IsNullOrWhiteSpace(customAppDataFolder))
                return false;

            if (!Directory.Exists(customAppDataFolder))
            {
                try
                {
                    Directory.CreateDirectory(customAppDataFolder);
                }
                catch (Exception)
                {
                    // A folder that cannot be created counts as no custom folder, so callers fall
                    // back to the application data folder.
                    return false;
                }
            }

            customAppDataPath = customAppDataFolder;

            return true;
        }

        /// <summary>
        /// These getters rebuild the root through JalnetroDirectory, so each call reads the
        /// registry and may create the custom folder.
        /// </summary>
        public static String GacSubDirectory()
        {
            return Path.Combine(JalnetroDirectory(), GacSubFolder);
        }

        public static String AcSubDirectory()
        {
            return Path.Combine(JalnetroDirectory(), AcSubFolder);
        }

        public static String RwAcSubDirectory()
        {
            return Path.Combine(JalnetroDirectory(), RwAcSubFolder);
        }

        /// <summary>
        /// The same path the migration copies its files from.
        /// </summary>
        public static String LegacyGacSubDirectory()
        {
            return Path.Combine(Legacy_SolnoLioDirectory(), GacSubFolder);
        }

        /// <summary>
        /// Runs one statement on a connection that is already open, then disposes the command.
        /// </summary>
        private static void ExecuteCommand(SQLiteConnection userDbConnection, string sql)
        {
            using (var command = new SQLiteCommand(sql, userDbConnection))
            {
                command.ExecuteNonQuery();
            }
        }

        private static void ExecuteCommand(SQLiteConnection userDbConnection, string sql, string value)
        {
            using (var command = new SQLiteCommand(sql, userDbConnection))
            {
                // Null becomes an empty string, so the stored Value is text rather than NULL.
                command.Parameters.AddWithValue("@value", value ?? string.Empty);
                command.ExecuteNonQuery();
            }
        }
    }
}
