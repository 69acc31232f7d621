namespace AutoCorrect.Core.Language
{
    public enum Language
    {
        EnglishUK,
        EnglishUS,
    }
}
