using System.Globalization;
using System.IO;

namespace ServiceBridge
{
    /// <summary>
    /// Supported features
    /// </summary>
    public enum Feature
    {
        /// <summary>
        /// Dictionary feature
        /// </summary>
        Dictionary,
        /// <summary>
        /// Prediction feature
        /// </summary>
        Prediction
    };

    public class FeatureChecker
    {
        /// <summary>
        /// Overwritten by every data-file check with the locale or language code last tried.
        /// </summary>
        public string CultureCode = "es";//default to spanish

        /// <summary>
        /// Internal so that callers share the single instance exposed by Logic.FeatureChecker.
        /// </summary>
        internal FeatureChecker()
        {
        }

        /// <summary>
        /// Use this method to check whether a feature should be handled by a
        /// service bridge, for the specified locale
        /// </summary>
        /// <param name="feature">The feature to check</param>
        /// <param name="localeString">the selected locale</param>
        /// <returns>Returns true if the specified feature should be used
        /// with service bridge for the specified locale, otherwise false</returns>
        public bool UseServiceBridgeFeatureForLocale(Feature feature, string localeString)
        {
            bool useServiceBridge = false;

            // A Feature value without a case leaves the result false.
            switch (feature)
            {
                case Feature.Dictionary:
                    useServiceBridge = UseServiceBridgeDictionaryForLocale(localeString);
                    break;
                case Feature.Prediction:
                    useServiceBridge = UseServiceBridgePredictionForLocale(localeString);
                    break;
            }

            return useServiceBridge;
        }

        /// <summary>
        /// Specific service bridge method for dictionary
        /// </summary>
        /// <param name="localeString">Selected Locale</param>
        /// <returns>Returns true if the service bridge can handle the dictionary for the specified locale, otherwise false</returns>
        private bool UseServiceBridgeDictionaryForLocale(string localeString)
        {
            return DataFileExistsForLocale(localeString, "db");
        }

        /// <summary>
        /// Specific service bridge method for prediction
        /// </summary>
        /// <param name="localeString">Selected Locale</param>
        /// <returns>Returns true if the service bridge can handle the prediction for the specified locale, otherwise false</returns>
        private bool UseServiceBridgePredictionForLocale(string localeString)
        {
            return DataFileExistsForLocale(localeString, "data");
        }

        /// <summary>
        /// Checks whether a data file exists for the specified locale
        /// and data type.
        /// </summary>
        /// <param name="dataFileExtension">The data file extension (db, data etc)</param>
        /// <returns>Returns true if the file exists otherwise returns false</returns>
        private bool DataFileExistsForLocale(string localeString, string dataFileExtension)
        {
            bool fileFound = false;
            // Throws CultureNotFoundException for a name .NET does not know, so an unknown locale
            // fails here before any file lookup.
            var cultureInfo = new CultureInfo(localeString);
            // First looks for the exact locale folder and file, e.g. locale\es-MX\es-MX.db under
            // the application base directory.
            fileFound = File.Exists(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory,
             "locale",localeString , localeString + "." + dataFileExtension));
            // CultureCode records the folder that was tried, so after a miss it ends up holding
            // the two-letter fallback even if that file is missing too.
            CultureCode = localeString;
            if (!fileFound)
            {
                // Falls back to the neutral language, e.g. es-MX becomes locale\es\es.db, so one
                // data set serves every region of a language.
                fileFound = File.Exists(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory,
                 "locale", cultureInfo.TwoLetterISOLanguageName, cultureInfo.TwoLetterISOLanguageName + "." + dataFileExtension));
                CultureCode = cultureInfo.TwoLetterISOLanguageName;
            }


            return fileFound;
        }
    }
}
