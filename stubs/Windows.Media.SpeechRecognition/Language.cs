// Stand-in for WinRT's Windows.Globalization.Language (Windows SDK contracts), over .NET's cultures.
using System.Globalization;

namespace Windows.Globalization
{
    public sealed class Language
    {
        public Language(string languageTag)
        {
            DisplayName = new CultureInfo(languageTag).DisplayName;
            LanguageTag = languageTag;
        }

        public string DisplayName { get; }
        public string LanguageTag { get; }
    }
}
