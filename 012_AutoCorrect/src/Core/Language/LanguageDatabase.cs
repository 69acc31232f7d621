namespace AutoCorrect.Core.Language
{
    public class LanguageDatabase
    {
        public LanguageDatabase(string displayName)
        {
            DisplayName = displayName;
        }

        /// <summary>
        /// The name shown in the language list and stored as the user's language.
        /// </summary>
        public string DisplayName { get; }
    }
}
