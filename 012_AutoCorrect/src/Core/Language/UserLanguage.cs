using System.Collections.Generic;

namespace AutoCorrect.Core.Language
{
    /// <summary>
    /// The languages the user can choose, in the order they are listed.
    /// </summary>
    public class UserLanguage
    {
        public Dictionary<Language, LanguageDatabase> LanguageToDatabaseMapping { get; } = new Dictionary<Language, LanguageDatabase>
        {
            [Language.EnglishUK] = new LanguageDatabase("English (UK)"),
            [Language.EnglishUS] = new LanguageDatabase("English (US)"),
        };
    }
}
