// Stand-in for Word's colour enum as the older Word interop named it (namespace Word), which the
// one-word display's highlight event carries (032 OneWordDisplayForm.cs:95).
namespace Word
{
    public enum WdColor
    {
        wdColorAutomatic = -16777216,
        wdColorBlack = 0
    }
}
